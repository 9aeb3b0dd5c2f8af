namespace TS_500PC.SoundLogic
{
    public static class CUtil
    {
        /// <summary>
        /// データ配置パス (%APPDATA%\FENTEBEX\TS-500BPC\...) の構成要素
        /// ProgramBase の CORPORAT_NAME / APP_NAME / SETTING_DIR / WORK_DIR と同じ値
        /// </summary>
        public static class DefDefines
        {
            public const string EmpFolder = Base.ProgramBase.CORPORAT_NAME;        // 会社フォルダ
            public const string ApplicationName = Base.ProgramBase.APP_NAME;       // アプリケーションフォルダ
            public const string Reg = Base.ProgramBase.SETTING_DIR;                // 設定ファイル配置フォルダ
            public const string Work = Base.ProgramBase.WORK_DIR;                  // 作業フォルダ
            public const string Work_TS_500 = "TS-500_TAK";                        // 装置との送受信用作業フォルダ
        }
    }
}
