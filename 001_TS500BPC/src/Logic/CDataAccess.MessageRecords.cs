/*
 * Writes one fixed-layout binary record per message row to the supplied writer, then copies the
 * sound files of the checked export channels into a MESSAGE folder under the export target. Rows
 * with a positive MessageId are taken in ascending MessageId order, and every such row produces
 * exactly one record whichever flags are set. AllSelect and UsbMode only decide what goes into the
 * 20-byte file-name field. The copy step runs after all records are written and uses the channel
 * logic object built at the start, which shares the same message table.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using System.Xml.XPath;

using Microsoft.VisualBasic;
using System.Data.SqlClient;

using System.Data.SQLite;
using System.Data.Linq;
using TS_500PC.Entities;
using TS_500PC.Base;
using Microsoft.VisualBasic.FileIO;

namespace TS_500PC.Logic
{
    // *********************************************************************
    //  CDataAccess 基幹ロジック
    // 
    //  Note       ：DB基幹処理
    //  Date       ：2016/08/12
    //  Update     ：2016/08/12
    // *********************************************************************

    internal partial class CDataAccess
    {

        // --------------------------------------------
        //  サウンドインポート時のメッセージリスト書込み処理
        // --------------------------------------------
        private void WriteMessage(BinaryWriter bw, List<T_MESSAGE> MesTbl, List<stExportMes> ExportMes, string FileName, bool AllSelect, bool UsbMode)
        {
            // The channel logic object is used only in the copy loop at the end, where GetWaveFile
            // gives the name of each checked channel's file.
            TS_500PC.SoundLogic.CChannelLogic cl = new TS_500PC.SoundLogic.CChannelLogic();
            // The message table is handed to the channel logic before any GetWaveFile call below,
            // so both steps work from the same list.
            cl.MesTbl = MesTbl;
            byte[] btm;
            byte[] naiyou;
            byte[] nomikiri;
            byte[] nomikiripbs;
            byte[] wav;

            // Twelve zero bytes close every record; changing this length changes the record size
            // and every later record's position in the stream.
            byte[] padd = new byte[12];
            // Source folder for the sound files copied at the end: a fixed MESSAGE subfolder under
            // the current user's roaming application data folder.
            string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) +
                          string.Format(@"\{0}\{1}\{2}\{3}", "FENTEBEX", "TS-500BPC", "Reg", "MESSAGE");

            // Rows with MessageId zero or below are skipped entirely and get no record. Ascending
            // order fixes the record sequence in the output.
            foreach (T_MESSAGE row in MesTbl.Where(x => x.MessageId > 0).OrderBy(x => x.MessageId))
            {

                // With AllSelect, every row is written with its own stored WaveFile name, without
                // looking at the export selection.
                if (AllSelect)
                {
                    // Each field is looked up again by MessageId and the first match is taken, so
                    // if two rows share a MessageId both records carry the first row's values.
                    // Encoding.GetBytes throws on a null string, so a null name stops the write.
                    naiyou    = System.Text.Encoding.GetEncoding("Shift_JIS").GetBytes(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.MessageChannelName).FirstOrDefault());
                    // The width given to BytesCopy sets the size of this field; the fields after
                    // it follow at that offset, so the widths 40, 40 and 20 must stay in step with
                    // whatever reads the file.
                    nomikiri  = BytesCopy(naiyou, 40);
                    naiyou    = System.Text.Encoding.GetEncoding("Shift_JIS").GetBytes(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.MessageChannelNamePBS).FirstOrDefault());
                    nomikiripbs = BytesCopy(naiyou, 40);
                    naiyou    = System.Text.Encoding.GetEncoding("Shift_JIS").GetBytes(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.WaveFile).FirstOrDefault());
                    // The wave file name gets 20 bytes in Shift_JIS, so a name with double-byte
                    // characters uses up the width faster than its character count suggests.
                    wav       = BytesCopy(naiyou, 20);

                    // 16/06/29 PBS対応
                    btm = System.Linq.Enumerable.ToArray(
                          BitConverter.GetBytes((Int16)(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.MessageId).FirstOrDefault()))
                          .Concat(BitConverter.GetBytes((Int16)(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.MessageChannelId).FirstOrDefault())))
                          .Concat(nomikiri) // ノミキリ数 = 40(アドレス指定はしない)
                          .Concat(nomikiripbs)
                          .Concat(wav) // WAVファイル名 = 20(アドレス指定はしない)
                          .Concat(BitConverter.GetBytes(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.RecordLength).FirstOrDefault()))
                          .Concat(BitConverter.GetBytes(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.ViewColor).FirstOrDefault()))
                          .Concat(new byte[] { (byte)(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.HoyaFlag).FirstOrDefault()) })
                          .Concat(new byte[] { (byte)(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.UseFlag).FirstOrDefault()) })
                          .Concat(new byte[] { (byte)(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.ExistFlag).FirstOrDefault()) })
                          .Concat(new byte[] { (byte)(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.Format).FirstOrDefault()) })
                          .Concat(padd)
                          .ToArray());

                    // Record layout in order: MessageId and MessageChannelId as Int16, each 2
                    // bytes in BitConverter's platform byte order (values outside Int16 keep only
                    // their low 16 bits in an unchecked context); the two 40-byte names; the
                    // 20-byte file name; RecordLength and ViewColor as raw BitConverter bytes; one
                    // byte each for HoyaFlag, UseFlag, ExistFlag and Format (only the low 8 bits
                    // survive the cast); then the 12 padding bytes.
                    bw.Write(btm);
                }
                else if ( UsbMode )
                {
                    // In USB mode a row keeps its stored WaveFile name only when at least one
                    // checked export entry has the same channel number; duplicate entries for one
                    // channel make no difference.
                    if (ExportMes.Where(x => x.MesCh == row.MessageChannelId && x.MesCheck).Select(x => x.MesCh).Count() > 0)
                    {
                        // Same field building as the AllSelect branch; only the file-name source
                        // differs between branches.
                        naiyou    = System.Text.Encoding.GetEncoding("Shift_JIS").GetBytes(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.MessageChannelName).FirstOrDefault());
                        nomikiri  = BytesCopy(naiyou, 40);
                        naiyou    = System.Text.Encoding.GetEncoding("Shift_JIS").GetBytes(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.MessageChannelNamePBS).FirstOrDefault());
                        nomikiripbs = BytesCopy(naiyou, 40);
                        naiyou    = System.Text.Encoding.GetEncoding("Shift_JIS").GetBytes(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.WaveFile).FirstOrDefault());
                        wav       = BytesCopy(naiyou, 20);

                        // 16/06/29 PBS対応
                        btm = System.Linq.Enumerable.ToArray(
                              BitConverter.GetBytes((Int16)(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.MessageId).FirstOrDefault()))
                              .Concat(BitConverter.GetBytes((Int16)(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.MessageChannelId).FirstOrDefault())))
                              .Concat(nomikiri) // ノミキリ数 = 40(アドレス指定はしない)
                              .Concat(nomikiripbs)
                              .Concat(wav) // WAVファイル名 = 20(アドレス指定はしない)
                              .Concat(BitConverter.GetBytes(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.RecordLength).FirstOrDefault()))
                              .Concat(BitConverter.GetBytes(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.ViewColor).FirstOrDefault()))
                              .Concat(new byte[] { (byte)(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.HoyaFlag).FirstOrDefault()) })
                              .Concat(new byte[] { (byte)(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.UseFlag).FirstOrDefault()) })
                              .Concat(new byte[] { (byte)(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.ExistFlag).FirstOrDefault()) })
                              .Concat(new byte[] { (byte)(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.Format).FirstOrDefault()) })
                              .Concat(padd)
                              .ToArray());

                        bw.Write(btm);
                    }
                    else
                    {
                        // The channel has no checked export entry, but its record is still
                        // written, with a generated file name in place of the stored one.
                        naiyou    = System.Text.Encoding.GetEncoding("Shift_JIS").GetBytes(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.MessageChannelName).FirstOrDefault());
                        nomikiri  = BytesCopy(naiyou, 40);
                        naiyou    = System.Text.Encoding.GetEncoding("Shift_JIS").GetBytes(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.MessageChannelNamePBS).FirstOrDefault());
                        nomikiripbs = BytesCopy(naiyou, 40);
                        // The generated name is "ch" plus the channel id padded to at least three
                        // digits plus ".bin": channel 7 gives "ch007.bin" and channel 1234 gives
                        // "ch1234.bin".
                        naiyou    = System.Text.Encoding.GetEncoding("Shift_JIS").GetBytes(string.Format("ch{0:D3}{1}", row.MessageChannelId, ".bin"));
                        wav       = BytesCopy(naiyou, 20);

                        // 16/06/29 PBS対応
                        btm = System.Linq.Enumerable.ToArray(
                              BitConverter.GetBytes((Int16)(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.MessageId).FirstOrDefault()))
                              .Concat(BitConverter.GetBytes((Int16)(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.MessageChannelId).FirstOrDefault())))
                              .Concat(nomikiri) // ノミキリ数 = 40(アドレス指定はしない)
                              .Concat(nomikiripbs)
                              .Concat(wav) // WAVファイル名 = 20(アドレス指定はしない)
                              .Concat(BitConverter.GetBytes(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.RecordLength).FirstOrDefault()))
                              .Concat(BitConverter.GetBytes(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.ViewColor).FirstOrDefault()))
                              .Concat(new byte[] { (byte)(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.HoyaFlag).FirstOrDefault()) })
                              .Concat(new byte[] { (byte)(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.UseFlag).FirstOrDefault()) })
                              .Concat(new byte[] { (byte)(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.ExistFlag).FirstOrDefault()) })
                              .Concat(new byte[] { (byte)(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.Format).FirstOrDefault()) })
                              .Concat(padd)
                              .ToArray());

                        // This writes the same record length as the other branches, so record
                        // positions do not depend on which branch ran.
                        bw.Write(btm);
                    }
                }
                else
                {
                    // With neither flag set, the stored WaveFile name is always written, as in the
                    // AllSelect branch.
                    naiyou    = System.Text.Encoding.GetEncoding("Shift_JIS").GetBytes(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.MessageChannelName).FirstOrDefault());
                    nomikiri  = BytesCopy(naiyou, 40);
                    naiyou    = System.Text.Encoding.GetEncoding("Shift_JIS").GetBytes(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.MessageChannelNamePBS).FirstOrDefault());
                    nomikiripbs = BytesCopy(naiyou, 40);
                    naiyou    = System.Text.Encoding.GetEncoding("Shift_JIS").GetBytes(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.WaveFile).FirstOrDefault());
                    wav       = BytesCopy(naiyou, 20);

                    // 16/06/29 PBS対応
                    btm = System.Linq.Enumerable.ToArray(
                          BitConverter.GetBytes((Int16)(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.MessageId).FirstOrDefault()))
                          .Concat(BitConverter.GetBytes((Int16)(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.MessageChannelId).FirstOrDefault())))
                          .Concat(nomikiri) // ノミキリ数 = 40(アドレス指定はしない)
                          .Concat(nomikiripbs)
                          .Concat(wav) // WAVファイル名 = 20(アドレス指定はしない)
                          .Concat(BitConverter.GetBytes(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.RecordLength).FirstOrDefault()))
                          .Concat(BitConverter.GetBytes(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.ViewColor).FirstOrDefault()))
                          .Concat(new byte[] { (byte)(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.HoyaFlag).FirstOrDefault()) })
                          .Concat(new byte[] { (byte)(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.UseFlag).FirstOrDefault()) })
                          .Concat(new byte[] { (byte)(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.ExistFlag).FirstOrDefault()) })
                          .Concat(new byte[] { (byte)(MesTbl.Where(x => x.MessageId == row.MessageId).Select(x => x.Format).FirstOrDefault()) })
                          .Concat(padd)
                          .ToArray());

                    // After this loop every positive-id row has been written once, before any file
                    // is copied.
                    bw.Write(btm);
                }
            }

            // Copying follows the export list alone and runs in every mode, including AllSelect;
            // unchecked entries are never copied.
            foreach (stExportMes m in ExportMes.Where(x => x.MesCheck))
            {
                // Channel numbers of zero or below are skipped, matching the loop above, which
                // skips message ids of zero or below.
                if (0 < m.MesCh)
                {
                    // A channel whose file is missing from the application data folder is skipped
                    // with no error, so the export can hold a record that names a file it does not
                    // contain.
                    if (System.IO.File.Exists(string.Format(@"{0}\{1}", path, cl.GetWaveFile(m.MesCh))))
                    {
                        // The file is copied to FileName\MESSAGE under the same name, and the
                        // final true argument overwrites any file already there, so running the
                        // export again replaces earlier copies.
                        Microsoft.VisualBasic.FileIO.FileSystem.CopyFile(string.Format(@"{0}\{1}", path, cl.GetWaveFile(m.MesCh)), string.Format(@"{0}\{1}\{2}", FileName, "MESSAGE", cl.GetWaveFile(m.MesCh)), true);
                    }
                }
            }
        }
    }
}
