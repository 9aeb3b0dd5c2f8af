/*
 * Appends one comma-separated event record per call to the file TS500PC under
 * ProgramBase._PcLogPath, encoded as Shift_JIS. A named system mutex makes other processes writing
 * the same log wait their turn. WriteLog takes the mutex, builds the line with MakeLogLine,
 * creates the folder if needed and lets FileCyclic rotate the file, all before it appends, so a
 * record never goes into a file already at 1 MiB. If the mutex is not obtained within the wait
 * time, nothing is written and no error is raised.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace TS_500PC.Base
{
    public class CLogFile
    {
        /// <summary>
        /// Rotation threshold of 1048576 bytes (1 MiB); a file of this size or larger is rotated
        /// before the next append.
        /// </summary>
        private const int MAX_FILESIZE = 1048576;
        /// <summary>
        /// Highest backup number kept, so backups run from TS500PC.01 (newest) to TS500PC.10
        /// (oldest).
        /// </summary>
        private const int MAX_CYCLICNUMBER = 10;
        private const int MAX_WAITTIME_LOG = 2000;
        private const int MAX_WAITTIME_STATE = 4000;
        /// <summary>
        /// Mutex name shared by every process that writes this log; all of them must use the same
        /// string to exclude one another.
        /// </summary>
        private const String NUMBERDED_TICKET_NAME_LOG = "WriteFileLog";
        private const String NUMBERDED_TICKET_NAME_STATE = "WriteFileState";


        /// <summary>
        /// Recreated on each WriteLog call and closed in that call's finally block.
        /// </summary>
        private System.Threading.Mutex LogMutex;

        /// <summary>
        /// FileLog書き込み
        /// </summary>
        /// <param name="eventLog">イベントログ</param>
        public void WriteLog(stEventLog eventLog)
        {
            Int32 iWaitTime;
            String iStr = "";    // Mutexで使用する識別文字
            Boolean isOwned = false;

            iStr = NUMBERDED_TICKET_NAME_LOG;
            iWaitTime = MAX_WAITTIME_LOG;           // タイムアウト時間

            // クロスプロセスで制御するための部品
            LogMutex = new System.Threading.Mutex(false, iStr);

            try
            {
                // (1/3)Mutexを待つ
                if (LogMutex.WaitOne(iWaitTime, false))
                {
                    // Lets finally release only a mutex this call really holds, since ReleaseMutex
                    // on an unowned mutex throws.
                    isOwned = true;
                    lock (this)
                    {
                        String str = MakeLogLine(eventLog);

                        String FileFullPath = String.Format("{0}\\{1}", ProgramBase._PcLogPath, "TS500PC");
                        MakeParentDirectory(FileFullPath);
                        // Rotation must come before the append so that the new line starts the
                        // fresh file.
                        FileCyclic(FileFullPath);

                        File.AppendAllText(FileFullPath, str, Encoding.GetEncoding("Shift_JIS"));
                    }
                }
            }
            catch (System.Exception e)
            {
                // The rethrown Exception carries only the message; the original exception type and
                // stack trace are lost.
                throw new Exception(e.Message);
            }
            finally
            {
                // (3/3)Mutexを開放する
                if (isOwned)
                {
                    LogMutex.ReleaseMutex();
                }
                // Closed even when the wait timed out, because a new mutex handle is opened on
                // every call.
                LogMutex.Close();
            }
        }

        /// <summary>
        /// ログ1行分の文字列を作成する
        /// </summary>
        /// <param name="eventLog">イベントログ</param>
        /// <returns>ログ文字列("種類,ユーザ名,日時,ｺｰﾄﾞ_no1,ｺｰﾄﾞ_no2,ソース,メッセージ,注,コンピュータ")</returns>
        private String MakeLogLine(stEventLog eventLog)
        {
            StringBuilder Text = new StringBuilder();

            // ログ情報を作成
            Text.AppendFormat("{0},", ProgramBase.LogTypeConv((LogType)eventLog.Type));
            Text.AppendFormat("{0},", eventLog.UserName);
            Text.AppendFormat("{0:yyyy/MM/dd HH:mm:ss.fff},", eventLog.LogDateTime);
            // Codes print as eight upper-case hex digits, so 31 becomes 0x0000001F.
            Text.AppendFormat("0x{0:X8},", eventLog.Code);
            Text.AppendFormat("0x{0:X8},", eventLog.SubCode);
            Text.AppendFormat("{0},", eventLog.Source);
            Text.AppendFormat("{0},", eventLog.Message);
            Text.AppendFormat("{0},", eventLog.Notes);
            Text.AppendFormat("{0}\r\n", eventLog.HostName);

            return Text.ToString();
        }

        /// <summary>
        /// ログファイルのサイズを確認し循環させる
        /// </summary>
        /// <param name="FileFullPath"></param>
        private void FileCyclic(String FileFullPath)
        {
            FileInfo file = new FileInfo(FileFullPath);

            // ファイルが存在しないなら何もしない
            if (!file.Exists) {return;}

            // 指定したサイズ未満の時は何もしない
            if (file.Length < MAX_FILESIZE) {return;}

            // パスを取得
            String DirectoryPath = System.IO.Path.GetDirectoryName(FileFullPath);
            // 拡張子なしのファイル名を取得
            String FileNameWithOutExt = System.IO.Path.GetFileNameWithoutExtension(FileFullPath);

            // Counts down so each backup moves before its target slot is refilled. With .01 to .10
            // present, .10 is deleted, .09 moves to .10, and so on down to .01, which moves to
            // .02; then the live file becomes .01.
            for (Int32 i = MAX_CYCLICNUMBER; 0 <= i; i--)
            {
                // 世代の最大より大きいファイルを削除
                // 世代数を超えたファイルは削除
                if (i == MAX_CYCLICNUMBER)
                {
                    if (File.Exists(DirectoryPath + @"\" + FileNameWithOutExt + @"." + String.Format("{0:D2}", i)))
                    {
                        File.Delete(DirectoryPath + @"\" + FileNameWithOutExt + @"." + String.Format("{0:D2}", i));
                    }
                // 動作中のログファイルのバックアップを作成
                }
                else if (i == 0)
                {
                    // The live name TS500PC has no extension, so this rebuilt path is the file
                    // just measured.
                    File.Move(DirectoryPath + @"\" + FileNameWithOutExt, DirectoryPath + @"\" + FileNameWithOutExt + @"." + String.Format("{0:D2}", i + 1));
                // ログファイルを世代交代
                }
                else
                {
                    if (File.Exists(DirectoryPath + @"\" + FileNameWithOutExt + @"." + String.Format("{0:D2}", i)))
                    {
                        File.Move(DirectoryPath + @"\" + FileNameWithOutExt + @"." + String.Format("{0:D2}", i), DirectoryPath + @"\" + FileNameWithOutExt + @"." + String.Format("{0:D2}", i + 1));
                    }
                }
            }
        }

        /// <summary>
        /// ファイル出力フォルダがなければ生成する
        /// </summary>
        private void MakeParentDirectory(String path)
        {
            // GetParent of the file path is the log folder; CreateDirectory also makes any missing
            // parent folders.
            if (!System.IO.Directory.GetParent(path).Exists)
            {
                System.IO.Directory.CreateDirectory(System.IO.Directory.GetParent(path).FullName);
            }
        }
    }
}
