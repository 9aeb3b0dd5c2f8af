/*
 * Mirrors the Win32 waveOut buffer header for P/Invoke calls.
 */
using System;
using System.Runtime.InteropServices;

namespace TS_500PC.SoundLogic
{
    /// <summary>
    /// Sequential layout keeps native field order, and the IntPtr fields make its size follow
    /// process bitness.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct WAVEHDR
    {
        public IntPtr lpData;
        public uint dwBufferLength;
        public uint dwBytesRecorded;
        public IntPtr dwUser;
        public uint dwFlags;
        public uint dwLoops;
        public IntPtr lpNext;
        public uint reserved;
    }
}
