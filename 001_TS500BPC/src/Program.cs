using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using TS_500PC.Base;
using TS_500PC.Database;
using TS_500PC.Entities;
using TS_500PC.Logic;
using TS_500PC.Share;

namespace TS_500PC
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        /// <param name="args">引数あり:常駐(MAG)からの起動</param>
        [STAThread]
        static void Main(string[] args)
        {
            bool MagStart = (args.Length > 0);
            TabForm next = TabForm.MAIN_MENU;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Common.Database.CSqLiteCommandConnectionHelper.Initialise();

            // データフォルダ
            Directory.CreateDirectory(ProgramBase._RegPath);
            Directory.CreateDirectory(ProgramBase._FtpWorkPath);
            Directory.CreateDirectory(ProgramBase._PcLogPath);

            // 初回起動: テンプレートのデータベースをコピーし、初期選択画面から始める
            if (!File.Exists(ProgramBase._DataBaseFilePath))
            {
                File.Copy(ProgramBase.MakeFullPath("ts-500.db"), ProgramBase._DataBaseFilePath);
                CSqLite clsSqLite = new CSqLite();
                if (!clsSqLite.SqlitePassSet())
                {
                    ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, ProgramBase.DEBUG_LEVEL0,
                        string.Format("設定の読み込みに失敗しました。({0})", clsSqLite.ErrorMessage));
                    MessageBox.Show("設定の読み込みに失敗しました。", ProgramBase.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                ProgramBase._stInitSelect.NewSet = true;
                next = TabForm.INITIAL_SELECT;
            }

            // 設定読込
            CSettingLogic cSetting = new CSettingLogic();
            CDbTable_Setting cDbSetting = new CDbTable_Setting();
            List<T_SETTING> lastData = new List<T_SETTING>();
            ProgramBase._stSequrity.init(ref ProgramBase._stSequrity);
            if (!cSetting.ReadSequrity(ref ProgramBase._stSequrity) ||
                !cSetting.ReadInitSelect(ref ProgramBase._stInitSelect) ||
                !cDbSetting.ReadSystemSetting(ref lastData, CDbTable_Setting.SECTION_BASE, CDbTable_Setting.KEYNAME_LASTDATA_USE) ||
                !cSetting.ReadSetting(ref ProgramBase._stSetting) ||
                !cSetting.ReadBSetting(ref ProgramBase._stBSetting) ||
                !cSetting.ReadAutoAccount(ref ProgramBase._stAutoAccount))
            {
                ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, ProgramBase.DEBUG_LEVEL0,
                    string.Format("設定の読み込みに失敗しました。({0}{1})", cSetting.ErrorMessage, cDbSetting.ErrorMessage));
                MessageBox.Show("設定の読み込みに失敗しました。", ProgramBase.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ProgramBase._stInitSelect.LastDataUse = ProgramBase.ToInt(lastData[0].KeyValue, 0);
            ProgramBase._stLocalData.LastAccessTime = DateTime.Now;

            // 初回起動のウィザード
            if (!RunWizard(next))
            {
                return;
            }

            ProgramBase._IpcCli = new CIpcClicent();

            Application.Run(new frmMainMenu(MagStart));
        }

        /// <summary>
        /// 初回起動・新規作成のウィザード (メインメニューの OpenNextForm が扱わない画面遷移)
        /// </summary>
        /// <param name="next">最初の画面</param>
        /// <returns>true:メインメニューへ false:終了</returns>
        internal static bool RunWizard(TabForm next)
        {
            int GroupId = 1;
            string GroupName = null;
            bool FromInitSet = false;

            while (next != TabForm.MAIN_MENU && next != TabForm.NONE)
            {
                frmWinProcBase Dialog;
                switch (next)
                {
                    case TabForm.INITIAL_SELECT:
                        Dialog = new frmInitialSelect(FromInitSet);
                        break;
                    case TabForm.INITIAL_SETTING:
                        Dialog = new frmInitialSetting();
                        FromInitSet = true;
                        break;
                    case TabForm.BOSAI_SETTING:
                        Dialog = new frmBosaiSetting();
                        break;
                    case TabForm.LINE_SETTING:
                        Dialog = new frmLineSetting();
                        break;
                    case TabForm.GROUP_SELECT:
                        Dialog = new frmGroupSelect();
                        break;
                    case TabForm.PATTERN_LIST:
                        Dialog = new frmPatternList { GroupId = GroupId, GroupName = GroupName };
                        break;
                    case TabForm.SCHEDULE_EDIT:
                        Dialog = new frmScheduleEdit { GroupId = GroupId, GroupName = GroupName };
                        break;
                    case TabForm.FILE:
                        Dialog = new frmFile();
                        break;
                    default:
                        // 終了
                        return false;
                }

                using (Dialog)
                {
                    // ×ボタンは終了確認
                    Dialog.NextForm = TabForm.EXIT;
                    Dialog.ShowDialog();
                    next = Dialog.NextForm;
                    if (Dialog is frmGroupSelect)
                    {
                        GroupId = ((frmGroupSelect)Dialog).SelectedGroupId;
                        GroupName = ((frmGroupSelect)Dialog).SelectedGroupName;
                    }
                }
            }

            return true;
        }
    }
}
