using System;
using System.Runtime.InteropServices;

namespace TS_500PC.SoundLogic
{
    /// <summary>
    /// The explicit layout rebuilds the native union. wType at offset 0 holds a TimeType value that
    /// selects which overlaid member is valid.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct MMTIME
    {
        [FieldOffset(0)]
        public uint wType;
        /// <summary>
        /// ms, sample, cb, ticks and midiSongPtrPos all share bytes 4 to 7, so writing one
        /// overwrites the others.
        /// </summary>
        [FieldOffset(4)]
        public uint ms;
        [FieldOffset(4)]
        public uint sample;
        [FieldOffset(4)]
        public uint cb;
        [FieldOffset(4)]
        public uint ticks;
        /// <summary>
        /// The SMPTE bytes overlay the same region and run through offset 11, which makes the
        /// struct 12 bytes.
        /// </summary>
        [FieldOffset(4)]
        public byte hour;
        [FieldOffset(5)]
        public byte min;
        [FieldOffset(6)]
        public byte sec;
        [FieldOffset(7)]
        public byte frame;
        [FieldOffset(8)]
        public byte fps;
        [FieldOffset(9)]
        public byte dummy;
        [FieldOffset(10)]
        public byte pad0;
        [FieldOffset(11)]
        public byte pad1;
        [FieldOffset(4)]
        public uint midiSongPtrPos;
    }

    /// <summary>
    /// TIME Type
    /// </summary>
    public enum TimeType
    {
        /// <summary>
        /// Ms
        /// </summary>
        TIME_MS = 0x0001, //* ms
        /// <summary>
        /// サンプル
        /// </summary>
        TIME_SAMPLES = 0x0002, //* samples
        /// <summary>
        /// バイト
        /// </summary>
        TIME_BYTES = 0x0004, //* byte count
        /// <summary>
        /// SMPTE
        /// </summary>
        TIME_SMPTE = 0x0008, //* SMPTE
        /// <summary>
        /// MIDI
        /// </summary>
        TIME_MIDI = 0x0010, //* MIDI
        /// <summary>
        /// Ticks
        /// </summary>
        TIME_TICKS = 0x0020  //* Ticks within MIDI stream
    }

}
