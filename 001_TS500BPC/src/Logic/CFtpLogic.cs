using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using TS_500PC.Base;
using TS_500PC.Entities;
using TS_500PC.SoundLogic;

namespace TS_500PC
{
    /// <summary>
    /// 本体装置(TS-500B)とのFTPファイル転送
    /// 本体側: SETTEI / SCHEDULE / MESSAGE / LOG / SYUKEI フォルダ
    /// PC側  : 指定フォルダ(ProgramBase._FtpWorkPath 配下)の同名フォルダ
    /// </summary>
    public class CFtpLogic
    {
        /// <summary>
        /// FTPポート番号 (本体装置は標準の21番)
        /// </summary>
        internal static int FtpPort = 21;

        private string _User;
        private string _Password;
        private string _ErrorMessage = string.Empty;

        public CFtpLogic(string User, string Password)
        {
            _User = User;
            _Password = Password;
        }

        /// <summary>
        /// 緊急案内モード (緊急案内チャネル以外のメッセージは転送しない)
        /// </summary>
        public bool FtpEmerMode { get; set; }

        public string ErrorMessage
        {
            get { return _ErrorMessage; }
        }

        /// <summary>
        /// 本体フォルダのファイル一覧 (改行区切り)
        /// </summary>
        public bool FtpGetList(string Dir, ref string List)
        {
            try
            {
                List = string.Join("\r\n", GetList(Dir));
                return true;
            }
            catch (Exception ex)
            {
                return SetError(ex);
            }
        }

        /// <summary>
        /// メッセージ設定(ts500mes.bin)の取得
        /// </summary>
        public bool FtpDownloadMesSet(string FileName)
        {
            try
            {
                Download(FileName, ProgramBase.DIR_NAME_MESSAGE, ProgramBase.DEFAULT_FILE_NAME_MESSAGESET);
                return true;
            }
            catch (Exception ex)
            {
                return SetError(ex);
            }
        }

        /// <summary>
        /// 設定ファイルの取得
        /// </summary>
        /// <param name="FileName">保存フォルダ</param>
        /// <param name="MesCheck">取得するメッセージチャネル</param>
        /// <param name="InitSet">初期設定／回線設定(SETTEI)</param>
        /// <param name="ScheduleSet">スケジュール設定(SCHEDULE)</param>
        /// <param name="MesFile">メッセージファイル(MESSAGE)</param>
        public bool FtpSetDownload(string FileName, List<stExportMes> MesCheck, bool InitSet, bool ScheduleSet, bool MesFile)
        {
            try
            {
                if (InitSet)
                {
                    DownloadDir(FileName, ProgramBase.DIR_NAME_SETTING);
                }
                if (ScheduleSet)
                {
                    DownloadDir(FileName, ProgramBase.DIR_NAME_SCHEDULE);
                }
                if (MesFile)
                {
                    foreach (stExportMes Mes in MesCheck.Where(x => x.MesCheck && IsTarget(x.MesCh)))
                    {
                        Download(FileName, ProgramBase.DIR_NAME_MESSAGE, string.Format("ch{0:D3}.bin", Mes.MesCh));
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                return SetError(ex);
            }
        }

        /// <summary>
        /// 設定ファイルの送信
        /// </summary>
        /// <param name="FileName">送信するファイルのフォルダ</param>
        /// <param name="MesTbl">メッセージテーブル(チャネルのファイル名)</param>
        /// <param name="MesCheck">送信するメッセージチャネル</param>
        /// <param name="InitSet">初期設定／回線設定(SETTEI)</param>
        /// <param name="ScheduleSet">スケジュール設定(SCHEDULE)</param>
        /// <param name="MesFile">メッセージ設定とメッセージファイル(MESSAGE)</param>
        public bool FtpSetUpload(string FileName, List<T_MESSAGE> MesTbl, List<stExportMes> MesCheck, bool InitSet, bool ScheduleSet, bool MesFile)
        {
            try
            {
                if (InitSet)
                {
                    UploadDir(FileName, ProgramBase.DIR_NAME_SETTING);
                }
                if (ScheduleSet)
                {
                    UploadDir(FileName, ProgramBase.DIR_NAME_SCHEDULE);
                }
                if (MesFile)
                {
                    Upload(FileName, ProgramBase.DIR_NAME_MESSAGE, ProgramBase.DEFAULT_FILE_NAME_MESSAGESET);
                    foreach (stExportMes Mes in MesCheck.Where(x => x.MesCheck && IsTarget(x.MesCh)))
                    {
                        string WaveFile = MesTbl.Where(x => x.MessageChannelId == Mes.MesCh).Select(x => x.WaveFile).FirstOrDefault();
                        if (!string.IsNullOrEmpty(WaveFile) && File.Exists(LocalPath(FileName, ProgramBase.DIR_NAME_MESSAGE, WaveFile)))
                        {
                            Upload(FileName, ProgramBase.DIR_NAME_MESSAGE, WaveFile);
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                return SetError(ex);
            }
        }

        /// <summary>
        /// 統計情報(SYUKEI)の取得
        /// </summary>
        public bool FtpSyuDownload(string FileName)
        {
            try
            {
                DownloadDir(FileName, ProgramBase.DIR_NAME_SYUKEI);
                return true;
            }
            catch (Exception ex)
            {
                return SetError(ex);
            }
        }

        /// <summary>
        /// ログ(ts500log.bin)の取得
        /// </summary>
        public bool FtpLogDownload(string FileName)
        {
            try
            {
                Download(FileName, ProgramBase.DIR_NAME_LOG, ProgramBase.DEFAULT_FILE_NAME_LOG);
                return true;
            }
            catch (Exception ex)
            {
                return SetError(ex);
            }
        }

        #region 内部処理
        private bool IsTarget(int Channel)
        {
            return !FtpEmerMode || Channel == CDefines.EmerMessageChannelId;
        }

        private FtpWebRequest CreateRequest(string RemotePath, string Method)
        {
            FtpWebRequest Request = (FtpWebRequest)WebRequest.Create(string.Format("ftp://{0}:{1}/{2}", ProgramBase._stInitSelect.IpAdr, FtpPort, RemotePath));
            Request.Method = Method;
            Request.Credentials = new NetworkCredential(_User, _Password);
            Request.UseBinary = true;
            Request.UsePassive = true;
            Request.KeepAlive = false;
            return Request;
        }

        private List<string> GetList(string Dir)
        {
            List<string> Files = new List<string>();
            using (FtpWebResponse Response = (FtpWebResponse)CreateRequest(Dir + "/", WebRequestMethods.Ftp.ListDirectory).GetResponse())
            using (StreamReader Reader = new StreamReader(Response.GetResponseStream()))
            {
                string Line;
                while ((Line = Reader.ReadLine()) != null)
                {
                    if (Line.Length > 0)
                    {
                        Files.Add(Line.Substring(Line.LastIndexOf('/') + 1));
                    }
                }
            }
            return Files;
        }

        private string LocalPath(string FileName, string Dir, string File)
        {
            return string.Format(@"{0}\{1}\{2}", FileName, Dir, File);
        }

        private void Download(string FileName, string Dir, string File)
        {
            Directory.CreateDirectory(string.Format(@"{0}\{1}", FileName, Dir));
            using (FtpWebResponse Response = (FtpWebResponse)CreateRequest(Dir + "/" + File, WebRequestMethods.Ftp.DownloadFile).GetResponse())
            using (Stream Remote = Response.GetResponseStream())
            using (FileStream Local = new FileStream(LocalPath(FileName, Dir, File), FileMode.Create))
            {
                Remote.CopyTo(Local);
            }
        }

        private void DownloadDir(string FileName, string Dir)
        {
            foreach (string File in GetList(Dir))
            {
                Download(FileName, Dir, File);
            }
        }

        private void Upload(string FileName, string Dir, string File)
        {
            FtpWebRequest Request = CreateRequest(Dir + "/" + File, WebRequestMethods.Ftp.UploadFile);
            using (FileStream Local = new FileStream(LocalPath(FileName, Dir, File), FileMode.Open, FileAccess.Read))
            using (Stream Remote = Request.GetRequestStream())
            {
                Local.CopyTo(Remote);
            }
            Request.GetResponse().Close();
        }

        private void UploadDir(string FileName, string Dir)
        {
            foreach (string File in Directory.GetFiles(string.Format(@"{0}\{1}", FileName, Dir)))
            {
                Upload(FileName, Dir, Path.GetFileName(File));
            }
        }

        private bool SetError(Exception ex)
        {
            _ErrorMessage = ex.GetBaseException().Message;
            return false;
        }
        #endregion
    }
}
