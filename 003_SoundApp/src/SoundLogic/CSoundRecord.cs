/*
 * Records audio from the default wave-in device into a temporary file, or only monitors the input
 * level, and on stop writes the recording to a WAV-style file with a private header. PrepareRecord
 * opens the device, allocates two equal buffers and queues both with the driver.
 * WaveInProcCallback then alternates between them as each one fills: in recording mode it appends
 * the filled buffer to the temp file, and in either mode it queues the buffer again. RecordStatus
 * is shared by the public methods, the properties and the callback, and decides which branch the
 * callback takes. StopRecord sets the status, resets and closes the device, then copies the temp
 * file behind the header.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using TS_500PC.SoundLogic;

namespace SoundApp.SoundLogic
{
    class CSoundRecord
    {
        const int RingBufferNum = 2;
        /// <summary>
        /// Format of the capture stream, fixed in the constructor from the format flag.
        /// PrepareRecord uses it to size buffers and open the device, and StopRecord uses it to pad
        /// and label the output.
        /// </summary>
        public CDefines.FORMAT_INFO FormatInfo;

        /// <summary>
        /// Holds the code and driver text of the latest failing wave-in call. It is overwritten by
        /// each failure and cleared only in the constructor.
        /// </summary>
        public string ErrorMessage;

        /// <summary>
        /// Device handle filled by waveInOpen. The CLOSE callback sets it back to zero.
        /// </summary>
        public IntPtr WaveInHandler;
        //ダブルバッファを作る
        public WAVEHDR[] WaveStructur;
        /// <summary>
        /// Unmanaged copies of the two WAVEHDR structures, allocated once in the constructor. These
        /// pointers, not WaveStructur, are what the driver prepares, fills and returns.
        /// </summary>
        public IntPtr[] WaveStructPtr;
        /// <summary>
        /// Temp-file stream opened by Record; the callback appends each full buffer to it.
        /// StopRecord closes it before reading the same file back.
        /// </summary>
        FileStream WaveTempWriter;

        //録音バッファ待ち、終了
        private RecordState RecordStatus;
        public enum RecordState
        {
            Waiting = 0,
            Monitoring = 1,                     //モニター中
            Recording = 2,                      //録音中
            Saving = 3,                         //保存中
            StopLengthOver = 4,                  //録音時間オーバーで自動停止
            MonitoringError = 5,                //モニタリング中に問題が発生した
            RecordingError = 6,                  //録音中に問題が発生した
        }

        //バッファ切り替え
        public MMTIME TimeStructur;
        /// <summary>
        /// Final byte count of audio data, set by StopRecord and written into the output header.
        /// </summary>
        public int RecordLength;
        /// <summary>
        /// Managed mirrors of the two driver buffers, all the same length. The callback copies
        /// unmanaged data into them, Level scans them, and StopRecord reuses element 0 as a copy
        /// buffer.
        /// </summary>
        byte[][] SoundBuffer;
        /// <summary>
        /// Number of full buffers the callback has written to the temp file since Record.
        /// StopRecord subtracts RecordCount times the buffer length from the device position to
        /// find the unwritten tail.
        /// </summary>
        int RecordCount;

        /// <summary>
        /// Index of the buffer the driver will return next. The callback advances it after handling
        /// each DATA message.
        /// </summary>
        int WritingBufferID;
        /// <summary>
        /// Index of the buffer currently being filled. The callback advances it at the start of
        /// each DATA message, so after 3 buffers (0,1,0) it is 1.
        /// </summary>
        int RecordingBufferID;

        //録音終了時間
        private int _MaxRecordLength;
        /// <summary>
        /// Limit in bytes, compared against the byte position in RecordTime and StopRecord.
        /// </summary>
        public int MaxRecordLength { get { return _MaxRecordLength; } set { _MaxRecordLength = value; } }

        #region WaveInを用いたDLLのインポート
        [DllImport("winmm.dll", EntryPoint = "waveInOpen", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 waveInOpen(ref IntPtr hWaveIn, Int32 wDeviceID, ref CWaveHeader.WAVEFORMATEX lpFormat, waveInProc dwCallback, IntPtr dwInstance, WaveOutOpenFlags dwFlags);

        [DllImport("winmm.dll", EntryPoint = "waveInPrepareHeader", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 waveInPrepareHeader(IntPtr hWaveIn, IntPtr lpWaveInHdr, UInt32 uSize);

        [DllImport("winmm.dll", EntryPoint = "waveInAddBuffer", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 waveInAddBuffer(IntPtr hWaveIn, IntPtr lpWaveInHdr, UInt32 uSize);

        [DllImport("winmm.dll", EntryPoint = "waveInStart", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 waveInStart(IntPtr hWaveIn);

        [DllImport("winmm.dll", EntryPoint = "waveInGetPosition", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 waveInGetPosition(IntPtr hWaveIn, ref MMTIME Mmt, UInt32 cbmmt);

        [DllImport("winmm.dll", EntryPoint = "waveInReset", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 waveInReset(IntPtr hWaveIn);

        [DllImport("winmm.dll", EntryPoint = "waveInUnprepareHeader", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 waveInUnprepareHeader(IntPtr hWaveOut, IntPtr lpWaveInHdr, UInt32 cbwh);

        [DllImport("winmm.dll", EntryPoint = "waveInClose", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 waveInClose(IntPtr hWaveIn);

        [DllImport("winmm.dll", EntryPoint = "waveInGetErrorText", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 waveInGetErrorText(int mmrError, StringBuilder pszText, UInt32 cchText);
        #endregion

        #region ステータス系のプロパティ
        public bool Recording
        {
            get
            {
                if (RecordStatus == RecordState.Recording || RecordStatus == RecordState.Saving)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        public bool Monitoring
        {
            get
            {
                if (RecordStatus == RecordState.Recording || RecordStatus == RecordState.Monitoring || RecordStatus == RecordState.Saving)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        public bool StopLengthOver
        {
            get
            {
                return RecordStatus == RecordState.StopLengthOver;
            }
        }
        public bool MonitoringError
        {
            get
            {
                return RecordStatus == RecordState.MonitoringError;
            }
        }
        public bool RecordingError
        {
            get
            {
                return RecordStatus == RecordState.RecordingError;
            }
        }
        #endregion

        /// <summary>
        /// Each read while recording polls the device position. If it has passed MaxRecordLength,
        /// the status switches to StopLengthOver, which stops the callback from writing or
        /// requeuing further buffers. The caller must still call Stop to save.
        /// </summary>
        public int RecordTime
        {
            get
            {
                if (RecordStatus == RecordState.Recording)
                {
                    TimeStructur.wType = (uint)TimeType.TIME_BYTES;
                    waveInGetPosition(WaveInHandler, ref TimeStructur, (UInt32)Marshal.SizeOf(typeof(MMTIME)));
                    if (TimeStructur.cb > _MaxRecordLength)
                    {
                        RecordStatus = RecordState.StopLengthOver;
                    }
                    // Converts the byte position to milliseconds from channel count, frequency and
                    // bit depth.
                    return CCommonLogic.GetTimeMsec(TimeStructur, FormatInfo.ChannelNum, FormatInfo.Frequency, FormatInfo.BitPerSample);
                }
                return 0;
            }
        }

        /// <summary>
        /// Peak absolute sample of the buffer at RecordingBufferID, decoded per byte with
        /// ULawToPCM, so each byte is treated as one μ-law sample. The buffers must exist, which
        /// holds only between PrepareRecord and the CLOSE callback.
        /// </summary>
        public int Level
        {
            get
            {
                int max = 0;
                int tmp = 0;
                for (int counter = 0; counter < SoundBuffer[RecordingBufferID].Length; counter++)
                {
                    tmp = Math.Abs(CCommonLogic.ULawToPCM(SoundBuffer[RecordingBufferID][counter]));
                    if (max < tmp)
                    {
                        max = tmp;
                    }
                }
                return max;
            }
        }

        #region コンストラクタ
        /// <summary>
        /// Allocates the two unmanaged header blocks that persist across record and monitor
        /// sessions, and derives format id, frequency and bit depth from the flag. The device is
        /// not opened here.
        /// </summary>
        public CSoundRecord(CWaveHeader.FormatFlag flag, CWaveHeader.ChannelNum ch)
        {
            ErrorMessage = "";
            WaveStructur = new WAVEHDR[2];
            WaveStructPtr = new IntPtr[2];
            for (int count = 0; count < 2; count++)
            {
                WaveStructPtr[count] = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(WAVEHDR)));
            }

            SoundBuffer = new byte[2][];
            TimeStructur = new MMTIME();

            RecordLength = 0;

            FormatInfo.FormatId = CWaveHeader.FormatFlagToFormatId(flag);
            FormatInfo.ChannelNum = ch;
            FormatInfo.Frequency = CWaveHeader.FormatFlagToFs(flag);
            FormatInfo.BitPerSample = CWaveHeader.FormatFlagToBPS(flag);
            WritingBufferID = 0;
            RecordingBufferID = 0;
        }
        #endregion

        /// <summary>
        /// Opens the device and queues two empty buffers. Returns false with ErrorMessage set at
        /// the first failing call. Called afresh by both Record and Monitor, so each session
        /// reallocates the managed and unmanaged data buffers.
        /// </summary>
        private bool PrepareRecord()
        {
            Int32 res = 0;
            StringBuilder ErrorBuffer = new StringBuilder(256);

            //サウンドバッファの長さを取得・すべて同じ長さにする
            for (int counter = 0; counter < 2; counter++)
            {
                // Length is channels × frequency × bytes-per-sample × 100/1000, i.e. 100 ms of
                // audio. For example, with a channel value of 1, 8000 Hz and 8 bits, this gives
                // 1*8000*1*100/1000 = 800 bytes.
                SoundBuffer[counter] = new byte[(int)FormatInfo.ChannelNum * (int)FormatInfo.Frequency * ((int)FormatInfo.BitPerSample / 8) * 100 / 1000];
                //最後にバッファに入った値は、無声に置き換え
                for (int counter2 = 0; counter2 < SoundBuffer[counter].Length; counter2++)
                {
                    // Fills each buffer with 255 before it is copied to unmanaged memory. Until
                    // the driver delivers data, Level and the unmanaged buffers see this value.
                    SoundBuffer[counter][counter2] = 255;
                }
            }

            CWaveHeader WaveOutHeader = new CWaveHeader(FormatInfo.FormatId, FormatInfo.ChannelNum, FormatInfo.Frequency, FormatInfo.BitPerSample, (uint)SoundBuffer[0].Length);

            // Kept in a field so the delegate stays referenced while the native driver holds its
            // function pointer.
            WaveInCallBack = new waveInProc(WaveInProcCallback);

            // Device id -1 selects the wave mapper. The format comes from a CWaveHeader built for
            // the same format and buffer length.
            res = waveInOpen(ref WaveInHandler, -1, ref WaveOutHeader.WaveOutHeader, WaveInCallBack, IntPtr.Zero, WaveOutOpenFlags.CALLBACK_FUNCTION);
            if (res != 0)
            {
                waveInGetErrorText(res, ErrorBuffer, (UInt32)ErrorBuffer.Capacity);
                ErrorMessage = "WaveIn ErrorCode : " + res.ToString() + "\r\n" + ErrorBuffer.ToString() + "\r\n";
                return false;
            }

            for (int counter = 0; counter < 2; counter++)
            {
                // Each data block is owned here and freed in StopMonitor or StopRecord. The
                // managed struct is then marshalled into its fixed unmanaged slot, which is what
                // the driver sees.
                WaveStructur[counter].lpData = Marshal.AllocCoTaskMem(SoundBuffer[counter].Length);
                Marshal.Copy(SoundBuffer[counter], 0, WaveStructur[counter].lpData, SoundBuffer[counter].Length);
                WaveStructur[counter].dwBufferLength = (UInt32)SoundBuffer[counter].Length;
                WaveStructur[counter].dwFlags = 0;
                Marshal.StructureToPtr(WaveStructur[counter], WaveStructPtr[counter], true);
                // A header must be prepared before it can be queued. Both buffers are queued so
                // the driver can fill one while the callback handles the other.
                res = waveInPrepareHeader(WaveInHandler, WaveStructPtr[counter], (uint)Marshal.SizeOf(typeof(WAVEHDR)));
                if (res != 0)
                {
                    waveInGetErrorText(res, ErrorBuffer, (UInt32)ErrorBuffer.Capacity);
                    ErrorMessage = "WaveIn ErrorCode : " + res.ToString() + "\r\n" + ErrorBuffer.ToString() + "\r\n";
                    return false;
                }
                res = waveInAddBuffer(WaveInHandler, WaveStructPtr[counter], (uint)Marshal.SizeOf(typeof(WAVEHDR)));
                if (res != 0)
                {
                    waveInGetErrorText(res, ErrorBuffer, (UInt32)ErrorBuffer.Capacity);
                    ErrorMessage = "WaveIn ErrorCode : " + res.ToString() + "\r\n" + ErrorBuffer.ToString() + "\r\n";
                    return false;
                }
            }
            // Both indexes restart at 0 because the driver returns buffers in the order they were
            // queued.
            WritingBufferID = 0;
            RecordingBufferID = 0;
            return true;
        }

        /// <summary>
        /// Opens a device session of its own, so an active monitor is stopped first to release the
        /// earlier handle and buffers. The temp file is created before waveInStart so the first
        /// DATA callback has a stream to write to.
        /// </summary>
        public bool Record()
        {
            Int32 res;
            StringBuilder ErrorBuffer = new StringBuilder(256);

            if (RecordStatus == RecordState.Monitoring) { StopMonitor(); }

            if (!PrepareRecord()) { return false; }

            WaveTempWriter = new FileStream(CDefines.TempRecordFile, FileMode.Create);

            res = waveInStart(WaveInHandler);
            if (res != 0)
            {
                waveInGetErrorText(res, ErrorBuffer, (UInt32)ErrorBuffer.Capacity);
                ErrorMessage = "WaveIn ErrorCode : " + res.ToString() + "\r\n" + ErrorBuffer.ToString() + "\r\n";
                return false;
            }
            // RecordCount and the status are set only after the start succeeds. Until the status
            // is Recording, the callback ignores DATA messages.
            RecordCount = 0;
            RecordStatus = RecordState.Recording;
            return true;
        }

        /// <summary>
        /// Same setup as Record but with no temp file. Callbacks only refresh SoundBuffer for Level
        /// and requeue.
        /// </summary>
        public bool Monitor()
        {
            Int32 res;
            StringBuilder ErrorBuffer = new StringBuilder(256);

            if (!PrepareRecord()) { return false; }

            res = waveInStart(WaveInHandler);
            if (res != 0)
            {
                waveInGetErrorText(res, ErrorBuffer, (UInt32)ErrorBuffer.Capacity);
                ErrorMessage = "WaveIn ErrorCode : " + res.ToString() + "\r\n" + ErrorBuffer.ToString() + "\r\n";
                return false;
            }
            RecordStatus = RecordState.Monitoring;
            return true;
        }

        /// <summary>
        /// Chooses the stop path from the current status. Error and length-over states are still
        /// stopped and, for recording, saved. Waiting and Saving return false.
        /// </summary>
        public bool Stop(string file, int channel)
        {
            switch (RecordStatus)
            {
                case RecordState.Monitoring:
                case RecordState.MonitoringError:
                    return StopMonitor();
                case RecordState.Recording:
                case RecordState.StopLengthOver:
                case RecordState.RecordingError:
                    return StopRecord(file, channel);
                default:
                    return false;
            }

        }
        /// <summary>
        /// The status is set to Saving before waveInReset. The reset returns pending buffers
        /// through DATA callbacks, and with this status the callback neither copies nor requeues
        /// them. Headers are unprepared before waveInClose, and data blocks are freed only after
        /// the device lets go of them.
        /// </summary>
        private bool StopMonitor()
        {
            Int32 res;
            StringBuilder ErrorBuffer = new StringBuilder(256);


            RecordStatus = RecordState.Saving;
            res = waveInReset(WaveInHandler);
            if (res != 0)
            {
                waveInGetErrorText(res, ErrorBuffer, (UInt32)ErrorBuffer.Capacity);
                ErrorMessage = "WaveIn ErrorCode : " + res.ToString() + "\r\n" + ErrorBuffer.ToString() + "\r\n";
                return false;
            }
            for (int counter = 0; counter < 2; counter++)
            {
                waveInUnprepareHeader(WaveInHandler, WaveStructPtr[counter], (uint)Marshal.SizeOf(typeof(WAVEHDR)));
            }
            waveInClose(WaveInHandler);
            for (int counter = 0; counter < 2; counter++)
            {
                if (WaveStructur[counter].lpData != IntPtr.Zero)
                {
                    Marshal.FreeCoTaskMem(WaveStructur[counter].lpData);
                    WaveStructur[counter].lpData = IntPtr.Zero;
                }
            }

            return true;
        }
        /// <summary>
        /// Saves what was captured up to the device position, or up to MaxRecordLength, into file,
        /// writing the channel argument into the header. Closing the device last matters, because
        /// the CLOSE callback nulls SoundBuffer, which this method still uses to copy the temp
        /// file.
        /// </summary>
        private bool StopRecord(string file, int channel)
        {
            Int32 res;
            //書込み先頭チャンク番号
            Int32 BufferBufferID;
            StringBuilder ErrorBuffer = new StringBuilder(256);

            TimeStructur.wType = (uint)TimeType.TIME_BYTES;
            // The position is read before the reset so it reflects the true end of capture.
            waveInGetPosition(WaveInHandler, ref TimeStructur, (UInt32)Marshal.SizeOf(typeof(MMTIME)));

            // Saving keeps the reset's returned buffers from being appended by the callback a
            // second time.
            RecordStatus = RecordState.Saving;
            res = waveInReset(WaveInHandler);
            if (res != 0)
            {
                waveInGetErrorText(res, ErrorBuffer, (UInt32)ErrorBuffer.Capacity);
                ErrorMessage = "WaveIn ErrorCode : " + res.ToString() + "\r\n" + ErrorBuffer.ToString() + "\r\n";
                return false;
            }


            //レコーディング終了時点までを一時ファイルに保存
            //RecordLengthに最終的なファイルサイズを格納
            if ((int)TimeStructur.cb < _MaxRecordLength)
            {
                //終了時点で書き込み確定していない部分があれば、最後に書き込む
                if ((int)TimeStructur.cb - SoundBuffer[RecordingBufferID].Length * RecordCount > 0)
                {
                    Marshal.Copy(WaveStructur[RecordingBufferID].lpData, SoundBuffer[RecordingBufferID], 0, SoundBuffer[RecordingBufferID].Length);
                    WaveTempWriter.Write(SoundBuffer[RecordingBufferID], 0, Math.Min((int)TimeStructur.cb - SoundBuffer[RecordingBufferID].Length * RecordCount, SoundBuffer[RecordingBufferID].Length));
                }
                //以下 終了時の無音区間補完処理
                byte[] SilenceBuffer = CCommonLogic.NonSoundAlignment(TimeStructur.cb, FormatInfo.FormatId, FormatInfo.ChannelNum, FormatInfo.Frequency, FormatInfo.BitPerSample);
                WaveTempWriter.Write(SilenceBuffer, 0, SilenceBuffer.Length);
                RecordLength = (int)TimeStructur.cb + SilenceBuffer.Length;
                //ここまで 終了時の無音区間補完処理

            }
            else
            {
                // Length-over path: only the part up to MaxRecordLength is appended, with no
                // padding.
                if (_MaxRecordLength - SoundBuffer[RecordingBufferID].Length * RecordCount > 0)
                {
                    Marshal.Copy(WaveStructur[RecordingBufferID].lpData, SoundBuffer[RecordingBufferID], 0, SoundBuffer[RecordingBufferID].Length);
                    WaveTempWriter.Write(SoundBuffer[RecordingBufferID], 0, Math.Min(_MaxRecordLength - SoundBuffer[RecordingBufferID].Length * RecordCount, SoundBuffer[RecordingBufferID].Length));
                }
                // The file may be shorter than the limit if fewer bytes were written, so the
                // smaller value is used.
                RecordLength = (int)Math.Min(_MaxRecordLength, WaveTempWriter.Length);
            }
            WaveTempWriter.Close();

            //実際にファイルに保存する
            FileStream fs = new FileStream(file, FileMode.Create);
            //ヘッダー書き込み
            byte[] WaveHeader = (new CWaveHeader(CWaveHeader.ProdactName.TS_500, (uint)RecordLength, CWaveHeader.GetFormatFlag(FormatInfo.FormatId, FormatInfo.Frequency), CWaveHeader.ChannelType.MESSAGE, channel, CWaveHeader.ChannelNum.MONORAL, CWaveHeader.ProtectFlag.NOT_PROTECT, CWaveHeader.HoyaFlag.NOT_HOYA, CWaveHeader.CreateFlag.PC_SOFTWARE)).GetPrivateFileHeader();
            // The header is written first, then the audio is copied from the temp file behind it.
            fs.Write(WaveHeader, 0, WaveHeader.Length);

            FileStream fstemp = new FileStream(CDefines.TempRecordFile, FileMode.Open);
            BufferBufferID = 0;
            // Copies in chunks of one buffer length until RecordLength bytes are moved or the temp
            // file ends early.
            while (BufferBufferID < RecordLength)
            {
                res = fstemp.Read(SoundBuffer[0], 0, Math.Min(SoundBuffer[0].Length, RecordLength - BufferBufferID));
                if (res <= 0)
                {
                    break;
                }
                fs.Write(SoundBuffer[0], 0, res);
                BufferBufferID += res;
            }
            for (int counter = 0; counter < 2; counter++)
            {
                // Frees the driver headers and data blocks only after the reset has returned them.
                waveInUnprepareHeader(WaveInHandler, WaveStructPtr[counter], (uint)Marshal.SizeOf(typeof(WAVEHDR)));
                if (WaveStructur[counter].lpData != IntPtr.Zero)
                {
                    Marshal.FreeCoTaskMem(WaveStructur[counter].lpData);
                    WaveStructur[counter].lpData = IntPtr.Zero;
                }
            }

            waveInClose(WaveInHandler);
            fstemp.Close();
            fs.Close();
            // Deletes the temp file only after both streams are closed.
            File.Delete(CDefines.TempRecordFile);
            return true;
        }

        #region waveInProc callback
        //コールバック関数の定義
        public delegate void waveInProc(IntPtr hWaveIn, WaveInMessage uMsg, IntPtr dwInstance, UInt32 dwParam1, UInt32 dwParam2);

        public enum WaveInMessage
        {
            OPEN = 0x3BE,
            CLOSE = 0x3BF,
            DATA = 0x3C0
        }

        private waveInProc WaveInCallBack;

        /// <summary>
        /// Runs on a driver thread for each OPEN, CLOSE and DATA message. CLOSE clears the session
        /// state so a new PrepareRecord starts clean. DATA is acted on only in the Recording or
        /// Monitoring state, which is what Saving and the error states rely on.
        /// </summary>
        public void WaveInProcCallback(IntPtr hWaveIn, WaveInMessage uMsg, IntPtr dwInstance, UInt32 dwParam1, UInt32 dwParam2)
        {
            switch (uMsg)
            {
                case WaveInMessage.OPEN:
                default:
                    return;
                case WaveInMessage.CLOSE:
                    // Returning to Waiting makes Stop return false until a new session starts.
                    RecordStatus = RecordState.Waiting;
                    for (int counter = 0; counter < 2; counter++)
                    {
                        SoundBuffer[counter] = null;
                    }
                    WaveInHandler = IntPtr.Zero;
                    WritingBufferID = 0;
                    RecordingBufferID = 0;
                    return;
                case WaveInMessage.DATA:
                    break;
            }
            if (RecordStatus == RecordState.Recording)
            {
                //0→1→0→1・・・とループして書き込む
                RecordingBufferID = (RecordingBufferID + 1) % 2;
                Marshal.Copy(WaveStructur[WritingBufferID].lpData, SoundBuffer[WritingBufferID], 0, SoundBuffer[WritingBufferID].Length);
                //カウント・ファイル記憶　↓
                WaveTempWriter.Write(SoundBuffer[WritingBufferID], 0, SoundBuffer[WritingBufferID].Length);
                RecordCount++;
                StringBuilder ErrorBuffer = new StringBuilder(256);
                // Requeues the same header so the driver keeps two buffers in rotation. On failure
                // the status becomes RecordingError, which stops further copying until Stop is
                // called.
                int res = waveInAddBuffer(WaveInHandler, WaveStructPtr[WritingBufferID], (uint)Marshal.SizeOf(typeof(WAVEHDR)));
                if (res != 0)
                {
                    waveInGetErrorText(res, ErrorBuffer, (UInt32)ErrorBuffer.Capacity);
                    ErrorMessage = "WaveIn ErrorCode : " + res.ToString() + "\r\n" + ErrorBuffer.ToString() + "\r\n";
                    RecordStatus = RecordState.RecordingError;
                }
                WritingBufferID = (WritingBufferID + 1) % 2;

            }
            // This check runs after the recording branch, so a status change there cannot fall
            // through into it, because Recording and Monitoring are distinct.
            if (RecordStatus == RecordState.Monitoring)
            {
                RecordingBufferID = (RecordingBufferID + 1) % 2;
                // Refreshes the managed mirror only, so Level can read it. Nothing is written to
                // disk.
                Marshal.Copy(WaveStructur[WritingBufferID].lpData, SoundBuffer[WritingBufferID], 0, SoundBuffer[WritingBufferID].Length);
                StringBuilder ErrorBuffer = new StringBuilder(256);
                int res = waveInAddBuffer(WaveInHandler, WaveStructPtr[WritingBufferID], (uint)Marshal.SizeOf(typeof(WAVEHDR)));
                if (res != 0)
                {
                    waveInGetErrorText(res, ErrorBuffer, (UInt32)ErrorBuffer.Capacity);
                    ErrorMessage = "WaveIn ErrorCode : " + res.ToString() + "\r\n" + ErrorBuffer.ToString() + "\r\n";
                    RecordStatus = RecordState.MonitoringError;
                }
                WritingBufferID = (WritingBufferID + 1) % 2;
            }
        }
        #endregion

    }
}
