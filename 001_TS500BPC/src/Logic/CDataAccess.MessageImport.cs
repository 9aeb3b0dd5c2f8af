/*
 * Imports a message table from the fixed binary file ts500mes.bin in a MESSAGE subfolder, either
 * merging its 169 records into the caller's list (update mode) or appending them (template mode).
 * In update mode it then copies each selected channel's sound file into the per-user Reg\MESSAGE
 * folder, refreshes that channel's entry from the sound's private header, optionally clears
 * unselected channels, and saves the list with WriteDbMessage. DelMesChDb removes either the
 * channel 330 sound or the sounds of channels 201 to 220 from both the Reg and Work folders,
 * resets those entries and saves the list. Both methods pass every file name through
 * GetPathInFolder, which keeps the resulting path inside the given folder or yields null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TS_500PC.Entities;
using TS_500PC.Base;
using TS_500PC.SoundLogic;
using TS_500PC.Database;
using Microsoft.VisualBasic.FileIO;
using System.IO;
using System.Text;
using System.Linq;

namespace TS_500PC.Logic
{
    internal partial class CDataAccess
    {
        #region メッセージインポート
        /// <summary>
        /// メッセージデータ インポート
        /// </summary>
        /// <param name="FileName">指定フォルダ</param>
        /// <param name="MesCheck">メッセージ　チェック</param>
        /// <param name="MesCnt">メッセージ　カウント</param>
        /// <param name="MesTbl">現在のメッセージテーブル</param>
        /// <param name="DaUp">true:更新</param>
        /// <returns></returns>
        public bool MessageSetImport(string FileName, List<stExportMes> MesCheck, int MesCnt, bool DaUp, ref List<T_MESSAGE> MesTbl, bool AllCheck, bool AllMesCheck, bool ModeCheck)
        {
            // ret is never changed, so reaching the end returns true; each failure path returns
            // false directly instead.
            bool ret = true;
            bool bMesFile = true;
            // The file always lives in the MESSAGE subfolder of the chosen folder, under a fixed
            // name.
            string Path = FileName + "\\" + "MESSAGE" + "\\" + "ts500mes.bin";
            CDbTable_Message dbMes = new CDbTable_Message();
            CChannelLogic chLogic = new CChannelLogic();
            ActionMode action = ActionMode.TS500_Basic;
            // Counts every parsed record, selected or not, for the total check done after the file
            // is closed.
            int i = 0;
            // chLogic holds the same list reference, so GetWaveFile later reads entries already
            // updated by the record loop.
            chLogic.MesTbl = MesTbl;

            // Any exception inside, such as an I/O error, a rejected header or a truncated record,
            // lands in the catch below and becomes a false return with an error message.
            try
            {
                // メッセージ情報のフォルダがあるかチェックする。
                if (!FileSystem.DirectoryExists(FileName + "\\" + "MESSAGE")) { bMesFile = false; _ErrorMessage = "フォルダがありません。"; return (false); }

                // Always true here, because a missing folder has already returned.
                if (bMesFile)
                {
                    #region Channelメッセージ
                    using (FileStream mesFile = File.Open(Path, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        using (BinaryReader mesReader = new BinaryReader(mesFile, Encoding.GetEncoding("Shift_JIS")))
                        {
                            T_MESSAGE TmpMes;
                            
                            byte[] headbuf = new byte[64];
                            
                            // ヘッダ部のバッファサイズ分読み込む
                            int read = mesFile.Read(headbuf, 0, 0x40);
                            // Reading the 0x40 (64) header bytes through the FileStream advances
                            // its position, so the reader below starts at the record body.
                            if (read != 0x40)
                            {
                                // 規定バッファサイズに満たない場合、例外
                                throw (new Exception(string.Format("ファイルが異常です。\nファイルサイズを確認してください。")));
                            }
                            // ReadBytes asks for the whole file length but gets only what remains
                            // after the header, so buffer holds just the body; a 21,696-byte file
                            // gives 21,696 - 64 = 21,632 bytes.
                            byte[] buffer = mesReader.ReadBytes((int)mesFile.Length);
                            ushort sum = MakeSum(buffer);
                            // The body length and checksum go to CheckHeader with the header and
                            // the tag "mess"; the returned operating mode is used by the checks
                            // below.
                            action = HeaderInfo.CheckHeader(headbuf, (uint)buffer.Length, sum, "mess", true);

                            // Without AllCheck, the file's mode must equal the mode selected at
                            // startup.
                            if (action != ProgramBase._stInitSelect.ActMode && !AllCheck)
                            {
                                // 動作モードが異なる場合。
                                throw (new Exception("動作モードが異なります。\nファイルを確認してください。"));
                            }
                            if (AllCheck)
                            {
                                // With AllCheck, the file is compared with the mode this instance
                                // last stored instead, and only when ModeCheck is set.
                                if(this._ActMode != action && ModeCheck)
                                {
                                    throw (new Exception("動作モードが異なります。\nファイルを確認してください。"));
                                }
                            }


                            // Stored so that sound-header channels can be mapped to message IDs
                            // later in this method.
                            this._ActMode = action;

                            BinaryReader binaryReader = new BinaryReader(mesFile, Encoding.GetEncoding("Shift_JIS"));
                            int count = 0;
                            bool mesCheck = true;
                            // Each record is 128 bytes (2+2+40+40+20+4+4+4 flag bytes+12), so 169
                            // records need 21,632 bytes; a shorter final record makes BitConverter
                            // or GetString throw, which the catch reports.
                            while (count < buffer.Length)
                            {
                                TmpMes = new T_MESSAGE();
                                TmpMes.MessageId = BitConverter.ToInt16(buffer, count); count += 2;         // MessageId
                                TmpMes.MessageChannelId = BitConverter.ToInt16(buffer, count); count += 2;  // MessageChannel
                                // Text fields are fixed-width Shift_JIS, padded with NUL
                                // characters that are stripped once the record is read.
                                TmpMes.MessageChannelName = Encoding.GetEncoding("Shift_JIS").GetString(buffer, count, 40); count += 40;   // MessageText
                                TmpMes.MessageChannelNamePBS = Encoding.GetEncoding("Shift_JIS").GetString(buffer, count, 40); count += 40;   // MessageTextPBS
                                TmpMes.WaveFile = Encoding.GetEncoding("Shift_JIS").GetString(buffer, count, 20); count += 20;               // WaveFile
                                TmpMes.RecordLength = BitConverter.ToInt32(buffer, count); count += 4;     // RecordLength
                                TmpMes.ViewColor = BitConverter.ToInt32(buffer, count); count += 4;        // ViewColor
                                TmpMes.HoyaFlag = buffer[count++];                                                     // HoyaFlag
                                TmpMes.UseFlag = buffer[count++];                                           // UseFlag
                                TmpMes.ExistFlag = buffer[count++];                                                    // ExistFlag
                                TmpMes.Format = buffer[count++];                                            // Format
                                // The last 12 bytes of each record are skipped without being read.
                                count += 12;
                                TmpMes.MessageChannelName = TmpMes.MessageChannelName.Replace("\0", "");    // MessageText
                                TmpMes.MessageChannelNamePBS = TmpMes.MessageChannelNamePBS.Replace("\0", "");    // MessageText
                                TmpMes.WaveFile = TmpMes.WaveFile.Replace("\0", "");    // WaveFile

                                // A count of zero treats every record as selected.
                                if (MesCnt == 0)
                                {
                                    mesCheck = true;
                                }
                                else if (TmpMes.MessageChannelId == 350)         // メッセージチャンネルの350chは固定のためノーチェック
                                {
                                    mesCheck = true;
                                }
                                else
                                {
                                    // A channel absent from MesCheck gives FirstOrDefault's false,
                                    // so it counts as unselected.
                                    mesCheck = MesCheck.Where(x => x.MesCh == TmpMes.MessageChannelId).Select(x => x.MesCheck).ToList().FirstOrDefault();
                                }

                                // インポートボタンなら追加更新、テンプレート出力なら追加 
                                if (DaUp && mesCheck != false)
                                {
                                    // Select is lazy and only ToArray makes each assignment run;
                                    // just entries already in MesTbl with the same MessageId
                                    // change, so in update mode a record whose ID has no entry is
                                    // dropped.
                                    MesTbl.Where(x => x.MessageId == TmpMes.MessageId).Select(y => y.MessageId = TmpMes.MessageId).ToArray();
                                    MesTbl.Where(x => x.MessageId == TmpMes.MessageId).Select(y => y.MessageChannelId = TmpMes.MessageChannelId).ToArray();
                                    MesTbl.Where(x => x.MessageId == TmpMes.MessageId).Select(y => y.MessageChannelName = TmpMes.MessageChannelName).ToArray();
                                    MesTbl.Where(x => x.MessageId == TmpMes.MessageId).Select(y => y.MessageChannelNamePBS = TmpMes.MessageChannelNamePBS).ToArray();
                                    MesTbl.Where(x => x.MessageId == TmpMes.MessageId).Select(y => y.WaveFile = TmpMes.WaveFile).ToArray();
                                    MesTbl.Where(x => x.MessageId == TmpMes.MessageId).Select(y => y.RecordLength = TmpMes.RecordLength).ToArray();
                                    MesTbl.Where(x => x.MessageId == TmpMes.MessageId).Select(y => y.ViewColor = TmpMes.ViewColor).ToArray();
                                    MesTbl.Where(x => x.MessageId == TmpMes.MessageId).Select(y => y.HoyaFlag = TmpMes.HoyaFlag).ToArray();
                                    MesTbl.Where(x => x.MessageId == TmpMes.MessageId).Select(y => y.UseFlag = TmpMes.UseFlag).ToArray();
                                    MesTbl.Where(x => x.MessageId == TmpMes.MessageId).Select(y => y.ExistFlag = TmpMes.ExistFlag).ToArray();
                                    MesTbl.Where(x => x.MessageId == TmpMes.MessageId).Select(y => y.Format = TmpMes.Format).ToArray();
                                }
                                else if( !DaUp || mesCheck)
                                {
                                    // テンプレート出力は全件出力で作成
                                    MesTbl.Add(TmpMes);
                                }
                                // In update mode unselected records are skipped; with DaUp false
                                // the append branch is always taken, so every record is added
                                // regardless of selection.
                                i++;
                            }
                        }
                    }
                    // The body must hold exactly 169 records; in append mode the list has already
                    // grown when this check fails.
                    if (i != 169)
                    {
                        // メッセージ総数のチェック
                        _ErrorMessage = "フォーマットエラー。（メッセージ）";
                        return (false);
                    }

                    #endregion
                }
                // 入力チェック
                CInputCheckLogic chkLogic = new CInputCheckLogic();
                // Validation covers the whole list, including entries this import did not touch.
                if (!chkLogic.CheckMessageData(MesTbl))
                {
                    _ErrorMessage = string.Format("入力範囲外のデータがあります。（メッセージ）{0}", chkLogic.ErrorMessage);
                    return (false);
                }

                // Only update mode copies sounds and writes the database; otherwise the method
                // returns true right after validation.
                if (DaUp)
                {
                    // 音声　ワークフォルダのパスを取得
                    string soundPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + string.Format("\\{0}\\{1}\\{2}\\{3}", "FENTEBEX", "TS-500BPC", "Reg", "MESSAGE");
                    #region Channel音声
                    //// チャンネル選択された音声の複写
                    foreach (var tmpMesData in MesCheck.Where(x => x.MesCheck && x.MesCh > 0))
                    {
                        // Source and destination names come from the channel's wave-file entry;
                        // GetPathInFolder returns null for a name that resolves outside its
                        // folder.
                        string mes = GetPathInFolder(FileName + "\\" + "MESSAGE", chLogic.GetWaveFile(tmpMesData.MesCh));
                        string dest = GetPathInFolder(soundPath, chLogic.GetWaveFile(tmpMesData.MesCh));
                        // If the source sound is missing or either path was rejected, the
                        // channel's entry is reset to its defaults instead of copied.
                        if (mes != null && dest != null && File.Exists(mes))
                        {
                            // メッセージチャンネル音声の複写(拡張子込み)
                            FileSystem.CopyFile(mes, dest, true);

                            // The entry updated is found from the header's own Channel and the
                            // stored mode, not from the selected channel number; if the header
                            // read fails, the copied file stays and the entry keeps the imported
                            // record's values.
                            CWaveHeader.PRIVATE_FILE_HEADER SoundHeader = new CWaveHeader.PRIVATE_FILE_HEADER();
                            // 音声データのヘッダ情報取得
                            if (CSoundFileRead.ReadPrivateHeader(mes, ref SoundHeader))
                            {
                                // DBに記憶　メッセージ長
                                MesTbl.Where(x => x.MessageId == CCommonLogic.GetMessageId(SoundHeader.Channel, _ActMode)).Select(x => x.RecordLength = (int)SoundHeader.DataSize).ToArray();
                                // DBに記憶　放送フラグ
                                MesTbl.Where(x => x.MessageId == CCommonLogic.GetMessageId(SoundHeader.Channel, _ActMode)).Select(x => x.HoyaFlag = SoundHeader.HoyaFlag).ToArray();
                                // DBに記憶　フォーマット
                                MesTbl.Where(x => x.MessageId == CCommonLogic.GetMessageId(SoundHeader.Channel, _ActMode)).Select(x => x.Format = SoundHeader.FmtFlag).ToArray();
                                // 音声存在フラグ
                                MesTbl.Where(x => x.MessageId == CCommonLogic.GetMessageId(SoundHeader.Channel, _ActMode)).Select(x => x.ExistFlag = 1).ToArray();
                                // 新規メッセージはステータス文字色の変更
                                MesTbl.Where(x => x.MessageId == CCommonLogic.GetMessageId(SoundHeader.Channel, _ActMode) && x.RecordLength > 0 && x.ViewColor == 0xFFFFFF).Select(x => x.ViewColor = 0xFEFFCE).ToArray();
                            }
                        }
                        else
                        {
                            // 初期化
                            ProgramBase.InitialMessageTbl(ref MesTbl, tmpMesData.MesCh);
                        }
                    }
                    // With AllMesCheck, unselected channels lose their Reg sound and are reset;
                    // otherwise they keep their current sound and entry.
                    if (AllMesCheck)
                    {
                        // 非選択時は音声の削除
                        foreach (var tmpMesData in MesCheck.Where(x => x.MesCheck == false && x.MesCh > 0))
                        {
                            // 音声　ワークフォルダのパスを取得
                            string checkPath = GetPathInFolder(soundPath, chLogic.GetWaveFile(tmpMesData.MesCh));
                            // A rejected path skips only the deletion; the entry is still reset
                            // below.
                            if (checkPath != null && FileSystem.FileExists(checkPath))
                            {
                                FileSystem.DeleteFile(string.Format(checkPath));
                            }
                            // 初期化
                            ProgramBase.InitialMessageTbl(ref MesTbl, tmpMesData.MesCh);
                        }
                    }
                    #endregion

                    #region DB更新
                    // Channelメッセージデータの更新
                    if(!WriteDbMessage(MesTbl))
                    {
                        // エラーならbreak
                        return (false);
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Exception text is appended after a fixed prefix so the caller can show the
                // cause.
                _ErrorMessage = string.Format("音声読み込み中にエラーが発生しました。{0}", ex.Message);
                return (false);
            }

            // Reached only after a successful import, or after validation in template mode.
            return (ret);
        }

        /// <summary>
        /// 指定メッセージ　音声をデフォルトに戻す
        /// </summary>
        /// <param name="MesTbl">現在のメッセージテーブル</param>
        /// <returns></returns>
        public bool DelMesChDb(List<T_MESSAGE> MesTbl,bool EmerMode)
        {
            // DelMesChDb takes no ref, so InitialMessageTbl's changes reach the caller only
            // through this shared list object.
            CChannelLogic chLogic = new CChannelLogic();
            string soundPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + string.Format("\\{0}\\{1}\\{2}\\{3}", "FENTEBEX", "TS-500BPC", "Reg", "MESSAGE");
            // Sounds are removed from both the Reg folder and the Work\TS-500_TAK folder.
            string soundWorkPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + string.Format("\\{0}\\{1}\\{2}\\{3}\\{4}", "FENTEBEX", "TS-500BPC", "Work", "TS-500_TAK", "MESSAGE");
            // The wave-file name is looked up before each reset, while the entry still holds it.
            chLogic.MesTbl = MesTbl;

            // 音声の削除
            if (EmerMode)
            {
                // EmerMode affects only channel 330.
                string checkPath = GetPathInFolder(soundPath, chLogic.GetWaveFile(330));
                if (checkPath != null && FileSystem.FileExists(checkPath))
                {
                    // Nothing here catches exceptions, so a failed deletion propagates to the
                    // caller and the database is not written.
                    FileSystem.DeleteFile(string.Format(checkPath));
                }
                string checkWorkPath = GetPathInFolder(soundWorkPath, chLogic.GetWaveFile(330));
                if (checkWorkPath != null && FileSystem.FileExists(checkWorkPath))
                {
                    FileSystem.DeleteFile(string.Format(checkWorkPath));
                }
                // 初期化
                ProgramBase.InitialMessageTbl(ref MesTbl, 330);
            }
            else
            {
                // Channels 201 through 220 inclusive, 20 channels.
                for (int i = 201; i < 221; i++)
                {
                    string checkPath = GetPathInFolder(soundPath, chLogic.GetWaveFile(i));
                    if (checkPath != null && FileSystem.FileExists(checkPath))
                    {
                        FileSystem.DeleteFile(string.Format(checkPath));
                    }
                    string checkWorkPath = GetPathInFolder(soundWorkPath, chLogic.GetWaveFile(i));
                    if (checkWorkPath != null && FileSystem.FileExists(checkWorkPath))
                    {
                        FileSystem.DeleteFile(string.Format(checkWorkPath));
                    }
                    // 初期化
                    ProgramBase.InitialMessageTbl(ref MesTbl, i);
                }
            }

            // Channelメッセージデータの更新
            if (!WriteDbMessage(MesTbl))
            {
                // エラーならbreak
                return (false);
            }

            // True only when WriteDbMessage succeeded.
            return (true);
        }

        /// <summary>
        /// 指定フォルダ内のファイルパスを取得する（フォルダ外を指す場合はnull）
        /// </summary>
        private static string GetPathInFolder(string folder, string fileName)
        {
            string combined = folder + "\\" + fileName;
            try
            {
                // The trailing separator makes the prefix end at a folder boundary, so
                // "C:\A\MESSAGE2\x.wav" does not match "C:\A\MESSAGE\".
                string fullFolder = System.IO.Path.GetFullPath(folder + "\\");
                string fullPath = System.IO.Path.GetFullPath(combined);
                // Returns the unresolved combined path, not fullPath; a name like "..\x.wav"
                // resolves to the parent folder, fails the prefix test and yields null.
                return fullPath.StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase) ? combined : null;
            }
            catch (Exception)
            {
                // Names that make GetFullPath throw also yield null, which callers treat as a
                // skip.
                return null;
            }
        }
        #endregion
    }
}
