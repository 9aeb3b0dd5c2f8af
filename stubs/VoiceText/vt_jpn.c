/*
 * A stand-in for vt_jpn.dll, the VoiceText Engine (HOYA / ReadSpeaker, Japanese) that SoundApp's
 * voice creation calls. The real engine is outside code that cannot be had here.
 *
 * This stand-in has no voice database, no synthesis and no way to verify a licence, so it refuses
 * every load (VT_LOADTTS_EXT_JPN) and every later call answers "engine / database not loaded",
 * with the result codes of CDefines.VT_*_RESULT. Nothing can pass the licence check through it.
 * Built by 003_SoundApp/SoundApp.csproj into bin/<Configuration>/libvt_jpn.so (Mono finds it for
 * DllImport("vt_jpn.dll")).
 */
#include <stddef.h>

static int loaded = 0;                          /* never set: no engine, no licence check */
static int pitch = -1, speed = -1, volume = -1, pause_ms = -1;

/* VT_LOADTTS_RESULT: 0 = success, 11 = VT_LOADTTS_ERROR_UNKNOWN */
short VT_LOADTTS_EXT_JPN(int hWnd, int nSpeakerID, const char *db_path, const char *pDBPtr, int nDBSize,
                         const char *licensefile, const char *pLicensePtr, int nLicenseSize)
{
    loaded = 0;
    return 11;
}

void VT_UNLOADTTS_JPN(int nSpeakerID)
{
    loaded = 0;
}

/* 1: loaded, -99: could not register (no engine) */
int VT_LOAD_UserDict_JPN(int dictidx, const char *filename)
{
    return loaded ? 1 : -99;
}

/* 1: unloaded, -1: no dictionary was loaded */
int VT_UNLOAD_UserDict_JPN(int dictidx)
{
    return -1;
}

void VT_SetPitchSpeedVolumePause_JPN(int p, int s, int v, int pause, int nSpeakerID)
{
    pitch = p; speed = s; volume = v; pause_ms = pause;
}

/* VT_BUFFAPI_RESULT: -6 = VT_BUFFAPI_ERROR_DB_NOT_LOADED */
int VT_TextToBuffer_JPN(int fmt, const char *tts_text, char *output_buff, int *output_len, int flag,
                        int nThreadID, int nSpeakerID, int pitch_, int speed_, int volume_, int pause_,
                        int dictidx, int texttype)
{
    if (output_len != NULL)
        *output_len = 0;
    return -6;
}

/* VT_FILEAPI_RESULT: -5 = VT_FILE_API_ERROR_DB_NOT_LOADED */
int VT_TextToFile_JPN(int fmt, const char *tts_text, const char *filename, int nSpeakerID, int pitch_,
                      int speed_, int volume_, int pause_, int dictidx, int texttype)
{
    return -5;
}
