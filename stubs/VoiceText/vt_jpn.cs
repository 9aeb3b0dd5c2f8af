// A stand-in for the managed wrapper VoiceText.vt_jpn of the VoiceText Engine SDK (outside code).
// Only the members SoundApp calls; they go to vt_jpn.dll, here the stand-in engine vt_jpn.c beside this file.
using System.Runtime.InteropServices;

namespace VoiceText
{
    public static class vt_jpn
    {
        [DllImport("vt_jpn.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int VT_LOAD_UserDict_JPN(int dictidx, byte[] filename);

        [DllImport("vt_jpn.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int VT_UNLOAD_UserDict_JPN(int dictidx);

        [DllImport("vt_jpn.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void VT_UNLOADTTS_JPN(int nSpeakerID);

        [DllImport("vt_jpn.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void VT_SetPitchSpeedVolumePause_JPN(int pitch, int speed, int volume, int pause, int nSpeakerID);

        [DllImport("vt_jpn.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int VT_TextToBuffer_JPN(int fmt, byte[] tts_text, byte[] output_buff, out int output_len, int flag,
            int nThreadID, int nSpeakerID, int pitch, int speed, int volume, int pause, int dictidx, int texttype);

        [DllImport("vt_jpn.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int VT_TextToFile_JPN(int fmt, byte[] tts_text, byte[] filename, int nSpeakerID, int pitch,
            int speed, int volume, int pause, int dictidx, int texttype);
    }
}
