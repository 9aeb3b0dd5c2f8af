using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;

using TS_500PC.Entities;
using TS_500PC.SoundLogic;
using TS_500PC.Logic;

namespace TS_500PC.Base
{
    public static class ProgramBase
    {
        #region 定数
        /// <summary>
        /// ｺｰﾎﾟﾚｰﾄ名
        /// </summary>
        public const string CORPORAT_NAME = "FENTEBEX";

        /// <summary>
        /// 外線応答装置名称
        /// </summary>
        public const string APP_MACHINE_NAME = "TS-500B";

        /// <summary>
        /// データベースバージョン
        /// </summary>
        public const string DATABASE_VERSION = "1.2.1.0";

        /// <summary>
        /// アプリケーション名称
        /// </summary>
        public const string APP_NAME = "TS-500BPC";

        /// <summary>
        /// アプリケーション名称
        /// </summary>
        public const string APP_NONE = "TS-500B";

        /// <summary>
        /// アプリケーションタイトル
        /// </summary>
        public const string APP_TITLE = "TS-500Bデータ入力ソフト";

        /// <summary>
        /// アプリケーション名 (MAG)
        /// </summary>
        public const string APP_NAME_MNG = "TS-500BPC-MAG.exe";

        /// <summary>
        /// アプリケーション名 (Sound)
        /// </summary>
        public const string APP_NAME_SOUND = "SoundApp.exe";

        /// <summary>
        /// しばらくお待ちください。
        /// </summary>
        public const string WAITING_MESSAGE = "しばらくお待ちください。";

        /// <summary>
        /// 再描画制御メッセージコード
        /// </summary>
        public const int WM_SETREDRAW = 0x000B;

        /// <summary>
        /// 外部ｼｽﾃﾑ記載
        /// </summary>
        public const string APP_EXT_NAME = "外部ｼｽﾃﾑ";

        /// <summary>
        /// SETTING機種間データ移行
        /// </summary>
        public const string APP_MACHINE_NAME_DIR = "TS-500_NORBERIA";

        /// <summary>
        /// SETTINGファイル配置パス
        /// </summary>
        public const string SETTING_DIR = @"Reg";

        /// <summary>
        /// 作業ファイル配置パス
        /// </summary>
        public const string WORK_DIR = @"Work";

        /// <summary>
        /// LOGファイル配置パス
        /// </summary>
        public const string LOG_DIR = @"Log";

        /// <summary>
        /// 一時ファイル配置パス
        /// </summary>
        public const string TEMP_DIR = @"Temp";

        /// <summary>
        /// 実行ファイル名
        /// </summary>
        public const string EXT_EXE = ".exe";

        /// <summary>
        /// ノーマル基本モード
        /// </summary>
        public const string MODE_NORMAL = "0";
        /// <summary>
        /// ノーマル外部音源モード
        /// </summary>
        public const string MODE_EXTSOUND = "1";
        /// <summary>
        /// F仕様基本モード
        /// </summary>
        public const string MODE_F_BASIC = "2";
        /// <summary>
        /// F仕様選択モード
        /// </summary>
        public const string MODE_F_SELECT = "3";
        /// <summary>
        /// B仕様標準モード
        /// </summary>
        public const string MODE_B_BASIC = "4";
        /// <summary>
        /// B仕様選択モード
        /// </summary>
        public const string MODE_B_SELECT = "5";

        /// <summary>
        /// ノーマル基本モード
        /// </summary>
        public const int MODE_INDDEX_NORMAL = 0;
        /// <summary>
        /// ノーマル外部音源モード
        /// </summary>
        public const int MODE_INDDEX_EXTSOUND = 1;
        /// <summary>
        /// F仕様基本モード
        /// </summary>
        public const int MODE_INDDEX_F_BASIC = 2;
        /// <summary>
        /// F仕様選択モード
        /// </summary>
        public const int MODE_INDDEX_F_SELECT = 3;
        /// <summary>
        /// B仕様標準モード
        /// </summary>
        public const int MODE_INDDEX_B_BASIC = 4;
        /// <summary>
        /// B仕様選択モード
        /// </summary>
        public const int MODE_INDDEX_B_SELECT = 5;

        /// <summary>
        /// ノーマル基本モード
        /// </summary>
        public const string MODE_NAME_NORMAL = "基本モード";
        /// <summary>
        /// ノーマル外部音源モード
        /// </summary>
        public const string MODE_NAME_EXTSOUND = "外部音源モード";
        /// <summary>
        /// F仕様基本モード
        /// </summary>
        public const string MODE_NAME_F_BASIC = "基本モード";
        /// <summary>
        /// F仕様選択モード
        /// </summary>
        public const string MODE_NAME_F_SELECT = "選択モード";
        /// <summary>
        /// B仕様標準モード
        /// </summary>
        public const string MODE_NAME_B_BASIC = "標準モード";
        /// <summary>
        /// B仕様選択モード
        /// </summary>
        public const string MODE_NAME_B_SELECT = "選択モード";

        /// <summary>
        /// 自動集計連携モード - 時報
        /// </summary>
        public const string AUTO_ACOOUNT_MODE_TIME = "0";

        /// <summary>
        /// 自動集計連携モード - 日報
        /// </summary>
        public const string AUTO_ACOOUNT_MODE_DAY = "1";

        /// <summary>
        /// 自動集計連携モード - 週報
        /// </summary>
        public const string AUTO_ACOOUNT_MODE_WEEK = "2";

        /// <summary>
        /// 災害録音消去タイマ - 未設定
        /// </summary>
        public const string BOUSAI_DELETE_TIMER_MODE_NONE = "0";

        /// <summary>
        /// 災害録音消去タイマ - 個別指定
        /// </summary>
        public const string BOUSAI_DELETE_TIMER_MODE_INDIVISUAL = "1";

        /// <summary>
        /// 災害録音消去タイマ - 一括指定
        /// </summary>
        public const string BOUSAI_DELETE_TIMER_MODE_BULK = "2";

        /// <summary>
        /// 選択信号使用 - 単数
        /// </summary>
        public const string SELECT_SIGNAL_SINGLE = "1";

        /// <summary>
        /// 選択信号使用 - 複数
        /// </summary>
        public const string SELECT_SIGNAL_DOUBLE = "2";

        /// <summary>
        /// 数値テキスト用 - true
        /// </summary>
        public const string TRUE_INT_STR = "1";

        /// <summary>
        /// 数値テキスト用 - false
        /// </summary>
        public const string FALSE_INT_STR = "0";

        public const string ENABLE_STR = "する";
        public const string DISABLE_STR = "しない";

        public const string STRING_TIME_30S = "30秒";
        public const string STRING_LINETYPE_NORMAL = "通常";
        public const string STRING_LINETYPE_ND = "ナンバーディスプレイ";
        public const string STRING_TIME_100MS = "100ms";
        public const string STRING_TIME_300MS = "300ms";
        public const string STRING_TIME_500MS = "500ms";
        public const string STRING_TIME_700MS = "700ms";
        public const string STRING_TIME_2_5S = "2.5秒";
        public const string STRING_TIME_3_0S = "3.0秒";
        public const string STRING_TIME_3_5S = "3.5秒";
        public const string STRING_TIME_4_0S = "4.0秒";
        public const string STRING_TIME_NON = "なし";
        public const string STRING_TIME_0S = "0秒";
        public const string STRING_TIME_1S = "1秒";
        public const string STRING_TIME_2S = "2秒";
        public const string STRING_TIME_3S = "3秒";
        public const string STRING_TIME_NO = "しない";
        public const string STRING_TIME_6MS = "6ms";
        public const string STRING_TIME_600MS = "600ms";
        public const string STRING_DETECT_1S = "1秒周期";
        public const string STRING_DETECT_PATTERN = "周期性";
        public const string STRING_COUNT_2 = "2回";
        public const string STRING_COUNT_4 = "4回";
        public const string STRING__COUNT_8 = "8回";
        public const string STRING_ECHO_CANCEL_FALSE = "無効";
        public const string STRING_ECHO_CANCEL_TRUE = "有効";
        public const string STRING_LEVEL_NORMAL = "標準";
        public const string STRING_LEVEL_MAX = "大";
        public const string STRING_LEVEL_BIGGEST = "最大";

        #region Log
        //ログ表示件数
        public const int LOG_DISP_COUNT = 1000;

        //ログ更新件数
        public const int LOG_PAGE_COUNT = 50;

        //ログ最大件数
        public const int LOG_MAX_COUNT = 50000;

        //ファームウェア定時処理要求デフォルト値
        public const int REGULAR_COMM_TIME = 30;

        //ファームウェア定時処理要求デフォルト値
        public const int DISPLAY_LOCK_TIMEOUT = 600;

        #endregion

        /// <summary>
        /// キーボード入力の検出 - KeyDown
        /// </summary>
        private const int WM_KEYDOWN = 0x0100;
        /// <summary>
        /// キーボード入力の検出 - KeyUp
        /// </summary>
        private const int WM_KEYUP = 0x0101;
        /// <summary>
        /// キーボード入力の検出 - SysKeyDown
        /// </summary>
        private const int WM_SYSKEYDOWN = 0x0104;
        /// <summary>
        /// キーボード入力の検出 - SysKeyUp
        /// </summary>
        private const int WM_SYSKEYUP = 0x0105;

        /// <summary>
        /// 実際のｲﾍﾞﾝﾄ定義 - LeftClick
        /// </summary>
        private const int MOUSEEVENTF_LEFTDOWN = 0x0002;

        /// <summary>
        /// 実際のｲﾍﾞﾝﾄ定義 - LeftClickRelease
        /// </summary>
        private const int MOUSEEVENTF_LEFTUP = 0x0004;

        /// <summary>
        /// マウス入力の検出 - MouseMoveｲﾍﾞﾝﾄ
        /// </summary>
        private const int WM_MOUSEMOVE = 0x0200;
        /// <summary>
        /// マウス入力の検出 - LButtonDownﾒｯｾｰｼﾞ
        /// </summary>
        private const int WM_LBUTTONDOWN = 0x0201;
        /// <summary>
        /// マウス入力の検出 - LButtonUpﾒｯｾｰｼﾞ
        /// </summary>
        private const int WM_LBUTTONUP = 0x0202;

        /// <summary>
        /// マウス入力の検出 - LButtonDblClkﾒｯｾｰｼﾞ
        /// </summary>
        private const int WM_LBUTTONDBLCLK = 515;
        /// <summary>
        /// マウス入力の検出 - RButtonDownﾒｯｾｰｼﾞ
        /// </summary>
        private const int WM_RBUTTONDOWN = 0x0204;

        /// <summary>
        /// マウス入力の検出 - RButtonUpﾒｯｾｰｼﾞ
        /// </summary>
        private const int WM_RBUTTONUP = 0x0205;
        /// <summary>
        /// マウス入力の検出 - RButtonDblClkﾒｯｾｰｼﾞ
        /// </summary>
        private const int WM_RBUTTONDBLCLK = 518;

        /// <summary>
        /// マウス入力の検出 - MButtonDownﾒｯｾｰｼﾞ
        /// </summary>
        private const int WM_MBUTTONDOWN = 0x0207;
        /// <summary>
        /// マウス入力の検出 - MButtonUpﾒｯｾｰｼﾞ
        /// </summary>
        private const int WM_MBUTTONUP = 0x0208;
        /// <summary>
        /// マウス入力の検出 - MButtonDblClkﾒｯｾｰｼﾞ
        /// </summary>
        private const int WM_MBUTTONDBLCLK = 521;
        /// <summary>
        /// マウス入力の検出 - MouseWheelﾒｯｾｰｼﾞ
        /// </summary>
        private const int WM_MOUSEWHEEL = 522;
        /// <summary>
        /// マウス入力の検出 - XButtonDownﾒｯｾｰｼﾞ
        /// </summary>
        private const int WM_XBUTTONDOWN = 523;
        /// <summary>
        /// マウス入力の検出 - XButtonUpﾒｯｾｰｼﾞ
        /// </summary>
        private const int WM_XBUTTONUP = 524;

        /// <summary>
        /// マウス入力の検出 - XButtonDblClkﾒｯｾｰｼﾞ
        /// </summary>
        private const int WM_XBUTTONDBLCLK = 525;
        /// <summary>
        /// マウス入力の検出 - MouseHWheelﾒｯｾｰｼﾞ
        /// </summary>
        private const int WM_MOUSEHWHEEL = 526;

        // 内線機能ﾌﾗｸﾞ(意味)
        /// <summary>
        /// 初期状態
        /// </summary>
        public const int SMEM_LINE_ST_INITIAL = 1;
        /// <summary>
        /// 回線状態検出状態
        /// </summary>
        public const int SMEM_LINE_ST_LINE_LV_DET = 2;
        /// <summary>
        /// 着信待受け状態
        /// </summary>
        public const int SMEM_LINE_ST_WATING_BELL = 3;
        /// <summary>
        /// 収集された通話料課金単位時間からの経過時間完管理（初回）
        /// </summary>
        public const int SMEM_LINE_ST_WATING_IR_CAR = 4;
        /// <summary>
        /// 収集された通話料課金単位時間からの経過時間完管理（初回以外）
        /// </summary>
        public const int SMEM_LINE_ST_WATING_IR = 5;
        /// <summary>
        /// 着信状態
        /// </summary>
        public const int SMEM_LINE_ST_INCOMING_BELL = 17;
        /// <summary>
        /// 受信ON待受け状態
        /// </summary>
        public const int SMEM_LINE_ST_WATING_ON_HOOK = 33;
        /// <summary>
        /// TK電送中状態
        /// </summary>
        public const int SMEM_LINE_ST_TK = 34;
        /// <summary>
        /// ナンバーディスプレイ受信中状態
        /// </summary>
        public const int SMEM_LINE_ST_GETTING_ND = 35;
        /// <summary>
        /// 回線異常検出中状態
        /// </summary>
        public const int SMEM_LINE_ST_LINELOSS = 49;
        /// <summary>
        /// データ通信中状態
        /// </summary>
        public const int SMEM_LINE_ST_UN_COMMUNICATE_SOC = 50;

        /// <summary>
        /// ﾚﾍﾞﾙ0 - (ﾃﾞﾊﾞｯｸﾞ)情報ﾛｸﾞ
        /// </summary>
        public const int DEBUG_LEVEL0 = 0;

        /// <summary>
        /// ﾚﾍﾞﾙ1 - (ﾃﾞﾊﾞｯｸﾞ)情報ﾛｸﾞ
        /// </summary>
        public const int DEBUG_LEVEL1 = 1;

        /// <summary>
        /// ﾚﾍﾞﾙ2 - (ﾃﾞﾊﾞｯｸﾞ)情報ﾛｸﾞ
        /// </summary>
        public const int DEBUG_LEVEL2 = 2;

        /// <summary>
        /// ﾚﾍﾞﾙ3 - (ﾃﾞﾊﾞｯｸﾞ)情報ﾛｸﾞ
        /// </summary>
        public const int DEBUG_LEVEL3 = 3;
        
        #region イベントﾛｸﾞ決め事

        //ｺｰﾄﾞ定義　上位1バイトにlogType(情報、復帰、注意、警告)、下位2バイトに画面番号をｾｯﾄ
        /// <summary>
        /// ｺｰﾄﾞ定義　情報ﾛｸﾞ
        /// </summary>
        public const int LOG_CODE_INFO = 0x00000001;

        /// <summary>
        /// ｺｰﾄﾞ定義　警告ﾛｸﾞ
        /// </summary>
        public const int LOG_CODE_WARNING = 0x00000100;

        /// <summary>
        /// ｺｰﾄﾞ定義　注意ﾛｸﾞ
        /// </summary>
        public const int LOG_CODE_CAUTION = 0x00001000;

        /// <summary>
        /// ｺｰﾄﾞ定義　通信性ﾛｸﾞ
        /// </summary>
        public const int LOG_CODE_NETWORK = 0x00010000;

        /// <summary>
        /// ｺｰﾄﾞ定義　操作性ﾛｸﾞ
        /// </summary>
        public const int LOG_CODE_OPERAT = 0x00100000;

        /// <summary>
        /// ｺｰﾄﾞ定義　デバッグﾛｸﾞ
        /// </summary>
        public const int LOG_CODE_DEBUG = 0x00100000;

        #endregion

        #region サーバとのリトライ制御定義
        /// <summary>
        /// コマンドリトライ - ソケット通信用接続リトライモード
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ACT_MODE = 10;

        /// <summary>
        /// コマンドリトライ - クライアント最大接続数エラー
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_CLIENT_OVER = 100;
        /// <summary>
        /// コマンドリトライ - クライアント最大接続数エラー
        /// (クローズ無し新規接続リトライ無し)
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_CLIENT_OVER_IMMED_CLOSE = 101;
        /// <summary>
        /// コマンドリトライ - ソケット状態異常を示すエラー (初期設定要求、通信端末設定応答待ち、回線数不正設定要求時、機種一覧要求)
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_SOCKET_OVER = 110;
        /// <summary>
        /// コマンドリトライ - ソケット状態異常を示すエラー (保守要求)
        /// (クローズ無し新規接続リトライ無し)
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_SOCKET_OVER_IMMED_CLOSE = 111;
        /// <summary>
        /// コマンドリトライ - ソケットクローズ応答異常 (初期設定書込み時、回線数不正設定書込み時、保守完了、内外線音声データ入替要求(DSP用SRAM時),ファーム書込みモード移行要求)
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_SOCKET_CLOSE = 112;
        /// <summary>
        /// コマンドリトライ - ソケットクローズ応答異常(ソケットｸﾛｰｽﾞ待ちタイマタイムアウト)
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_SOCKET_CLOSE_TIMEOUT = 113;
        /// <summary>
        /// コマンドリトライ - データ受信時のｼｰｹﾝｽｴﾗｰ(ﾌﾞﾛｯｸ番号(ｼﾘｱﾙ番号)が異常)
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_RECIEVE_COMMAND_SEQUENCE = 114;

        /// <summary>
        /// コマンドリトライ - 通話管理器ｺｰﾄﾞ異常
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_PRODUCT_ID = 200;
        /// <summary>
        /// コマンドリトライ - 受信ﾊﾟﾗﾒｰﾀのｻｲｽﾞ異常
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_RECEIVE_SIZE = 201;
        /// <summary>
        /// コマンドリトライ - 受信ﾊﾟﾗﾒｰﾀの内容異常
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_RECEIVE_CONT = 202;
        /// <summary>
        /// コマンドリトライ - 通話管理器のﾛｯｸ中
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_LOCK = 203;
        /// <summary>
        /// コマンドリトライ - 通話管理器の状態不正による拒否
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_LAN_OPE = 204;
        /// <summary>
        /// コマンドリトライ - 通話管理器の操作中
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_PRODUCT_OPE = 205;
        /// <summary>
        /// コマンドリトライ - 通話管理器の処理失敗
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_SYS = 206;
        /// <summary>
        /// コマンドリトライ - 通話管理器の電源OFF状態
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_POWER_OFF = 207;
        /// <summary>
        /// コマンドリトライ - 通話管理器の緊急案内実行中
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_EMER_LOCK = 208;
        /// <summary>
        /// コマンドリトライ - 通話管理器の緊急案内操作中
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_EMER_OPERAT = 209;
        /// <summary>
        /// コマンドリトライ - 通話管理器のデータ設定要求時のファイル受信を要求するメッセージ
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_DATA_SET_FILE_RECEIVE = 210;

        #region データ設定要求異常
        /// <summary>
        /// コマンドリトライ - 通話管理器のデータ設定要求異常(初期設定)
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_DATA_SET_SETTING = 211;
        /// <summary>
        /// コマンドリトライ - 通話管理器のデータ設定要求異常(スケジュール)
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_DATA_SET_SCHED = 212;
        /// <summary>
        /// コマンドリトライ - 通話管理器のデータ設定要求異常(メッセージDB)
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_DATA_SET_MES = 213;
        /// <summary>
        /// コマンドリトライ - 通話管理器のデータ設定要求異常(メッセージ音声ファイル：サムネイル以外 削除)
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_DATA_SET_MESSAGE_NONE_REM = 214;
        /// <summary>
        /// コマンドリトライ - 通話管理器のデータ設定要求異常(メッセージ音声ファイル：サムネイル以外 全件削除)
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_DATA_SET_MESSAGE_NONE_ALL = 215;
        /// <summary>
        /// コマンドリトライ - 通話管理器のデータ設定要求異常(初期設定:通話統計情報受領「要」への変更で不一致)
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_DATA_SET_MISMATCH_CALL_RESP_ON = 216;
        /// <summary>
        /// コマンドリトライ - 通話管理器のデータ設定要求異常(回線数不正：設置回線数0を設定)
        /// </summary>
        public const int SOC_PLATF_COM_LAN_NOM_DATA_SET_MISMATCH_CALL_RESP_OFF = 217;
        /// <summary>
        /// コマンドリトライ - 通話管理器の本体動作ﾓｰﾄﾞ変更動作中の拒否
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_MODE_CHANGE = 218;

        #endregion

        #region データ取得要求異常
        /// <summary>
        /// コマンドリトライ - 通話管理器データ取得要求異常
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_DATA_GET = 221;
        /// <summary>
        /// コマンドリトライ - 通話管理器データ取得要求異常(初期設定)
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_DATA_GET_SETTING = 222;
        /// <summary>
        /// コマンドリトライ - 通話管理器データ取得要求異常(スケジュール)
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_DATA_GET_SCHED = 223;
        /// <summary>
        /// コマンドリトライ - 通話管理器データ取得要求異常(メッセージ)
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_DATA_GET_MESSAGE = 224;
        /// <summary>
        /// コマンドリトライ - 通話管理器のデータ取得要求異常(通話統計情報収集要求(全回線))
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_DATA_GET_CALL_HIS_ALL = 225;
        /// <summary>
        /// コマンドリトライ - 通話管理器のデータ取得要求異常(通話統計情報収集要求(定時統計分))
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_DATA_GET_CALL_HIS_REGULAR = 226;
        /// <summary>
        /// コマンドリトライ - 通話管理器のデータ取得要求異常(通話統計情報収集要求(定時統計分): 回線不使用)
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_DATA_GET_CALL_HIS_EXT = 227;
        /// <summary>
        /// コマンドリトライ - 通話管理器のデータ取得要求異常(システムログ)
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_DATA_GET_SYS_LOG = 228;
        #endregion

        #region 時刻変更要求異常
        /// <summary>
        /// コマンドリトライ - 通話管理器ＮＴＰ要求異常
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_NTP = 230;
        #endregion

        /// <summary>
        /// コマンドリトライ - 設定変更失敗(正常時戻り値, 応答のみ制御の応答要)
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_FWD_CALL_RESP_OFF = 240;
        /// <summary>
        /// コマンドリトライ - 設定変更失敗(定時統計情報収集タイマ時間が不正(定時統計情報「要」時0以外の値を設定するか
        /// 定時統計情報「不要」時0を設定)
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_FWD_TIMER_OFF = 241;
        /// <summary>
        /// コマンドリトライ - 時刻取得失敗
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_TIME_GET = 250;
        /// <summary>
        /// コマンドリトライ - 切断失敗
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_DISC = 251;

        #region コマンド実行失敗要求異常
        /// <summary>
        /// コマンドリトライ - コマンド実行失敗
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_PRODUCT_SET = 260;
        /// <summary>
        /// コマンドリトライ - コマンド実行失敗(初期化要求失敗)
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_PRODUCT_SET_SCHED_INIT = 261;
        /// <summary>
        /// コマンドリトライ - コマンド実行失敗(退避要求失敗)
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_PRODUCT_SET_SCHED_PERIOD = 262;
        /// <summary>
        /// コマンドリトライ - コマンド実行失敗(メモリ無し時応答)
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_PRODUCT_SET_NO_TAPE = 263;
        #endregion

        #region 個別リトライ要求異常
        /// <summary>
        /// コマンドリトライ - 個別リトライ要求 - メッセージ番号未設定
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_MESSAGE_CH = 270;
        /// <summary>
        /// コマンドリトライ - 個別リトライ要求 - ｸﾞﾙｰﾌﾟ番号未設定
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_MESSAGE_CH_GROUP = 271;
        #endregion

        public const int SOC_PLATF_COM_LAN_ERR_LOCK_ON = 280;
        #endregion

        #region ｺﾏﾝﾄﾞへのﾃﾞｰﾀ数

        /// <summary>
        /// 電文の送信データ数の定義 - 基本パラメータ設定要求
        /// </summary>
        public const int DATA_COUNT_INIT_SET = 147;

        /// <summary>
        /// 電文の送信データ数の定義 - 個別パラメータ設定要求
        /// </summary>
        public const int DATA_COUNT_LINE_SET = 842;

        /// <summary>
        /// 電文の送信データ数の定義 - 基本パラメータ個別設定要求
        /// </summary>
        public const int DATA_COUNT_INIT_INITLINEPC_SET = 66;

        /// <summary>
        /// 電文の送信データ数の定義 - ガイドメッセージ指定管理設定要求
        /// </summary>
        public const int DATA_COUNT_GUIDE_MES = 10;

        /// <summary>
        /// 電文の送信データ数の定義 - メッセージ設定要求
        /// </summary>
        public const int DATA_COUNT_MES_SET = 1280;


        #endregion

        #region 設定ファイル

        /// <summary>
        /// ﾃﾞｨﾚｸﾄﾘ名 - 設定
        /// </summary>
        public const string DIR_NAME_SETTING = "SETTEI";

        /// <summary>
        /// ﾃﾞｨﾚｸﾄﾘ名 - ｽｹｼﾞｭｰﾙ
        /// </summary>
        public const string DIR_NAME_SCHEDULE = "SCHEDULE";

        /// <summary>
        /// ﾃﾞｨﾚｸﾄﾘ名 - ﾒｯｾｰｼﾞ
        /// </summary>
        public const string DIR_NAME_MESSAGE = "MESSAGE";

        /// <summary>
        /// ﾃﾞｨﾚｸﾄﾘ名 - ﾛｸﾞ
        /// </summary>
        public const string DIR_NAME_LOG = "LOG";

        /// <summary>
        /// ﾃﾞｨﾚｸﾄﾘ名 - 統計情報
        /// </summary>
        public const string DIR_NAME_SYUKEI = "SYUKEI";

        /// <summary>
        /// ﾃﾞｨﾚｸﾄﾘ名 - ﾌｧｰﾑｳｪｱ
        /// </summary>
        public const string DIR_NAME_FIRMWARE = "FIRMWARE";

        /// <summary>
        /// ファイル終了マーク
        /// </summary>
        public const string EXPORT_FILE_EOF = "EOF";

        /// <summary>
        /// ダミー文字列
        /// </summary>
        public const string DUMMY_STRING = "*";

        /// <summary>
        /// システム設定ファイル(.bin)
        /// </summary>
        public const string DEFAULT_EXT_EXPORT_FILE = ".bin";

        /// <summary>
        /// システム設定ファイルフィルタ
        /// </summary>
        public const string DEFAULT_EXPORT_FILTER = "システム設定ファイル (*.bin)|*.bin";

        /// <summary>
        /// 読込用ログファイルフィルタ
        /// </summary>
        public const string DEFAULT_LOG_READ_FILTER = "ログファイル (*.bin)|*.bin";

        /// <summary>
        /// 書込用ログファイルフィルタ
        /// </summary>
        public const string DEFAULT_LOG_WRITE_FILTER = "ログファイル (*.log)|*.log";

        /// <summary>
        /// defaultファイル名 - 初期設定 名称(回線数不正機)
        /// </summary>
        public const string DEFAULT_FILE_NAME_INITSET = "ts500set.bin";

        /// <summary>
        /// defaultファイル名 - 回線設定
        /// </summary>
        public const string DEFAULT_FILE_NAME_LINESET = "ts500lin.bin";

        /// <summary>
        /// defaultファイル名 - 業務案内+緊急案内設定
        /// </summary>
        public const string DEFAULT_FILE_NAME_OPEMESSAGESET = "ts500opm.bin";

        /// <summary>
        /// defaultファイル名 - サウンド情報設定
        /// </summary>
        public const string DEFAULT_FILE_NAME_MESSAGESET = "ts500mes.bin";

        /// <summary>
        /// defaultファイル名 - スケジュール設定
        /// </summary>
        public const string DEFAULT_FILE_NAME_SHEDULESET = "ts500sch";

        /// <summary>
        /// defaultファイル名 - パターン設定
        /// </summary>
        public const string DEFAULT_FILE_NAME_PATTERNSET = "ts500pat";

        /// <summary>
        /// defaultファイル名 - 番号設定
        /// </summary>
        public const string DEFAULT_FILE_NAME_HIDESET = "ts500hid.bin";

        /// <summary>
        /// defaultファイル名 - 統計情報
        /// </summary>
        public const string DEFAULT_FILE_NAME_DOWNLOAD = "ts500syu.bin";

        /// <summary>
        /// defaultファイル名 - ログ
        /// </summary>
        public const string DEFAULT_FILE_NAME_LOG = "ts500log.bin";

        /// <summary>
        /// defaultログファイル名
        /// </summary>
        public const string DEFAULT_OUT_FILE_NAME_LOG = "ts500log.log";

        /// <summary>
        /// defaultファイル名 - ダウンロード
        /// </summary>
        public const string DEFAULT_DIR_NAME_DOWNLOAD = "";

        /// <summary>
        /// defaultファイル名 - 初期設定 名称(回線数不可機)
        /// </summary>
        public const string DEFAULT_FILE_NAME_INITSETPC = "ts500setpc.bin";

        /// <summary>
        /// defaultファイル名 - 日パターン設定
        /// </summary>
        public const string DEFAULT_FILE_NAME_DAYPATTERNSET = "ts500dpa.bin";

        /// <summary>
        /// defaultファイル名 - 祝日設定
        /// </summary>
        public const string DEFAULT_FILE_NAME_HOLODAYSET = "ts500hda.bin";

        /// <summary>
        /// defaultファイル名 - 年間スケジュール
        /// </summary>
        public const string DEFAULT_FILE_NAME_YEARSET = "ts500ysh.bin";

        /// <summary>
        /// defaultファイル名 - 初期設定 名称(回線数不正機)
        /// </summary>
        public const string DEFAULT_NAME_INITSET = "init";

        /// <summary>
        /// defaultファイル名 - 業務案内+緊急案内設定
        /// </summary>
        public const string DEFAULT_NAME_OPEMESSAGESET = "opme";

        /// <summary>
        /// defaultファイル名 - 回線設定
        /// </summary>
        public const string DEFAULT_NAME_LINESET = "line";

        /// <summary>
        /// defaultファイル名 - メッセージ設定
        /// </summary>
        public const string DEFAULT_NAME_MESSAGESET = "mess";

        /// <summary>
        /// defaultファイル名 - スケジュール設定
        /// </summary>
        public const string DEFAULT_NAME_SCHDULESET = "sche";

        /// <summary>
        /// defaultファイル名 - パターン設定
        /// </summary>
        public const string DEFAULT_NAME_PATTERNSET = "patt";

        /// <summary>
        /// defaultファイル名 - 番号設定
        /// </summary>
        public const string DEFAULT_NAME_HIDESET = "hide";

        /// <summary>
        /// defaultファイル名 - 統計情報
        /// </summary>
        public const string DEFAULT_NAME_STATISTIC = "syu ";

        /// <summary>
        /// defaultファイル名 - ログ
        /// </summary>
        public const string DEFAULT_NAME_LOG = "log ";

        /// <summary>
        /// defaultファイル名 - 日パターン設定
        /// </summary>
        public const string DEFAULT_NAME_DAYPATTERNSET = "dpat";

        /// <summary>
        /// defaultファイル名 - 祝日設定
        /// </summary>
        public const string DEFAULT_NAME__HOLODAYSET = "hday";

        /// <summary>
        /// defaultファイル名 - 年間スケジュール
        /// </summary>
        public const string DEFAULT_NAME_YEARSET = "ysch";

        #endregion

        #region 文字コード

        /// <summary>
        /// 文字コード - Shift_JIS
        /// </summary>
        public const string ENCODING_SHIFT_JIS = "Shift_JIS";

        /// <summary>
        /// 文字コード - UTF-8
        /// </summary>
        public const string ENCODING_UTF8 = "utf-8";

        #endregion

        /// <summary>
        /// 祝日設定 - カレンダー上で設定できる文字数
        /// </summary>
        public const int HOLIDAY_NAME_MAX_LENGTH = 10;

        /// <summary>
        /// パターン設定 - カレンダー上で設定できる文字数
        /// </summary>
        public const int PATTERN_NAME_MAX_LENGTH = 10;
        #region 互換切替アプリケーション

        /// <summary>
        /// アプリケーション名 メッセージ編集
        /// </summary>
        public const string APP_MESSAGE_EDIT = "SoundApp.exe";

        /// <summary>
        /// アプリケーション名 TS500PC
        /// </summary>
        public const string APP_TS500PC = "TS-500BPC.exe";
        
        /// <summary>
        /// アプリケーション名 TS500PC-MAG
        /// </summary>
        public const string APP_TS500PCMAG = "TS-500BPC-MAG.exe";
        
        #region 日本語文字列

        /// <summary>
        /// アプリケーション名 メッセージ編集
        /// </summary>
        public const string APP_MESSAGE_EDIT_NAME = "メッセージ編集";

        /// <summary>
        /// 当該ファイルが見つからなかったときのエラーメッセージ
        /// </summary>
        public const string APP_NOT_EXISTS = "{0}が見つかりませんでした。\nインストールされていないか、削除された可能性があります。";

        /// <summary>
        /// 当該ファイルの実行に失敗したときのエラーメッセージ
        /// </summary>
        public const string APP_EXE_ERROR = "{0}の実行に失敗しました。\n実行権限がないか、ファイルが壊れている可能性があります。";
        #endregion
        #endregion

        #region 互換切替アプリケーション戻り値

        /// <summary>
        /// end ボタンによる終了
        /// </summary>
        public const int APP_EXIT_CODE_CLOSE = 0;
        /// <summary>
        /// return ボタンによる終了
        /// </summary>
        public const int APP_EXIT_CODE_RETURN = 1;
        /// <summary>
        /// next ボタンによる終了
        /// </summary>
        public const int APP_EXIT_CODE_NEXT = 2;
        /// <summary>
        /// timout ボタンによる終了
        /// </summary>
        public const int APP_EXIT_CODE_TIMEOUT = 3;

        #endregion

        #region デフォルト初期値

        /// <summary>
        /// デフォルト値 - 機種名
        /// </summary>
        public const string DEFAULT_INIT_MACHINENAME = "TS-500B";

        /// <summary>
        /// デフォルト値 - データ名称
        /// </summary>
        public const string DEFAULT_INIT_DATANAME = "";

        /// <summary>
        /// デフォルト値 - モード
        /// </summary>
        public const string DEFAULT_INIT_MODE = "4";

        /// <summary>
        /// デフォルト値 - 前回データ使用
        /// </summary>
        public const string DEFAULT_INIT_LASTDATAUSE = "1";

        /// <summary>
        /// デフォルト値 - 使用グループ
        /// </summary>
        public const string DEFAULT_INIT_GROUP = "0";

        /// <summary>
        /// デフォルト値 - タイマ設定
        /// </summary>
        public const string DEFAULT_INIT_TIMER = "0";

        /// <summary>
        /// デフォルト値 - メッセージ繰返
        /// </summary>
        public const string DEFAULT_INIT_MESSAGEREPEAT = "0";

        /// <summary>
        /// デフォルト値 - メッセージ保存日数
        /// </summary>
        public const string DEFAULT_INIT_MESSAGETIME = "1";

        /// <summary>
        /// デフォルト値 - 録音保留時間
        /// </summary>
        public const string DEFAULT_INIT_RESERVATIONTIME = "30";

        /// <summary>
        /// デフォルト値 - 無言検出
        /// </summary>
        public const string DEFAULT_INIT_DISCONNECTCHECK = "0";

        /// <summary>
        /// デフォルト値 - 休日前メッセージ
        /// </summary>
        public const string DEFAULT_INIT_PREMESSAGE = "0";

        /// <summary>
        /// デフォルト値 - 振替休日使用
        /// </summary>
        public const string DEFAULT_INIT_HOLIDAYINLIEU = "1";

        /// <summary>
        /// デフォルト値 - IPアドレス取得
        /// </summary>
        public const string DEFAULT_INIT_IPADR = "0.0.0.0";

        /// <summary>
        /// デフォルト値 - IPアドレス
        /// </summary>
        public const string DEFAULT_INIT_IPADDRESS = "192.168.0.100";

        /// <summary>
        /// デフォルト値 - サブネットマスク
        /// </summary>
        public const string DEFAULT_INIT_SUBMASK = "255.255.255.0";

        /// <summary>
        /// デフォルト値 - デフォルトゲートウェイ
        /// </summary>
        public const string DEFAULT_INIT_DEFAULTGATEWAY = "0.0.0.0";

        /// <summary>
        /// デフォルト値 - 制御ポート
        /// </summary>
        public const string DEFAULT_INIT_CONTROLPORT = "55100";

        /// <summary>
        /// デフォルト値 - データポート
        /// </summary>
        public const string DEFAULT_INIT_DATAPORT = "55101";

        /// <summary>
        /// デフォルト値 - 時報集計
        /// </summary>
        public const string DEFAULT_INIT_TIMEACCOUNT = "0";

        /// <summary>
        /// デフォルト値 - 日報集計
        /// </summary>
        public const string DEFAULT_INIT_DAYACCOUNT = "1";

        /// <summary>
        /// デフォルト値 - 週報集計
        /// </summary>
        public const string DEFAULT_INIT_WEEKACCOUNT = "1";

        /// <summary>
        /// デフォルト値 - 月報集計
        /// </summary>
        public const string DEFAULT_INIT_MONTHACCOUNT = "1";

        /// <summary>
        /// デフォルト値 - ファイル上書き
        /// </summary>
        public const string DEFAULT_INIT_OVERWRITE = "1";

        /// <summary>
        /// デフォルト値 - 補正方法
        /// </summary>
        public const string DEFAULT_INIT_CORRECTWAY = "0";

        /// <summary>
        /// デフォルト値 - 作成時刻
        /// </summary>
        public const string DEFAULT_INIT_MAKETIME = "0";

        /// <summary>
        /// デフォルト値 - ntpサーバIPアドレス
        /// </summary>
        public const string DEFAULT_INIT_NTPIPADDRESS = "";

        /// <summary>
        /// デフォルト値 - 時刻校正定時刻-時
        /// </summary>
        public const string DEFAULT_INIT_NTPHOUR = "0";

        /// <summary>
        /// デフォルト値 - 時刻校正定時刻-分
        /// </summary>
        public const string DEFAULT_INIT_NTPMINITE = "30";

        /// <summary>
        /// デフォルト値 - SNMP TRAP ON/OFF
        /// </summary>
        public const string DEFAULT_INIT_SNMPTRAP = "0";

        /// <summary>
        /// デフォルト値 - TRAPサーバアドレス1
        /// </summary>
        public const string DEFAULT_INIT_TRAPIPADDRESS1 = "";

        /// <summary>
        /// デフォルト値 - TRAPサーバアドレス2
        /// </summary>
        public const string DEFAULT_INIT_TRAPIPADDRESS2 = "";

        /// <summary>
        /// デフォルト値 - TRAPポート
        /// </summary>
        public const string DEFAULT_INIT_TRAPPORT = "162";

        /// <summary>
        /// デフォルト値 - ポーリングポート
        /// </summary>
        public const string DEFAULT_INIT_POLLINGPORT = "161";

        /// <summary>
        /// デフォルト値 - コミュニティ名
        /// </summary>
        public const string DEFAULT_INIT_COMMUNITY = "public";

        
        /// <summary>
        /// デフォルト値 - メッセージ保存日数
        /// </summary>
        public const int DEFAULT_INIT_MESSAGETIME_INT = 1;

        /// <summary>
        /// デフォルト値 - 制御ポート
        /// </summary>
        public const int DEFAULT_INIT_INT_CONTROLPORT = 55100;

        /// <summary>
        /// デフォルト値 - データポート
        /// </summary>
        public const int DEFAULT_INIT_DATAPORT_INT = 55101;

        /// <summary>
        /// デフォルト値 - TRAPポート
        /// </summary>
        public const int DEFAULT_INIT_TRAPPORT_INT = 162;

        /// <summary>
        /// デフォルト値 - ポーリングポート
        /// </summary>
        public const int DEFAULT_INIT_POLLINGPORT_INT = 161;

        /// <summary>
        /// デフォルト値 - 災害録音案内時間
        /// </summary>
        public const int DEFAULT_INIT_BOUSAI_GUIDE_TIME = 300;

        /// <summary>
        /// デフォルト値 - 選択機能案内
        /// </summary>
        public const int DEFAULT_INIT_SELECT_GUIDE_USE = 1;

        /// <summary>
        /// デフォルト値 - 緊急報知
        /// </summary>
        public const int DEFAULT_INIT_SELECT_ALARM_USE = 0;

        /// <summary>
        /// デフォルト値 - 操作案内
        /// </summary>
        public const int DEFAULT_INIT_OPERATION_GUIDE_USE = 0;

        /// <summary>
        /// デフォルト値 - 倍速機能
        /// </summary>
        public const int DEFAULT_INIT_FASTPLAYBACK_USE = 0;

        /// <summary>
        /// デフォルト値 - 災害録音不受付時優先
        /// </summary>
        public const int DEFAULT_INIT_BOUSAI_REC_PRIORITY = 1;

        /// <summary>
        /// デフォルト値 - 受付方法
        /// </summary>
        public const int DEFAULT_INIT_BOUSAI_REC_METHOD = 0;

        /// <summary>
        /// デフォルト値 - タイムスタンプ
        /// </summary>
        public const int DEFAULT_INIT_TIMESTAMP_USE = 0;

        /// <summary>
        /// デフォルト値 - ポーズ時間短
        /// </summary>
        public const int DEFAULT_INIT_PAUSETIME_USE = 10;

        /// <summary>
        /// デフォルト値 - 選択信号桁数
        /// </summary>
        public const int DEFAULT_INIT_SELECT_SIGNAL_DIGITS = 1;

        /// <summary>
        /// デフォルト値 - 録音回数
        /// </summary>
        public const int DEFAULT_INIT_RECCOUNT = 6;

        /// <summary>
        /// デフォルト値 - 録音開始時間
        /// </summary>
        public const int DEFAULT_INIT_RECSTART = 0;

        /// <summary>
        /// デフォルト値 - 操作不可時間(開始時間)
        /// </summary>
        public const int DEFAULT_INIT_SELECT_DISABLE_START_TIME = 0;

        /// <summary>
        /// デフォルト値 - 操作不可時間(終了時間)
        /// </summary>
        public const int DEFAULT_INIT_SELECT_DISABLE_END_TIME = 0;

        /// <summary>
        /// デフォルト値 - 緊急案内時全件削除
        /// </summary>
        public const int DEFAULT_INIT_EMERGENCY_ALL_ADELETE = 0;

        /// <summary>
        /// デフォルト値 - 消去タイマ
        /// </summary>
        public const int DEFAULT_INIT_DELETE_TIMER = 1;

        /// <summary>
        /// デフォルト値 - 災害録音消去タイマ - 個別指定
        /// </summary>
        public const int DEFAULT_INIT_INDIVISUAL_DELETE = 1;

        /// <summary>
        /// デフォルト値 - 災害録音消去タイマ - 個別指定 一括時刻・分
        /// </summary>
        public const int DEFAULT_INIT_BULK_DELETE_HOUR1 = 255;

        /// <summary>
        /// デフォルト値 - 災害録音消去タイマ - 個別指定 一括時刻・分
        /// </summary>
        public const int DEFAULT_INIT_BULK_DELETE_MIN1 = 255;

        /// <summary>
        /// デフォルト値 - 災害録音消去タイマ - 個別指定 一括時刻・分
        /// </summary>
        public const int DEFAULT_INIT_BULK_DELETE_HOUR2 = 255;

        /// <summary>
        /// デフォルト値 - 災害録音消去タイマ - 個別指定 一括時刻・分
        /// </summary>
        public const int DEFAULT_INIT_BULK_DELETE_MIN2 = 255;

        /// <summary>
        /// デフォルト値 - 災害録音消去タイマ - 個別指定 一括時刻・分
        /// </summary>
        public const int DEFAULT_INIT_BULK_DELETE_HOUR3 = 255;

        /// <summary>
        /// デフォルト値 - 災害録音消去タイマ - 個別指定 一括時刻・分
        /// </summary>
        public const int DEFAULT_INIT_BULK_DELETE_MIN3 = 255;

        /// <summary>
        /// デフォルト値 - サウンドメッセージ末端通知
        /// </summary>
        public const int DEFAULT_INIT_END_MESSAGE_USE = 0;

        //「前のメッセージキーガイドメッセージ」：#1
        /// <summary>
        /// デフォルト値  - 前のメッセージ
        /// </summary>
        public const string DEFAULT_INIT_PREVIOUS = "#1";
        //「繰り返しキーガイドメッセージ(メッセージ)」：#2
        /// <summary>
        /// デフォルト値  - 繰り返し
        /// </summary>
        public const string DEFAULT_INIT_REPEAT = "#2";
        //「次のメッセージキーガイドメッセージ」：#3
        /// <summary>
        /// デフォルト値  - 次のメッセージ
        /// </summary>
        public const string DEFAULT_INIT_NEXT = "#3";
        //「先頭に戻るキーガイドメッセージ」：#0
        /// <summary>
        /// デフォルト値  - 先頭に戻る
        /// </summary>
        public const string DEFAULT_INIT_TOP = "#0";
        //「速くキーガイドメッセージ」：#9
        /// <summary>
        /// デフォルト値  - 速く
        /// </summary>
        public const string DEFAULT_INIT_FAST = "#9";
        //「遅くキーガイドメッセージ」：#7
        /// <summary>
        /// デフォルト値  - 遅く
        /// </summary>
        public const string DEFAULT_INIT_LATE = "#7";
        //「通常キーガイドメッセージ」：#8
        /// <summary>
        /// デフォルト値  - 通常
        /// </summary>
        public const string DEFAULT_INIT_NORMAL = "#8";


        /// <summary>
        /// デフォルト値  - 災害録音案内
        /// </summary>
        public const string DEFAULT_INIT_BOSAIGUIDE = "*1";

        //「通常時用音声ガイダンス（実行ファイル内固定）」：*0
        /// <summary>
        /// デフォルト値  -通常
        /// </summary>
        public const string DEFAULT_INIT_NORMALGUIDE = "*0";

        /// <summary>
        /// デフォルト値  - 操作案内 音量
        /// </summary>
        public const string DEFAULT_INIT_VOLUME = "100";

        /// <summary>
        /// デフォルト値  - 操作案内 再生速度
        /// </summary>
        public const string DEFAULT_INIT_SPEED = "100";

        /// <summary>
        /// デフォルト値  - 操作案内 声の高さ
        /// </summary>
        public const string DEFAULT_INIT_PITCH = "100";

        /// <summary>
        /// デフォルト値  - 操作案内 ポーズ(短)
        /// </summary>
        public const string DEFAULT_INIT_POUSESHORT = "300";

        /// <summary>
        /// デフォルト値  - 操作案内 ポーズ(中)
        /// </summary>
        public const string DEFAULT_INIT_POUSEMIDDLE = "800";

        /// <summary>
        /// デフォルト値  - 操作案内 ポーズ(長)
        /// </summary>
        public const string DEFAULT_INIT_POUSELONG = "1000";

        /// <summary>
        /// デフォルト値 - ｾｷｭﾘﾃｨ使用
        /// </summary>
        public const string DEFAULT_INIT_PASSWORDUSE = "0";

        /// <summary>
        /// デフォルト値 - ﾊﾟｽﾜｰﾄﾞ
        /// </summary>
        public const string DEFAULT_INIT_PASSWORD = "";

        /// <summary>
        /// デフォルト値 - ﾊﾟｽﾜｰﾄﾞ確認
        /// </summary>
        public const string DEFAULT_INIT_PASSWORDCHECK = "";

        /// <summary>
        /// デフォルト値 - 自動ﾛｸﾞｵﾌ
        /// </summary>
        public const string DEFAULT_INIT_LOGOFFTIME = "0";

        /// <summary>
        /// デフォルト値 - 日数制限
        /// </summary>
        public const string DEFAULT_INIT_PASSWORDLIMIT = "0";

        /// <summary>
        /// デフォルト値 - 使用期間
        /// </summary>
        public const string DEFAULT_INIT_PASSWORDPERIOD = "30";

        /// <summary>
        /// デフォルト値 - 使用
        /// </summary>
        public const string DEFAULT_INIT_USE = "0";

        /// <summary>
        /// デフォルト値 - 開始時刻
        /// </summary>
        public const string DEFAULT_INIT_STARTIME = "";

        /// <summary>
        /// デフォルト値 - 終了時刻
        /// </summary>
        public const string DEFAULT_INIT_ENDTIME = "";

        /// <summary>
        /// デフォルト値 - 音源設定
        /// </summary>
        public const string DEFAULT_INIT_AUTH1 = "0";

        /// <summary>
        /// デフォルト値 - 回線設定
        /// </summary>
        public const string DEFAULT_INIT_AUTH2 = "0";

        /// <summary>
        /// デフォルト値 - 共通設定
        /// </summary>
        public const string DEFAULT_INIT_AUTH3 = "0";

        /// <summary>
        /// デフォルト値 - スケジュール
        /// </summary>
        public const string DEFAULT_INIT_AUTH4 = "0";

        /// <summary>
        /// デフォルト値 - 手動動作
        /// </summary>
        public const string DEFAULT_INIT_AUTH5 = "0";

        /// <summary>
        /// デフォルト値 - 再生
        /// </summary>
        public const string DEFAULT_INIT_AUTH6 = "0";

        /// <summary>
        /// デフォルト値 - ログ
        /// </summary>
        public const string DEFAULT_INIT_AUTH7 = "0";

        /// <summary>
        /// デフォルト値 - サーバ通信
        /// </summary>
        public const string DEFAULT_INIT_AUTH8 = "0";

        /// <summary>
        /// デフォルト値 - セキュリティ
        /// </summary>
        public const string DEFAULT_INIT_AUTH9 = "0";

        /// <summary>
        /// デフォルト値 - 権限10
        /// </summary>
        public const string DEFAULT_INIT_AUTH10 = "0";

        /// <summary>
        /// デフォルト値 - 権限11
        /// </summary>
        public const string DEFAULT_INIT_AUTH11 = "0";

        /// <summary>
        /// デフォルト値 - 権限12
        /// </summary>
        public const string DEFAULT_INIT_AUTH12 = "0";

        /// <summary>
        /// デフォルト値 - 権限13
        /// </summary>
        public const string DEFAULT_INIT_AUTH13 = "0";

        /// <summary>
        /// デフォルト値 - 権限14
        /// </summary>
        public const string DEFAULT_INIT_AUTH14 = "0";

        /// <summary>
        /// デフォルト値 - 権限15
        /// </summary>
        public const string DEFAULT_INIT_AUTH15 = "0";

        #region 音源設定 - パターン設定

        /// <summary>
        /// デフォルト値 - 音源設定 - パターン1
        /// </summary>
        public const string DEFAULT_INIT_PATTERNNAMETEMPLATE1 = "平日";

        /// <summary>
        /// デフォルト値 - 音源設定 - パターン2
        /// </summary>
        public const string DEFAULT_INIT_PATTERNNAMETEMPLATE2 = "休日";

        /// <summary>
        /// デフォルト値 - 音源設定 - パターン3
        /// </summary>
        public const string DEFAULT_INIT_PATTERNNAMETEMPLATE3 = "祝日";

        /// <summary>
        /// デフォルト値 - 音源設定 - パターン4
        /// </summary>
        public const string DEFAULT_INIT_PATTERNNAMETEMPLATE4 = "土日祝日";

        /// <summary>
        /// デフォルト値 - 音源設定 - パターン5
        /// </summary>
        public const string DEFAULT_INIT_PATTERNNAMETEMPLATE5 = "ゴールデンウィーク";

        /// <summary>
        /// デフォルト値 - 音源設定 - パターン6
        /// </summary>
        public const string DEFAULT_INIT_PATTERNNAMETEMPLATE6 = "夏期休暇";

        /// <summary>
        /// デフォルト値 - 音源設定 - パターン7
        /// </summary>
        public const string DEFAULT_INIT_PATTERNNAMETEMPLATE7 = "シルバーウィーク";

        /// <summary>
        /// デフォルト値 - 音源設定 - パターン8
        /// </summary>
        public const string DEFAULT_INIT_PATTERNNAMETEMPLATE8 = "年末年始";

        /// <summary>
        /// デフォルト値 - 音源設定 - パターン9
        /// </summary>
        public const string DEFAULT_INIT_PATTERNNAMETEMPLATE9 = "社員研修";

        /// <summary>
        /// デフォルト値 - 音源設定 - パターン10
        /// </summary>
        public const string DEFAULT_INIT_PATTERNNAMETEMPLATE10 = "臨時休業";

        #endregion

        #endregion

        #region ﾃﾞﾌｫﾙﾄ値 - 回線個別

        /// <summary>
        /// デフォルト値 - 回線ﾃｰﾌﾞﾙ - 使用フラグ
        /// </summary>
        public const int DEFAULT_LINE_USE = 1;

        /// <summary>
        /// デフォルト値 - 回線ﾃｰﾌﾞﾙ - 回線ID
        /// </summary>
        public const int DEFAULT_LINE_LINEID = 1;

        /// <summary>
        /// デフォルト値 - 回線ﾃｰﾌﾞﾙ - グループ
        /// </summary>
        public const int DEFAULT_LINE_GROUP = 1;

        /// <summary>
        /// デフォルト値 - 回線ﾃｰﾌﾞﾙ - 回線タイプ
        /// </summary>
        public const int DEFAULT_LINE_LINETYPE = 0;

        /// <summary>
        /// デフォルト値 - 回線ﾃｰﾌﾞﾙ - ﾍﾞﾙ回数
        /// </summary>
        public const int DEFAULT_LINE_BELLCOUNT = 1;

        /// <summary>
        /// デフォルト値 - 回線ﾃｰﾌﾞﾙ - 無言検出
        /// </summary>
        public const int DEFAULT_LINE_DISCONNECTCHECK = 0;

        /// <summary>
        /// デフォルト値 - 回線ﾃｰﾌﾞﾙ - ﾍﾞﾙON時間
        /// </summary>
        public const int DEFAULT_LINE_BELLONTIME = 100;

        /// <summary>
        /// デフォルト値 - 回線ﾃｰﾌﾞﾙ - ﾍﾞﾙOFF時間
        /// </summary>
        public const int DEFAULT_LINE_BELLOFFTIME = 700;

        /// <summary>
        /// デフォルト値 - 回線ﾃｰﾌﾞﾙ - ﾍﾞﾙﾉｲｽﾞ時間
        /// </summary>
        public const int DEFAULT_LINE_BELLNOFIXTIME = 3000;

        /// <summary>
        /// デフォルト値 - 回線ﾃｰﾌﾞﾙ - ダイヤル中応答阻止
        /// </summary>
        public const int DEFAULT_LINE_DIALACTIVEGUARD = 0;

        /// <summary>
        /// デフォルト値 - 回線ﾃｰﾌﾞﾙ - パラ送り
        /// </summary>
        public const int DEFAULT_LINE_PARATEL = 1;

        /// <summary>
        /// デフォルト値 - 回線ﾃｰﾌﾞﾙ - パラ送り後のﾃﾞｨﾚｲ
        /// </summary>
        public const int DEFAULT_LINE_PARATELDELEY = 1000;

        /// <summary>
        /// デフォルト値 - 回線ﾃｰﾌﾞﾙ - ﾒｯｾｰｼﾞ送出前のﾃﾞｨﾚｲ
        /// </summary>
        public const int DEFAULT_LINE_MESAGEDELEY = 1000;

        /// <summary>
        /// デフォルト値 - 回線ﾃｰﾌﾞﾙ - 話中検出方法
        /// </summary>
        public const int DEFAULT_LINE_BUSYDETECTMETHOD = 0;

        /// <summary>
        /// デフォルト値 - 回線ﾃｰﾌﾞﾙ - 話中判定ｶｳﾝﾄ
        /// </summary>
        public const int DEFAULT_LINE_BUSYJUDGCOUNT = 4;

        /// <summary>
        /// デフォルト値 - 回線ﾃｰﾌﾞﾙ - 話中検出周波数
        /// </summary>
        public const int DEFAULT_LINE_BUSYDETECTFREQ = 400;

        /// <summary>
        /// デフォルト値 - 回線ﾃｰﾌﾞﾙ - 逆極性検出
        /// </summary>
        public const int DEFAULT_LINE_REVERSECHECK = 1;

        /// <summary>
        /// デフォルト値 - 回線ﾃｰﾌﾞﾙ - ﾄｰﾝ検出
        /// </summary>
        public const int DEFAULT_LINE_BUSYTONECHECK = 1;

        /// <summary>
        /// デフォルト値 - 回線ﾃｰﾌﾞﾙ - 話中切断ﾃﾞｨﾚｲ
        /// </summary>
        public const int DEFAULT_LINE_TALKENDDELEY = 1000;

        /// <summary>
        /// デフォルト値 - 回線ﾃｰﾌﾞﾙ - CPC機能
        /// </summary>
        public const int DEFAULT_LINE_CPC = 1;

        /// <summary>
        /// デフォルト値 - 回線ﾃｰﾌﾞﾙ - CPC認識時間
        /// </summary>
        public const int DEFAULT_LINE_CPC_TIME = 600;

        /// <summary>
        /// デフォルト値 - 回線ﾃｰﾌﾞﾙ - 話中切断ﾃﾞｨﾚｲON時間
        /// </summary>
        public const int DEFAULT_LINE_BUSYONDELEY = 60;

        /// <summary>
        /// デフォルト値 - 回線ﾃｰﾌﾞﾙ - 話中切断ﾃﾞｨﾚｲOFF時間
        /// </summary>
        public const int DEFAULT_LINE_BUSYOFFDELEY = 60;

        /// <summary>
        /// デフォルト値 - 回線ﾃｰﾌﾞﾙ - エコーキャンセル
        /// </summary>
        public const int DEFAULT_LINE_BUSYECHOCANCEL = 1;

        /// <summary>
        /// デフォルト値 - 回線ﾃｰﾌﾞﾙ - 回線レベル
        /// </summary>
        public const int DEFAULT_LINE_LINELEVEL = 0;

        #endregion

        #region デフォルト値 - ｸﾞﾙｰﾌﾟ管理

        /// <summary>
        /// デフォルト値 - ｸﾞﾙｰﾌﾟ管理ﾃｰﾌﾞﾙ - ｸﾞﾙｰﾌﾟID
        /// </summary>
        public const int DEFAULT_GROUP_GROUPID = 1;

        /// <summary>
        /// デフォルト値 - ｸﾞﾙｰﾌﾟ管理ﾃｰﾌﾞﾙ - ｸﾞﾙｰﾌﾟ名
        /// </summary>
        public const string DEFAULT_GROUP_GROUPNAME = "";

        /// <summary>
        /// デフォルト値 - ｸﾞﾙｰﾌﾟ管理ﾃｰﾌﾞﾙ - 標準案内ﾒｯｾｰｼﾞ
        /// </summary>
        public const int DEFAULT_GROUP_OPEMESASGE = 0;

        #endregion

        #region デフォルト値 - ﾒｯｾｰｼﾞ管理

        /// <summary>
        /// デフォルト値 - ﾒｯｾｰｼﾞ管理ﾃｰﾌﾞﾙ - ﾒｯｾｰｼﾞCH
        /// </summary>
        public const int DEFAULT_MESSAGE_CHANNELID = 0;

        /// <summary>
        /// デフォルト値 - ﾒｯｾｰｼﾞ管理ﾃｰﾌﾞﾙ - CH名
        /// </summary>
        public const string DEFAULT_MESSAGE_CHANNELNAME = "";

        /// <summary>
        /// デフォルト値 - ﾒｯｾｰｼﾞ管理ﾃｰﾌﾞﾙ - 保管CH名
        /// </summary>
        public const string DEFAULT_MESSAGE_CHANNELNAMEPBS = "";

        /// <summary>
        /// デフォルト値 - ﾒｯｾｰｼﾞ管理ﾃｰﾌﾞﾙ - 音声ﾌｧｲﾙ名
        /// </summary>
        public const string DEFAULT_MESSAGE_WAVEFILE = "";

        /// <summary>
        /// デフォルト値 - ﾒｯｾｰｼﾞ管理ﾃｰﾌﾞﾙ - ﾃﾞｰﾀ長
        /// </summary>
        public const int DEFAULT_MESSAGE_DATALEN = 0;

        /// <summary>
        /// デフォルト値 - ﾒｯｾｰｼﾞ管理ﾃｰﾌﾞﾙ - 表示色
        /// </summary>
        public const int DEFAULT_MESSAGE_VIEWCOLOR = 16777215;

        /// <summary>
        /// デフォルト値 - ﾒｯｾｰｼﾞ管理ﾃｰﾌﾞﾙ - 保有ﾌﾗｸﾞ
        /// </summary>
        public const int DEFAULT_MESSAGE_HOYAFLAG = 0;

        /// <summary>
        /// デフォルト値 - ﾒｯｾｰｼﾞ管理ﾃｰﾌﾞﾙ - 使用状態ﾌﾗｸﾞ
        /// </summary>
        public const int DEFAULT_MESSAGE_USEFLAG = 0;

        /// <summary>
        /// デフォルト値 - ﾒｯｾｰｼﾞ管理ﾃｰﾌﾞﾙ - 存在ﾊﾞｲﾄ存在ﾌﾗｸﾞ(ﾀﾞﾐｰ)
        /// </summary>
        public const int DEFAULT_MESSAGE_EXISTFLAG = 0;

        /// <summary>
        /// デフォルト値 - ﾒｯｾｰｼﾞ管理ﾃｰﾌﾞﾙ - 応答形態
        /// </summary>
        public const int DEFAULT_MESSAGE_FORMAT = 0;

        #endregion

        #region デフォルト値 - 日ﾊﾟﾀｰﾝ設定

        /// <summary>
        /// デフォルト値 - 日ﾊﾟﾀｰﾝ設定 - グループID
        /// </summary>
        public const int DEFAULT_DAYPATTERN_GROUPID = 1;

        /// <summary>
        /// デフォルト値 - 日ﾊﾟﾀｰﾝ設定 - パターンID
        /// </summary>
        public const int DEFAULT_DAYPATTERN_PATTERNID = 1;

        /// <summary>
        /// デフォルト値 - 日ﾊﾟﾀｰﾝ設定 - パターン名
        /// </summary>
        public const string DEFAULT_DAYPATTERN_PATTERNNAME = "";

        /// <summary>
        /// デフォルト値 - 日ﾊﾟﾀｰﾝ設定 - ｺﾝﾃﾝﾂ使用ﾌﾗｸﾞ
        /// </summary>
        public const int DEFAULT_DAYPATTERN_STEPFLAG = 0;

        /// <summary>
        /// デフォルト値 - 日ﾊﾟﾀｰﾝ設定 - 使用状態ﾌﾗｸﾞ
        /// </summary>
        public const int DEFAULT_DAYPATTERN_USEFLAG = 0;

        #endregion

        #region デフォルト値 - 日ﾊﾟﾀｰﾝ - ｽﾃｯﾌﾟﾃﾞｰﾀ

        /// <summary>
        /// デフォルト値 - 日ﾊﾟﾀｰﾝ設定 - ｽﾃｯﾌﾟﾃﾞｰﾀ - グループID
        /// </summary>
        public const int DEFAULT_DAYSTEP_GROUPID = 1;

        /// <summary>
        /// デフォルト値 - 日ﾊﾟﾀｰﾝ設定 - ｽﾃｯﾌﾟﾃﾞｰﾀ - パターンID
        /// </summary>
        public const int DEFAULT_DAYSTEP_PATTERNID = 1;

        /// <summary>
        /// デフォルト値 - 日ﾊﾟﾀｰﾝ設定 - ｽﾃｯﾌﾟﾃﾞｰﾀ - 開始時
        /// </summary>
        public const int DEFAULT_DAYSTEP_STARTHOUR = 0;

        /// <summary>
        /// デフォルト値 - 日ﾊﾟﾀｰﾝ設定 - ｽﾃｯﾌﾟﾃﾞｰﾀ - 開始分
        /// </summary>
        public const int DEFAULT_DAYSTEP_STARTMINUTE = 0;

        /// <summary>
        /// デフォルト値 - 日ﾊﾟﾀｰﾝ設定 - ｽﾃｯﾌﾟﾃﾞｰﾀ - 終了時
        /// </summary>
        public const int DEFAULT_DAYSTEP_ENDHOUR = 0;

        /// <summary>
        /// デフォルト値 - 日ﾊﾟﾀｰﾝ設定 - ｽﾃｯﾌﾟﾃﾞｰﾀ - 終了分
        /// </summary>
        public const int DEFAULT_DAYSTEP_ENDMINUTE = 0;

        /// <summary>
        /// デフォルト値 - 日ﾊﾟﾀｰﾝ設定 - ｽﾃｯﾌﾟﾃﾞｰﾀ - ｶﾞｲﾄﾞﾒｯｾｰｼﾞ
        /// </summary>
        public const int DEFAULT_DAYSTEP_GUIDEMESSAGE = 0;

        #endregion


        #region デフォルト値 - 祝日設定

        /// <summary>
        /// デフォルト値 - 祝日設定 - 種別
        /// </summary>
        public const int DEFAULT_HOLIDAY_CATEGORY = 0;

        /// <summary>
        /// デフォルト値 - 祝日設定 - 月
        /// </summary>
        public const int DEFAULT_HOLIDAY_MONTH = 0;

        /// <summary>
        /// デフォルト値 - 祝日設定 - 日
        /// </summary>
        public const int DEFAULT_HOLIDAY_DAY = 0;

        /// <summary>
        /// デフォルト値 - 祝日設定 - 名称
        /// </summary>
        public const string DEFAULT_HOLIDAY_NAME = "";

        /// <summary>
        /// デフォルト値 - 祝日設定 - 祝日パターン
        /// </summary>
        public const int DEFAULT_HOLIDAY_NATIONALHOLIDAYPATTERN = 0;

        /// <summary>
        /// デフォルト値 - 祝日設定 - 月曜パターン
        /// </summary>
        public const int DEFAULT_HOLIDAY_MONDAYPATTERN = 0;

        /// <summary>
        /// デフォルト値 - 祝日設定 - 日曜パターン
        /// </summary>
        public const int DEFAULT_HOLIDAY_SUNSAYPATTERN = 0;

        #endregion

        #region デフォルト値 - 年間スケジュール

        /// <summary>
        /// デフォルト値 - 年間スケジュール - グループID
        /// </summary>
        public const int DEFAULT_YEAR_GROUPUD = 1;

        /// <summary>
        /// デフォルト値 - 年間スケジュール - スケジュールタイプ
        /// </summary>
        public const int DEFAULT_YEAR_SCHEDULETYPE = 0;

        /// <summary>
        /// デフォルト値 - 年間スケジュール - 優先度
        /// </summary>
        public const int DEFAULT_YEAR_PRIORITY = 1;

        /// <summary>
        /// デフォルト値 - 年間スケジュール - 年
        /// </summary>
        public const int DEFAULT_YEAR_YEAR = 2015;

        /// <summary>
        /// デフォルト値 - 年間スケジュール - 月
        /// </summary>
        public const int DEFAULT_YEAR_MONTH = 0;

        /// <summary>
        /// デフォルト値 - 年間スケジュール - 日
        /// </summary>
        public const int DEFAULT_YEAR_DAY = 0;

        /// <summary>
        /// デフォルト値 - 年間スケジュール - 第何週
        /// </summary>
        public const int DEFAULT_YEAR_WEEKNUM = 0;

        /// <summary>
        /// デフォルト値 - 年間スケジュール - 曜日
        /// </summary>
        public const int DEFAULT_YEAR_WEEK = 0;

        /// <summary>
        /// デフォルト値 - 年間スケジュール - 祝日
        /// </summary>
        public const int DEFAULT_YEAR_HOLIDAY = 0;

        /// <summary>
        /// デフォルト値 - 年間スケジュール - パターンID
        /// </summary>
        public const int DEFAULT_YEAR_PATTERNID = 0;

        /// <summary>
        /// デフォルト値 - 年間スケジュール - コメント
        /// </summary>
        public const string DEFAULT_YEAR_COMMENT = "";

        #endregion



        #region デフォルト値 - カレンダ表示
        /// <summary>
        /// デフォルト値 - カレンダー表示 - グループID
        /// </summary>
        public const int DEFAULT_CALENDAR_GROUPID = 1;

        /// <summary>
        /// デフォルト値 - カレンダー表示 - 年
        /// </summary>
        public const int DEFAULT_CALENDAR_YEAR = 2015;

        /// <summary>
        /// デフォルト値 - カレンダー表示 - 月
        /// </summary>
        public const int DEFAULT_CALENDAR_MONTH = 1;

        /// <summary>
        /// デフォルト値 - カレンダー表示 - 日
        /// </summary>
        public const int DEFAULT_CALENDAR_DAY = 1;

        /// <summary>
        /// デフォルト値 - カレンダー表示 - 第何週
        /// </summary>
        public const int DEFAULT_CALENDAR_WEEKNUM = 1;

        /// <summary>
        /// デフォルト値 - カレンダー表示 - 曜日
        /// </summary>
        public const int DEFAULT_CALENDAR_WEEK = 1;

        /// <summary>
        /// デフォルト値 - カレンダー表示 - スケジュールタイプ
        /// </summary>
        public const int DEFAULT_CALENDAR_SCHEDULETYPE = 0;

        /// <summary>
        /// デフォルト値 - カレンダー表示 - 優先度
        /// </summary>
        public const int DEFAULT_CALENDAR_PRIORITY = 1;

        /// <summary>
        /// デフォルト値 - カレンダー表示 - 祝日科
        /// </summary>
        public const int DEFAULT_CALENDAR_HOLIDAYFLAG = 0;

        /// <summary>
        /// デフォルト値 - カレンダー表示 - パターンID
        /// </summary>
        public const int DEFAULT_CALENDAR_PATTERNID = 0;

        /// <summary>
        /// デフォルト値 - カレンダー表示 - コメント
        /// </summary>
        public const string DEFAULT_CALENDAR_COMMENT = "";

        #endregion

        #region 設定範囲

        /// <summary>
        /// 定数名 - グループ最大数
        /// </summary>
        public const int MAX_GROUP_COUNT = 10;

        /// <summary>
        /// 定数名 - パターン最大数
        /// </summary>
        public const int MAX_PATTERN_COUNT = 20;

        /// <summary>
        /// 定数名 - ステップ最大数
        /// </summary>
        public const int MAX_STEP_COUNT = 25;

        /// <summary>
        /// 定数名 - 回線最大数
        /// </summary>
        public const int MAX_LINE_COUNT = 32;

        /// <summary>
        /// 定数名 - メッセージチャンネル最大数
        /// </summary>
        public const int MAX_MESSAGE_COUNT = 168;

        /// <summary>
        /// 定数名 - カレンダー最大日数
        /// </summary>
        public const int MAX_CALENDAR_DAY_SIZE = 5490;

        /// <summary>
        /// 定数名 - カレンダー最大数
        /// </summary>
        public const int MAX_CALENDAR_SIZE = 65880;

        /// <summary>
        /// カレンダー設定の最大値 - メッセージ長(mSec)
        /// </summary>
        public const int MAX_MESSAGE_MILLISEC = 21600000;

        /// <summary>
        /// B仕様のカレンダー設定の最大値 - メッセージ長(mSec)
        /// </summary>
        public const int MAX_MESSAGE_MILLISEC_B = 3000000;

        #region カレンダー表示画面項目

        /// <summary>
        /// 設定範囲最大 - 初期設定 - モード
        /// </summary>
        public const int MAX_INIT_MODE = 5;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 前回データ使用
        /// </summary>
        public const int MAX_INIT_LASTDATAUSE = 1;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 使用グループ
        /// </summary>
        public const int MAX_INIT_GROUP = 1;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - タイマ設定
        /// </summary>
        public const int MAX_INIT_TIMER = 1;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - メッセージ繰返
        /// </summary>
        public const int MAX_INIT_MESSAGEREPEAT = 2;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - メッセージ保存日数
        /// </summary>
        public const int MAX_INIT_MESSAGETIME = 9;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 録音保留時間
        /// </summary>
        public const int MAX_INIT_RESERVATIONTIME = 360;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 無言検出
        /// </summary>
        public const int MAX_INIT_DISCONNECTCHECK = 1;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 休日前メッセージ
        /// </summary>
        public const int MAX_INIT_PREMESSAGE = 1;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 振替休日使用
        /// </summary>
        public const int MAX_INIT_HOLIDAYINLIEU = 1;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 制御ポート
        /// </summary>
        public const int MAX_INIT_CONTROLPORT = 65535;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - データポート
        /// </summary>
        public const int MAX_INIT_DATAPORT = 65535;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 時報集計
        /// </summary>
        public const int MAX_INIT_TIMEACCOUNT = 1;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 日報集計
        /// </summary>
        public const int MAX_INIT_DAYACCOUNT = 1;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 週報集計
        /// </summary>
        public const int MAX_INIT_WEEKACCOUNT = 1;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 月報集計
        /// </summary>
        public const int MAX_INIT_MONTHACCOUNT = 1;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - ファイル上書き
        /// </summary>
        public const int MAX_INIT_OVERWRITE = 1;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 補正方法
        /// </summary>
        public const int MAX_INIT_CORRECTWAY = 1;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 作成時刻
        /// </summary>
        public const int MAX_INIT_MAKETIME = 2;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 時刻校正定時刻-時
        /// </summary>
        public const int MAX_INIT_NTPHOUR = 23;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 時刻校正定時刻-分
        /// </summary>
        public const int MAX_INIT_NTPMINITE = 59;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - SNMPﾄﾗｯﾌﾟ
        /// </summary>
        public const int MAX_INIT_SNMPTRAP = 1;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - TRAPポート
        /// </summary>
        public const int MAX_INIT_TRAPPORT = 65535;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - ポーリングポート
        /// </summary>
        public const int MAX_INIT_POLLINGPORT = 65535;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 災害案内時間
        /// </summary>
        public const int MAX_INIT_BOUSAI_GUIDE_TIME = 360;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 選択案内
        /// </summary>
        public const int MAX_INIT_SELECT_GUIDE_USE = 1;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 緊急報知
        /// </summary>
        public const int MAX_INIT_SELECT_ALARM_USE = 1;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 操作案内
        /// </summary>
        public const int MAX_INIT_OPERATION_GUIDE_USE = 1;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 倍速機能
        /// </summary>
        public const int MAX_INIT_FASTPLAYBACK_USE = 1;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 録音優先方法
        /// </summary>
        public const int MAX_INIT_BOUSAI_REC_PRIORITY = 1;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 受付方法
        /// </summary>
        public const int MAX_INIT_BOUSAI_REC_METHOD = 1;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - TS使用
        /// </summary>
        public const int MAX_INIT_TIMESTAMP_USE = 1;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - ポーズ時間
        /// </summary>
        public const int MAX_INIT_PAUSETIME_USE = 10;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 選択信号桁数
        /// </summary>
        public const int MAX_INIT_SELECT_SIGNAL_DIGITS = 2;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 録音回数
        /// </summary>
        public const int MAX_INIT_RECCOUNT = 20;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 録音開始時間
        /// </summary>
        public const int MAX_INIT_RECSTART = 9;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 操作不可時間(開始時間)
        /// </summary>
        public const int MAX_INIT_SELECT_DISABLE_START_TIME = 99;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 操作不可時間(終了時間)
        /// </summary>
        public const int MAX_INIT_SELECT_DISABLE_END_TIME = 99;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 緊急案内時全件削除
        /// </summary>
        public const int MAX_INIT_EMERGENCY_ALL_ADELETE = 1;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 消去タイマ
        /// </summary>
        public const int MAX_INIT_DELETE_TIMER = 2;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 災害録音消去タイマ - 個別指定
        /// </summary>
        public const int MAX_INIT_INDIVISUAL_DELETE = 255;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 災害録音消去タイマ - 一括指定 時
        /// </summary>
        public const int MAX_INIT_BULK_DELETE_HOUR1 = 255;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 災害録音消去タイマ - 一括指定 分
        /// </summary>
        public const int MAX_INIT_BULK_DELETE_MIN1 = 255;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 災害録音消去タイマ - 一括指定 時
        /// </summary>
        public const int MAX_INIT_BULK_DELETE_HOUR2 = 255;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 災害録音消去タイマ - 一括指定 分
        /// </summary>
        public const int MAX_INIT_BULK_DELETE_MIN2 = 255;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 災害録音消去タイマ - 一括指定 時
        /// </summary>
        public const int MAX_INIT_BULK_DELETE_HOUR3 = 255;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 災害録音消去タイマ - 一括指定 分
        /// </summary>
        public const int MAX_INIT_BULK_DELETE_MIN3 = 255;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - サウンドメッセージ末端通知
        /// </summary>
        public const int MAX_INIT_END_MESSAGE_USE = 1;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 音量
        /// </summary>
        public const int MAX_INIT_VOLUME = 500;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 速度
        /// </summary>
        public const int MAX_INIT_SPEED = 400;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - ピッチ
        /// </summary>
        public const int MAX_INIT_PITCH = 200;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - ポーズ(短)
        /// </summary>
        public const int MAX_INIT_POUSESHORT = 65535;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - ポーズ(中)
        /// </summary>
        public const int MAX_INIT_POUSEMIDDLE = 65535;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - ポーズ(長)
        /// </summary>
        public const int MAX_INIT_POUSELONG = 65535;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - ｾｷｭﾘﾃｨ使用
        /// </summary>
        public const int MAX_INIT_PASSWORDUSE = 1;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 自動ﾛｸﾞｵﾌ
        /// </summary>
        public const int MAX_INIT_LOGOFFTIME = 30;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 日数制限
        /// </summary>
        public const int MAX_INIT_PASSWORDLIMIT = 1;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 使用期間
        /// </summary>
        public const int MAX_INIT_PASSWORDPERIOD = 180;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 使用
        /// </summary>
        public const int MAX_INIT_USE = 1;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 音源設定
        /// </summary>
        public const int MAX_INIT_AUTH1 = 1;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 回線設定
        /// </summary>
        public const int MAX_INIT_AUTH2 = 1;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 共通設定
        /// </summary>
        public const int MAX_INIT_AUTH3 = 1;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - スケジュール
        /// </summary>
        public const int MAX_INIT_AUTH4 = 1;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 手動動作
        /// </summary>
        public const int MAX_INIT_AUTH5 = 1;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - 再生
        /// </summary>
        public const int MAX_INIT_AUTH6 = 1;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - ログ
        /// </summary>
        public const int MAX_INIT_AUTH7 = 1;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - サーバ通信
        /// </summary>
        public const int MAX_INIT_AUTH8 = 1;

        /// <summary>
        /// 設定範囲最大 - 初期設定 - ｾｷｭﾘﾃｨ
        /// </summary>
        public const int MAX_INIT_AUTH9 = 1;

        /// <summary>
        /// 設定範囲最大 - 回線設定 - 回線ID
        /// </summary>
        public const int MAX_LINE_LINEID = 32;

        /// <summary>
        /// 設定範囲最大 - 回線設定 - 使用
        /// </summary>
        public const int MAX_LINE_USEFLAG = 1;

        /// <summary>
        /// 設定範囲最大 - 回線設定 - グループ
        /// </summary>
        public const int MAX_LINE_GROUP = 10;

        /// <summary>
        /// 設定範囲最大 - 回線設定 - 回線ﾀｲﾌﾟ
        /// </summary>
        public const int MAX_LINE_LINETYPE = 3;

        /// <summary>
        /// 設定範囲最大 - 回線設定 - ﾍﾞﾙ回数
        /// </summary>
        public const int MAX_LINE_BELLCOUNT = 9;

        /// <summary>
        /// 設定範囲最大 - 回線設定 - 無言検出
        /// </summary>
        public const int MAX_LINE_DISCONNECTCHECK = 1;

        /// <summary>
        /// 設定範囲最大 - 回線設定 - ﾍﾞﾙON時間
        /// </summary>
        public const int MAX_LINE_BELLONTIME = 700;

        /// <summary>
        /// 設定範囲最大 - 回線設定 - ﾍﾞﾙOFF時間
        /// </summary>
        public const int MAX_LINE_BELLOFFTIME = 700;

        /// <summary>
        /// 設定範囲最大 - 回線設定 - ﾍﾞﾙﾉｲｽﾞ時間
        /// </summary>
        public const int MAX_LINE_BELLNOFIXTIME = 4000;

        /// <summary>
        /// 設定範囲最大 - 回線設定 - ﾀﾞｲﾔﾙ中応答阻止
        /// </summary>
        public const int MAX_LINE_DIALACTIVEGUARD = 1;

        /// <summary>
        /// 設定範囲最大 - 回線設定 - ﾊﾟﾗﾃﾚｰﾄ
        /// </summary>
        public const int MAX_LINE_PARATEL = 1;

        /// <summary>
        /// 設定範囲最大 - 回線設定 - ﾊﾟﾗﾃﾚｰﾄﾃﾞｨﾚｲ
        /// </summary>
        public const int MAX_LINE_PARATELDELEY = 3000;

        /// <summary>
        /// 設定範囲最大 - 回線設定 - ﾒｯｾｰｼﾞ前ﾃﾞｨﾚｲ
        /// </summary>
        public const int MAX_LINE_MESAGEDELEY = 3000;

        /// <summary>
        /// 設定範囲最大 - 回線設定 - 話中検出方法
        /// </summary>
        public const int MAX_LINE_BUSYDETECTMETHOD = 1;

        /// <summary>
        /// 設定範囲最大 - 回線設定 - 話中判定ｶｳﾝﾄ
        /// </summary>
        public const int MAX_LINE_BUSYJUDGCOUNT = 8;

        /// <summary>
        /// 設定範囲最大 - 回線設定 - 話中検出周波数
        /// </summary>
        public const int MAX_LINE_BUSYDETECTFREQ = 600;

        /// <summary>
        /// 設定範囲最大 - 回線設定 - 逆極性検出
        /// </summary>
        public const int MAX_LINE_REVERSECHECK = 1;

        /// <summary>
        /// 設定範囲最大 - 回線設定 - ﾄｰﾝ検出
        /// </summary>
        public const int MAX_LINE_BUSYTONECHECK = 1;

        /// <summary>
        /// 設定範囲最大 - 回線設定 - 話中切断ﾃﾞｨﾚｲ
        /// </summary>
        public const int MAX_LINE_TALKENDDELEY = 3000;

        /// <summary>
        /// 設定範囲最大 - 回線設定 - CPC機能
        /// </summary>
        public const int MAX_LINE_CPC = 1;

        /// <summary>
        /// 設定範囲最大 - 回線設定 - CPC認識時間
        /// </summary>
        public const int MAX_LINE_CPC_TIME = 600;

        /// <summary>
        /// 設定範囲最大 - 回線設定 - 話中切断ﾃﾞｨﾚｲON時間
        /// </summary>
        public const int MAX_LINE_BUSYONDELEY = 200;

        /// <summary>
        /// 設定範囲最大 - 回線設定 - 話中切断ﾃﾞｨﾚｲOFF時間
        /// </summary>
        public const int MAX_LINE_BUSYOFFDELEY = 200;

        /// <summary>
        /// 設定範囲最大 - 回線設定 - ｴｺｰｷｬﾝｾﾙ機能
        /// </summary>
        public const int MAX_LINE_BUSYECHOCANCEL = 1;

        /// <summary>
        /// 設定範囲最大 - 回線設定 - 回線ﾚﾍﾞﾙ
        /// </summary>
        public const int MAX_LINE_LINELEVEL = 2;

        /// <summary>
        /// 設定範囲最大 - グループ - グループID
        /// </summary>
        public const int MAX_GROUP_GROUPID = 10;

        /// <summary>
        /// 設定範囲最大 - グループ - 業務標準案内
        /// </summary>
        public const int MAX_GROUP_OPEMESASGE = 99;

        /// <summary>
        /// 設定範囲最大 - ﾒｯｾｰｼﾞ - ﾒｯｾｰｼﾞCH
        /// </summary>
        public const int MAX_MESSAGE_CHANNELID = 400;

        /// <summary>
        /// 設定範囲最大 - ﾒｯｾｰｼﾞ - ﾃﾞｰﾀ長(mSec)
        /// </summary>
        public const int MAX_MESSAGE_DATALEN = 1000000000;

        /// <summary>
        /// 設定範囲最大 - ﾒｯｾｰｼﾞ - 表示色(BGR)
        /// </summary>
        public const int MAX_MESSAGE_VIEWCOLOR = 16777215;

        /// <summary>
        /// 設定範囲最大 - ﾒｯｾｰｼﾞ - 保管ﾌﾗｸﾞ
        /// </summary>
        public const int MAX_MESSAGE_HOYAFLAG = 1;

        /// <summary>
        /// 設定範囲最大 - ﾒｯｾｰｼﾞ - 使用状態ﾌﾗｸﾞ
        /// </summary>
        public const int MAX_MESSAGE_USEFLAG = 1;

        /// <summary>
        /// 設定範囲最大 - ﾒｯｾｰｼﾞ - ﾒｯｾｰｼﾞ格納ﾌﾗｸﾞ
        /// </summary>
        public const int MAX_MESSAGE_EXISTFLAG = 1;

        /// <summary>
        /// 設定範囲最大 - ﾒｯｾｰｼﾞ - 応答形態
        /// </summary>
        public const int MAX_MESSAGE_FORMAT = 21;

        /// <summary>
        /// 設定範囲最大 - 日ﾊﾟﾀｰﾝ設定 - グループID
        /// </summary>
        public const int MAX_DAYPATTERN_GROUPID = 10;

        /// <summary>
        /// 設定範囲最大 - 日ﾊﾟﾀｰﾝ設定 - パターンID
        /// </summary>
        public const int MAX_DAYPATTERN_PATTERNID = 20;

        /// <summary>
        /// 設定範囲最大 - 日ﾊﾟﾀｰﾝ設定 - ｺﾝﾃﾝﾂ使用ﾌﾗｸﾞ
        /// </summary>
        public const int MAX_DAYPATTERN_STEPFLAG = 1;

        /// <summary>
        /// 設定範囲最大 - 日ﾊﾟﾀｰﾝ設定 - 使用状態ﾌﾗｸﾞ
        /// </summary>
        public const int MAX_DAYPATTERN_USEFLAG = 1;

        /// <summary>
        /// 設定範囲最大 - 日ﾊﾟﾀｰﾝ設定 - ｽﾃｯﾌﾟﾃﾞｰﾀ - グループID
        /// </summary>
        public const int MAX_DAYSTEP_GROUPID = 10;

        /// <summary>
        /// 設定範囲最大 - 日ﾊﾟﾀｰﾝ設定 - ｽﾃｯﾌﾟﾃﾞｰﾀ - パターンID
        /// </summary>
        public const int MAX_DAYSTEP_PATTERNID = 20;

        /// <summary>
        /// 設定範囲最大 - 日ﾊﾟﾀｰﾝ設定 - ｽﾃｯﾌﾟﾃﾞｰﾀ - 開始時
        /// </summary>
        public const int MAX_DAYSTEP_STARTHOUR = 24;

        /// <summary>
        /// 設定範囲最大 - 日ﾊﾟﾀｰﾝ設定 - ｽﾃｯﾌﾟﾃﾞｰﾀ - 開始分
        /// </summary>
        public const int MAX_DAYSTEP_STARTMINUTE = 59;

        /// <summary>
        /// 設定範囲最大 - 日ﾊﾟﾀｰﾝ設定 - ｽﾃｯﾌﾟﾃﾞｰﾀ - 終了時
        /// </summary>
        public const int MAX_DAYSTEP_ENDHOUR = 24;

        /// <summary>
        /// 設定範囲最大 - 日ﾊﾟﾀｰﾝ設定 - ｽﾃｯﾌﾟﾃﾞｰﾀ - 終了分
        /// </summary>
        public const int MAX_DAYSTEP_ENDMINUTE = 59;

        /// <summary>
        /// 設定範囲最大 - 日ﾊﾟﾀｰﾝ設定 - ｽﾃｯﾌﾟﾃﾞｰﾀ - ｶﾞｲﾄﾞﾒｯｾｰｼﾞ
        /// </summary>
        public const int MAX_DAYSTEP_GUIDEMESSAGE = 99;

        /// <summary>
        /// 設定範囲最大 - 祝日設定 - 種別
        /// </summary>
        public const int MAX_HOLIDAY_CATEGORY = 2;

        /// <summary>
        /// 設定範囲最大 - 祝日設定 - 月
        /// </summary>
        public const int MAX_HOLIDAY_MONTH = 13;

        /// <summary>
        /// 設定範囲最大 - 祝日設定 - 日
        /// </summary>
        public const int MAX_HOLIDAY_DAY = 87;

        /// <summary>
        /// 設定範囲最大 - 祝日設定 - 祝日ﾊﾟﾀｰﾝ
        /// </summary>
        public const int MAX_HOLIDAY_NATIONALHOLIDAYPATTERN = 255;

        /// <summary>
        /// 設定範囲最大 - 祝日設定 - 月曜ﾊﾟﾀｰﾝ
        /// </summary>
        public const int MAX_HOLIDAY_MONDAYPATTERN = 255;

        /// <summary>
        /// 設定範囲最大 - 祝日設定 - 日曜ﾊﾟﾀｰﾝ
        /// </summary>
        public const int MAX_HOLIDAY_SUNSAYPATTERN = 255;

        /// <summary>
        /// 設定範囲最大 - 年間ｽｹｼﾞｭｰﾙ - ｸﾞﾙｰﾌﾟ
        /// </summary>
        public const int MAX_YEAR_GROUPUD = 10;

        /// <summary>
        /// 設定範囲最大 - 年間ｽｹｼﾞｭｰﾙ - スケジュールタイプ
        /// </summary>
        public const int MAX_YEAR_SCHEDULETYPE = 4;

        /// <summary>
        /// 設定範囲最大 - 年間ｽｹｼﾞｭｰﾙ - 優先度
        /// </summary>
        public const int MAX_YEAR_PRIORITY = 6;

        /// <summary>
        /// 設定範囲最大 - 年間ｽｹｼﾞｭｰﾙ - 年
        /// </summary>
        public const int MAX_YEAR_YEAR = 2100;

        /// <summary>
        /// 設定範囲最大 - 年間ｽｹｼﾞｭｰﾙ - 月
        /// </summary>
        public const int MAX_YEAR_MONTH = 12;

        /// <summary>
        /// 設定範囲最大 - 年間ｽｹｼﾞｭｰﾙ - 日
        /// </summary>
        public const int MAX_YEAR_DAY = 31;

        /// <summary>
        /// 設定範囲最大 - 年間ｽｹｼﾞｭｰﾙ - 曜日の第何
        /// </summary>
        public const int MAX_YEAR_WEEKNUM = 5;

        /// <summary>
        /// 設定範囲最大 - 年間ｽｹｼﾞｭｰﾙ - 曜日
        /// </summary>
        public const int MAX_YEAR_WEEK = 7;

        /// <summary>
        /// 設定範囲最大 - 年間ｽｹｼﾞｭｰﾙ - 祝日科
        /// </summary>
        public const int MAX_YEAR_HOLIDAY = 0;

        /// <summary>
        /// 設定範囲最大 - 年間ｽｹｼﾞｭｰﾙ - ﾊﾟﾀｰﾝID
        /// </summary>
        public const int MAX_YEAR_PATTERNID = 20;

        /// <summary>
        /// 設定範囲最大 - カレンダー表示 - グループID
        /// </summary>
        public const int MAX_CALENDAR_GROUPID = 10;

        /// <summary>
        /// 設定範囲最大 - カレンダー表示 - 年
        /// </summary>
        public const int MAX_CALENDAR_YEAR = 2100;

        /// <summary>
        /// 設定範囲最大 - カレンダー表示 - 月
        /// </summary>
        public const int MAX_CALENDAR_MONTH = 12;

        /// <summary>
        /// 設定範囲最大 - カレンダー表示 - 日
        /// </summary>
        public const int MAX_CALENDAR_DAY = 31;

        /// <summary>
        /// 設定範囲最大 - カレンダー表示 - 曜日の第何
        /// </summary>
        public const int MAX_CALENDAR_WEEKNUM = 5;

        /// <summary>
        /// 設定範囲最大 - カレンダー表示 - 曜日
        /// </summary>
        public const int MAX_CALENDAR_WEEK = 7;

        /// <summary>
        /// 設定範囲最大 - カレンダー表示 - スケジュールタイプ
        /// </summary>
        public const int MAX_CALENDAR_SCHEDULETYPE = 4;

        /// <summary>
        /// 設定範囲最大 - カレンダー表示 - 優先度
        /// </summary>
        public const int MAX_CALENDAR_PRIORITY = 6;

        /// <summary>
        /// 設定範囲最大 - カレンダー表示 - 祝日科
        /// </summary>
        public const int MAX_CALENDAR_HOLIDAYFLAG = 1;

        /// <summary>
        /// 設定範囲最大 - カレンダー表示 - パターンID
        /// </summary>
        public const int MAX_CALENDAR_PATTERNID = 20;
        #endregion

        #endregion

        /// <summary>
        /// USB書き込み開始時の最低空き容量値 (単位：バイト)
        /// </summary>
        public const int USB_WRITE_MIN_FREE_SPACE = 300000000;

        #region 設定範囲(最小値)

        /// <summary>
        /// 設定範囲最小 - 初期設定 - モード
        /// </summary>
        public const int MIN_INIT_MODE = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 前回データ使用
        /// </summary>
        public const int MIN_INIT_LASTDATAUSE = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 使用グループ
        /// </summary>
        public const int MIN_INIT_GROUP = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - タイマ設定
        /// </summary>
        public const int MIN_INIT_TIMER = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - メッセージ繰返
        /// </summary>
        public const int MIN_INIT_MESSAGEREPEAT = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - メッセージ保存日数
        /// </summary>
        public const int MIN_INIT_MESSAGETIME = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 録音保留時間
        /// </summary>
        public const int MIN_INIT_RESERVATIONTIME = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 無言検出
        /// </summary>
        public const int MIN_INIT_DISCONNECTCHECK = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 休日前メッセージ
        /// </summary>
        public const int MIN_INIT_PREMESSAGE = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 振替休日使用
        /// </summary>
        public const int MIN_INIT_HOLIDAYINLIEU = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 制御ポート
        /// </summary>
        public const int MIN_INIT_CONTROLPORT = 1024;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - データポート
        /// </summary>
        public const int MIN_INIT_DATAPORT = 1024;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 時報集計
        /// </summary>
        public const int MIN_INIT_TIMEACCOUNT = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 日報集計
        /// </summary>
        public const int MIN_INIT_DAYACCOUNT = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 週報集計
        /// </summary>
        public const int MIN_INIT_WEEKACCOUNT = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 月報集計
        /// </summary>
        public const int MIN_INIT_MONTHACCOUNT = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - ファイル上書き
        /// </summary>
        public const int MIN_INIT_OVERWRITE = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 補正方法
        /// </summary>
        public const int MIN_INIT_CORRECTWAY = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 作成時刻
        /// </summary>
        public const int MIN_INIT_MAKETIME = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 時刻校正定時刻-時
        /// </summary>
        public const int MIN_INIT_NTPHOUR = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 時刻校正定時刻-分
        /// </summary>
        public const int MIN_INIT_NTPMINITE = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - SNMPﾄﾗｯﾌﾟ
        /// </summary>
        public const int MIN_INIT_SNMPTRAP = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - TRAPポート
        /// </summary>
        public const int MIN_INIT_TRAPPORT = 1;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - ポーリングポート
        /// </summary>
        public const int MIN_INIT_POLLINGPORT = 1;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 災害案内時間
        /// </summary>
        public const int MIN_INIT_BOUSAI_GUIDE_TIME = 30;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 選択案内
        /// </summary>
        public const int MIN_INIT_SELECT_GUIDE_USE = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 緊急報知
        /// </summary>
        public const int MIN_INIT_SELECT_ALARM_USE = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 操作案内
        /// </summary>
        public const int MIN_INIT_OPERATION_GUIDE_USE = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 倍速機能
        /// </summary>
        public const int MIN_INIT_FASTPLAYBACK_USE = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 録音優先方法
        /// </summary>
        public const int MIN_INIT_BOUSAI_REC_PRIORITY = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 受付方法
        /// </summary>
        public const int MIN_INIT_BOUSAI_REC_METHOD = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - TS使用
        /// </summary>
        public const int MIN_INIT_TIMESTAMP_USE = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - ポーズ時間
        /// </summary>
        public const int MIN_INIT_PAUSETIME_USE = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 選択信号桁数
        /// </summary>
        public const int MIN_INIT_SELECT_SIGNAL_DIGITS = 1;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 録音回数
        /// </summary>
        public const int MIN_INIT_RECCOUNT = 1;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 録音開始時間
        /// </summary>
        public const int MIN_INIT_RECSTART = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 操作不可時間(開始時間)
        /// </summary>
        public const int MIN_INIT_SELECT_DISABLE_START_TIME = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 操作不可時間(終了時間)
        /// </summary>
        public const int MIN_INIT_SELECT_DISABLE_END_TIME = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 緊急案内時全件削除
        /// </summary>
        public const int MIN_INIT_EMERGENCY_ALL_ADELETE = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 消去タイマ
        /// </summary>
        public const int MIN_INIT_DELETE_TIMER = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 災害録音消去タイマ - 個別指定
        /// </summary>
        public const int MIN_INIT_INVISUAL_DELETE = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 災害録音消去タイマ - 一括指定 時
        /// </summary>
        public const int MIN_INIT_BULK_DELETE_HOUR1 = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 災害録音消去タイマ - 一括指定 分
        /// </summary>
        public const int MIN_INIT_BULK_DELETE_MIN1 = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 災害録音消去タイマ - 一括指定 時
        /// </summary>
        public const int MIN_INIT_BULK_DELETE_HOUR2 = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 災害録音消去タイマ - 一括指定 分
        /// </summary>
        public const int MIN_INIT_BULK_DELETE_MIN2 = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 災害録音消去タイマ - 一括指定 時
        /// </summary>
        public const int MIN_INIT_BULK_DELETE_HOUR3 = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 災害録音消去タイマ - 一括指定 分
        /// </summary>
        public const int MIN_INIT_BULK_DELETE_MIN3 = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - サウンドメッセージ末端通知
        /// </summary>
        public const int MIN_INIT_END_MESSAGE_USE = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 音量
        /// </summary>
        public const int MIN_INIT_VOLUME = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 速度
        /// </summary>
        public const int MIN_INIT_SPEED = 50;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - ピッチ
        /// </summary>
        public const int MIN_INIT_PITCH = 50;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - ポーズ(短)
        /// </summary>
        public const int MIN_INIT_POUSESHORT = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - ポーズ(中)
        /// </summary>
        public const int MIN_INIT_POUSEMIDDLE = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - ポーズ(長)
        /// </summary>
        public const int MIN_INIT_POUSELONG = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - ｾｷｭﾘﾃｨ使用
        /// </summary>
        public const int MIN_INIT_PASSWORDUSE = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 自動ﾛｸﾞｵﾌ
        /// </summary>
        public const int MIN_INIT_LOGOFFTIME = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 日数制限
        /// </summary>
        public const int MIN_INIT_PASSWORDLIMIT = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 使用期間
        /// </summary>
        public const int MIN_INIT_PASSWORDPERIOD = 1;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 使用
        /// </summary>
        public const int MIN_INIT_USE = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 音源設定
        /// </summary>
        public const int MIN_INIT_AUTH1 = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 回線設定
        /// </summary>
        public const int MIN_INIT_AUTH2 = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 共通設定
        /// </summary>
        public const int MIN_INIT_AUTH3 = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - スケジュール
        /// </summary>
        public const int MIN_INIT_AUTH4 = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 手動動作
        /// </summary>
        public const int MIN_INIT_AUTH5 = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - 再生
        /// </summary>
        public const int MIN_INIT_AUTH6 = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - ログ
        /// </summary>
        public const int MIN_INIT_AUTH7 = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - サーバ通信
        /// </summary>
        public const int MIN_INIT_AUTH8 = 0;

        /// <summary>
        /// 設定範囲最小 - 初期設定 - ｾｷｭﾘﾃｨ
        /// </summary>
        public const int MIN_INIT_AUTH9 = 0;

        /// <summary>
        /// 設定範囲最小 - 回線設定 - 回線ID
        /// </summary>
        public const int MIN_LINE_LINEID = 0;

        /// <summary>
        /// 設定範囲最小 - 回線設定 - 使用
        /// </summary>
        public const int MIN_LINE_USEFLAG = 0;

        /// <summary>
        /// 設定範囲最小 - 回線設定 - グループ
        /// </summary>
        public const int MIN_LINE_GROUP = 1;

        /// <summary>
        /// 設定範囲最小 - 回線設定 - 回線ﾀｲﾌﾟ
        /// </summary>
        public const int MIN_LINE_LINETYPE = 0;

        /// <summary>
        /// 設定範囲最小 - 回線設定 - ﾍﾞﾙ回数
        /// </summary>
        public const int MIN_LINE_BELLCOUNT = 1;

        /// <summary>
        /// 設定範囲最小 - 回線設定 - 無言検出
        /// </summary>
        public const int MIN_LINE_DISCONNECTCHECK = 0;

        /// <summary>
        /// 設定範囲最小 - 回線設定 - ﾍﾞﾙON時間
        /// </summary>
        public const int MIN_LINE_BELLONTIME = 100;

        /// <summary>
        /// 設定範囲最小 - 回線設定 - ﾍﾞﾙOFF時間
        /// </summary>
        public const int MIN_LINE_BELLOFFTIME = 100;

        /// <summary>
        /// 設定範囲最小 - 回線設定 - ﾍﾞﾙﾉｲｽﾞ時間
        /// </summary>
        public const int MIN_LINE_BELLNOFIXTIME = 0;

        /// <summary>
        /// 設定範囲最小 - 回線設定 - ﾀﾞｲﾔﾙ中応答阻止
        /// </summary>
        public const int MIN_LINE_DIALACTIVEGUARD = 0;

        /// <summary>
        /// 設定範囲最小 - 回線設定 - ﾊﾟﾗﾃﾚｰﾄ
        /// </summary>
        public const int MIN_LINE_PARATEL = 0;

        /// <summary>
        /// 設定範囲最小 - 回線設定 - ﾊﾟﾗﾃﾚｰﾄﾃﾞｨﾚｲ
        /// </summary>
        public const int MIN_LINE_PARATELDELEY = 0;

        /// <summary>
        /// 設定範囲最小 - 回線設定 - ﾒｯｾｰｼﾞ前ﾃﾞｨﾚｲ
        /// </summary>
        public const int MIN_LINE_MESAGEDELEY = 0;

        /// <summary>
        /// 設定範囲最小 - 回線設定 - 話中検出方法
        /// </summary>
        public const int MIN_LINE_BUSYDETECTMETHOD = 0;

        /// <summary>
        /// 設定範囲最小 - 回線設定 - 話中判定ｶｳﾝﾄ
        /// </summary>
        public const int MIN_LINE_BUSYJUDGCOUNT = 2;

        /// <summary>
        /// 設定範囲最小 - 回線設定 - 話中検出周波数
        /// </summary>
        public const int MIN_LINE_BUSYDETECTFREQ = 300;

        /// <summary>
        /// 設定範囲最小 - 回線設定 - 逆極性検出
        /// </summary>
        public const int MIN_LINE_REVERSECHECK = 0;

        /// <summary>
        /// 設定範囲最小 - 回線設定 - ﾄｰﾝ検出
        /// </summary>
        public const int MIN_LINE_BUSYTONECHECK = 0;

        /// <summary>
        /// 設定範囲最小 - 回線設定 - 話中切断ﾃﾞｨﾚｲ
        /// </summary>
        public const int MIN_LINE_TALKENDDELEY = 0;

        /// <summary>
        /// 設定範囲最小 - 回線設定 - CPC機能
        /// </summary>
        public const int MIN_LINE_CPC = 0;

        /// <summary>
        /// 設定範囲最小 - 回線設定 - CPC認識時間
        /// </summary>
        public const int MIN_LINE_CPC_TIME = 6;

        /// <summary>
        /// 設定範囲最小 - 回線設定 - 話中切断ﾃﾞｨﾚｲON時間
        /// </summary>
        public const int MIN_LINE_BUSYONDELEY = 6;

        /// <summary>
        /// 設定範囲最小 - 回線設定 - 話中切断ﾃﾞｨﾚｲOFF時間
        /// </summary>
        public const int MIN_LINE_BUSYOFFDELEY = 6;

        /// <summary>
        /// 設定範囲最小 - 回線設定 - ｴｺｰｷｬﾝｾﾙ機能
        /// </summary>
        public const int MIN_LINE_BUSYECHOCANCEL = 0;

        /// <summary>
        /// 設定範囲最小 - 回線設定 - 回線ﾚﾍﾞﾙ
        /// </summary>
        public const int MIN_LINE_LINELEVEL = 0;

        /// <summary>
        /// 設定範囲最小 - グループ - グループID
        /// </summary>
        public const int MIN_GROUP_GROUPID = 1;

        /// <summary>
        /// 設定範囲最小 - グループ - 業務標準案内
        /// </summary>
        public const int MIN_GROUP_OPEMESASGE = 0;

        /// <summary>
        /// 設定範囲最小 - ﾒｯｾｰｼﾞ - ﾒｯｾｰｼﾞCH
        /// </summary>
        public const int MIN_MESSAGE_CHANNELID = 0;

        /// <summary>
        /// 設定範囲最小 - ﾒｯｾｰｼﾞ - ﾃﾞｰﾀ長(mSec)
        /// </summary>
        public const int MIN_MESSAGE_DATALEN = 0;

        /// <summary>
        /// 設定範囲最小 - ﾒｯｾｰｼﾞ - 表示色(BGR)
        /// </summary>
        public const int MIN_MESSAGE_VIEWCOLOR = 0;

        /// <summary>
        /// 設定範囲最小 - ﾒｯｾｰｼﾞ - 保管ﾌﾗｸﾞ
        /// </summary>
        public const int MIN_MESSAGE_HOYAFLAG = 0;

        /// <summary>
        /// 設定範囲最小 - ﾒｯｾｰｼﾞ - 使用状態ﾌﾗｸﾞ
        /// </summary>
        public const int MIN_MESSAGE_USEFLAG = 0;

        /// <summary>
        /// 設定範囲最小 - ﾒｯｾｰｼﾞ - ﾒｯｾｰｼﾞ格納ﾌﾗｸﾞ
        /// </summary>
        public const int MIN_MESSAGE_EXISTFLAG = 0;

        /// <summary>
        /// 設定範囲最小 - ﾒｯｾｰｼﾞ - 応答形態
        /// </summary>
        public const int MIN_MESSAGE_FORMAT = 0;

        /// <summary>
        /// 設定範囲最小 - 日ﾊﾟﾀｰﾝ設定 - グループID
        /// </summary>
        public const int MIN_DAYPATTERN_GROUPID = 1;

        /// <summary>
        /// 設定範囲最小 - 日ﾊﾟﾀｰﾝ設定 - パターンID
        /// </summary>
        public const int MIN_DAYPATTERN_PATTERNID = 0;

        /// <summary>
        /// 設定範囲最小 - 日ﾊﾟﾀｰﾝ設定 - ｺﾝﾃﾝﾂ使用ﾌﾗｸﾞ
        /// </summary>
        public const int MIN_DAYPATTERN_STEPFLAG = 0;

        /// <summary>
        /// 設定範囲最小 - 日ﾊﾟﾀｰﾝ設定 - 使用状態ﾌﾗｸﾞ
        /// </summary>
        public const int MIN_DAYPATTERN_USEFLAG = 0;

        /// <summary>
        /// 設定範囲最小 - 日ﾊﾟﾀｰﾝ設定 - ｽﾃｯﾌﾟﾃﾞｰﾀ - グループID
        /// </summary>
        public const int MIN_DAYSTEP_GROUPID = 1;

        /// <summary>
        /// 設定範囲最小 - 日ﾊﾟﾀｰﾝ設定 - ｽﾃｯﾌﾟﾃﾞｰﾀ - パターンID
        /// </summary>
        public const int MIN_DAYSTEP_PATTERNID = 1;

        /// <summary>
        /// 設定範囲最小 - 日ﾊﾟﾀｰﾝ設定 - ｽﾃｯﾌﾟﾃﾞｰﾀ - 開始時
        /// </summary>
        public const int MIN_DAYSTEP_STARTHOUR = 0;

        /// <summary>
        /// 設定範囲最小 - 日ﾊﾟﾀｰﾝ設定 - ｽﾃｯﾌﾟﾃﾞｰﾀ - 開始分
        /// </summary>
        public const int MIN_DAYSTEP_STARTMINUTE = 0;

        /// <summary>
        /// 設定範囲最小 - 日ﾊﾟﾀｰﾝ設定 - ｽﾃｯﾌﾟﾃﾞｰﾀ - 終了時
        /// </summary>
        public const int MIN_DAYSTEP_ENDHOUR = 0;

        /// <summary>
        /// 設定範囲最小 - 日ﾊﾟﾀｰﾝ設定 - ｽﾃｯﾌﾟﾃﾞｰﾀ - 終了分
        /// </summary>
        public const int MIN_DAYSTEP_ENDMINUTE = 0;

        /// <summary>
        /// 設定範囲最小 - 日ﾊﾟﾀｰﾝ設定 - ｽﾃｯﾌﾟﾃﾞｰﾀ - ｶﾞｲﾄﾞﾒｯｾｰｼﾞ
        /// </summary>
        public const int MIN_DAYSTEP_GUIDEMESSAGE = 0;

        /// <summary>
        /// 設定範囲最小 - 祝日設定 - 種別
        /// </summary>
        public const int MIN_HOLIDAY_CATEGORY = 0;

        /// <summary>
        /// 設定範囲最小 - 祝日設定 - 月
        /// </summary>
        public const int MIN_HOLIDAY_MONTH = 0;

        /// <summary>
        /// 設定範囲最小 - 祝日設定 - 日
        /// </summary>
        public const int MIN_HOLIDAY_DAY = 0;

        /// <summary>
        /// 設定範囲最小 - 祝日設定 - 祝日ﾊﾟﾀｰﾝ
        /// </summary>
        public const int MIN_HOLIDAY_NATIONALHOLIDAYPATTERN = 0;

        /// <summary>
        /// 設定範囲最小 - 祝日設定 - 月曜ﾊﾟﾀｰﾝ
        /// </summary>
        public const int MIN_HOLIDAY_MONDAYPATTERN = 0;

        /// <summary>
        /// 設定範囲最小 - 祝日設定 - 日曜ﾊﾟﾀｰﾝ
        /// </summary>
        public const int MIN_HOLIDAY_SUNSAYPATTERN = 0;

        /// <summary>
        /// 設定範囲最小 - 年間ｽｹｼﾞｭｰﾙ - ｸﾞﾙｰﾌﾟ
        /// </summary>
        public const int MIN_YEAR_GROUPUD = 1;

        /// <summary>
        /// 設定範囲最小 - 年間ｽｹｼﾞｭｰﾙ - スケジュールタイプ
        /// </summary>
        public const int MIN_YEAR_SCHEDULETYPE = 0;

        /// <summary>
        /// 設定範囲最小 - 年間ｽｹｼﾞｭｰﾙ - 優先度
        /// </summary>
        public const int MIN_YEAR_PRIORITY = 0;

        /// <summary>
        /// 設定範囲最小 - 年間ｽｹｼﾞｭｰﾙ - 年
        /// </summary>
        public const int MIN_YEAR_YEAR = 0;

        /// <summary>
        /// 設定範囲最小 - 年間ｽｹｼﾞｭｰﾙ - 月
        /// </summary>
        public const int MIN_YEAR_MONTH = 0;

        /// <summary>
        /// 設定範囲最小 - 年間ｽｹｼﾞｭｰﾙ - 日
        /// </summary>
        public const int MIN_YEAR_DAY = 0;

        /// <summary>
        /// 設定範囲最小 - 年間ｽｹｼﾞｭｰﾙ - 曜日の第何
        /// </summary>
        public const int MIN_YEAR_WEEKNUM = 0;

        /// <summary>
        /// 設定範囲最小 - 年間ｽｹｼﾞｭｰﾙ - 曜日
        /// </summary>
        public const int MIN_YEAR_WEEK = 0;

        /// <summary>
        /// 設定範囲最小 - 年間ｽｹｼﾞｭｰﾙ - 祝日科
        /// </summary>
        public const int MIN_YEAR_HOLIDAY = 0;

        /// <summary>
        /// 設定範囲最小 - 年間ｽｹｼﾞｭｰﾙ - ﾊﾟﾀｰﾝID
        /// </summary>
        public const int MIN_YEAR_PATTERNID = 0;

        /// <summary>
        /// 設定範囲最小 - カレンダー表示 - グループID
        /// </summary>
        public const int MIN_CALENDAR_GROUPID = 1;

        /// <summary>
        /// 設定範囲最小 - カレンダー表示 - 年
        /// </summary>
        public const int MIN_CALENDAR_YEAR = 2015;

        /// <summary>
        /// 設定範囲最小 - カレンダー表示 - 月
        /// </summary>
        public const int MIN_CALENDAR_MONTH = 1;

        /// <summary>
        /// 設定範囲最小 - カレンダー表示 - 日
        /// </summary>
        public const int MIN_CALENDAR_DAY = 1;

        /// <summary>
        /// 設定範囲最小 - カレンダー表示 - 曜日の第何
        /// </summary>
        public const int MIN_CALENDAR_WEEKNUM = 1;

        /// <summary>
        /// 設定範囲最小 - カレンダー表示 - 曜日
        /// </summary>
        public const int MIN_CALENDAR_WEEK = 1;

        /// <summary>
        /// 設定範囲最小 - カレンダー表示 - スケジュールタイプ
        /// </summary>
        public const int MIN_CALENDAR_SCHEDULETYPE = 0;

        /// <summary>
        /// 設定範囲最小 - カレンダー表示 - 優先度
        /// </summary>
        public const int MIN_CALENDAR_PRIORITY = 1;

        /// <summary>
        /// 設定範囲最小 - カレンダー表示 - 祝日科
        /// </summary>
        public const int MIN_CALENDAR_HOLIDAYFLAG = 0;

        /// <summary>
        /// 設定範囲最小 - カレンダー表示 - パターンID
        /// </summary>
        public const int MIN_CALENDAR_PATTERNID = 0;
        #endregion
        #endregion

        #region メソッド

        #region メンバ変数
        #region public変数
        public static bool _AppExit = false;//Form_Clocedで使用

        //初期選択情報
        public static stInitSelect _stInitSelect = new stInitSelect();

        //ファームウェア
        public static stSetting _stSetting = new stSetting();

        //PC
        public static stBSetting _stBSetting = new stBSetting();

        //セキュリティ設定
        public static stSequrity _stSequrity = new stSequrity();

        //自動集計設定
        public static stAutoAccount _stAutoAccount = new stAutoAccount();

        //ローカルデータ
        public static stLocalData _stLocalData = new stLocalData();

        //データベースファイルパス
        public static string _DataBaseFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                        string.Format("\\{0}\\{1}\\{2}\\{3}", CORPORAT_NAME, APP_NAME, SETTING_DIR, "ts-500.db");

        //データベース一時ファイルパス
        public static string _DataBaseTempFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                        string.Format("\\{0}\\{1}\\{2}\\{3}", CORPORAT_NAME, APP_NAME, TEMP_DIR, "ts-500.db");

        //保存先ディレクトリパス情報
        public static string _RegPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                        string.Format("\\{0}\\{1}\\{2}", CORPORAT_NAME, APP_NAME, SETTING_DIR);

        //FTP転送用パス情報
        public static string _FtpWorkPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                        string.Format("\\{0}\\{1}\\{2}", CORPORAT_NAME, APP_NAME, WORK_DIR);

        /// <summary>
        /// 保存先ディレクトリパス - エラーログ
        /// </summary>
        public static string _PcLogPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                        string.Format("\\{0}\\{1}\\{2}", CORPORAT_NAME, APP_NAME, LOG_DIR);


        /// <summary>
        /// リスト偶数行用バックカラー(灰色)
        /// </summary>
        public static Color LISTVIEW_ODDROW_COLOR = Color.FromArgb(230, 230, 230);

        /// <summary>
        /// リスト奇数行用バックカラー(白)
        /// </summary>
        public static Color LISTVIEW_EVENROW_COLOR = Color.White;

        /// <summary>
        /// CIpcClicent変数
        /// </summary>
        public static CIpcClicent _IpcCli;

        /// <summary>
        /// CIpcServer変数
        /// </summary>
        public static CIpcServer _IpcSrv;
        #endregion
        #region private変数
        /// <summary>
        /// Shift-Jisｴﾝｺｰﾃﾞｨﾝｸﾞ定義
        /// </summary>
        private static readonly System.Text.Encoding ENC = System.Text.Encoding.GetEncoding("Shift_JIS");

        /// <summary>
        /// 連携引数(暗号化済み) - プレースホルダ
        /// </summary>
        private static readonly byte[] ENCRYPTED_LOGIN_ARGUMENT = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        #endregion

        #endregion

        public static void LastCtrlTime(System.Windows.Forms.Message m)
        {
            switch (m.Msg)
            {
                //キーフック情報取得用
                case WM_KEYDOWN:
                case WM_KEYUP:
                case WM_SYSKEYDOWN:
                case WM_SYSKEYUP:
                    UpdateLastCtrlTime();
                    break;
                //マウスフック情報取得用
                case WM_MOUSEMOVE:
                case WM_LBUTTONDOWN:
                case WM_LBUTTONUP:
                case WM_LBUTTONDBLCLK:
                case WM_RBUTTONDOWN:
                case WM_RBUTTONUP:
                case WM_RBUTTONDBLCLK:
                case WM_MBUTTONDOWN:
                case WM_MBUTTONUP:
                case WM_MBUTTONDBLCLK:
                case WM_MOUSEWHEEL:
                case WM_XBUTTONDOWN:
                case WM_XBUTTONUP:
                case WM_XBUTTONDBLCLK:
                case WM_MOUSEHWHEEL:
                    UpdateLastCtrlTime();
                    break;
            }
        }

        public static void UpdateLastCtrlTime()
        {
            if ((int.Parse(_stSequrity.LogoffTime)) > 0)
            {
                _stLocalData.LastAccessTime = System.DateTime.Now;
                Console.Write("time:{0}\r\n", _stLocalData.LastAccessTime);
            }
        }

        /// <summary>
        /// セキュリティ設定 - セキュリティ設定更新
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        public static bool UpdateSequrityData()
        {
            stSequrity stSequrity = new stSequrity();

            //完全クリア
            stSequrity.init(ref stSequrity);

            stSequrity = _stSequrity;

            // インスタンス生成
            CSettingLogic LocalSetting = new CSettingLogic();
            // ローカル設定更新
            if (!LocalSetting.UpdateSequrity(stSequrity))
            {
                // ログ記録
                WriteTextLog(LogType.WARNING, LOG_CODE_WARNING/*警告ﾛｸﾞ*/, DEBUG_LEVEL0, string.Format("設定の書き込みに失敗しました。({0})", LocalSetting.ErrorMessage));

                // エラーメッセージ
                MessageBox.Show("設定の書き込みに失敗しました。", APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            return true;
        }
        
        /// <summary>
        /// フォルダ選択ダイアログ表示
        /// </summary>
        /// <returns>ダイアログの結果</returns>
        public static DialogResult SetFileSaveFileName(ref string FileName, FileOperatMode Mode)
        {
            DialogResult result = DialogResult.Abort;

            // フォルダ選択ダイアログ定義
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                switch (Mode)
                {
                    case FileOperatMode.FileRead:
                    case FileOperatMode.MachineRead:
                    case FileOperatMode.UsbRead:
                        fbd.Description = "読み込み先フォルダを指定してください。";
                        break;
                    default:
                        fbd.Description = "書き込み先フォルダを指定してください。";
                        break;
                }

                // 前回パス情報利用
                if (!string.IsNullOrEmpty(TS_500PC.Properties.Settings.Default.FileExportPathHistory))
                {
                    fbd.SelectedPath = TS_500PC.Properties.Settings.Default.FileExportPathHistory;
                }

                // フォルダ作成ﾎﾞﾀﾝ表示
                fbd.ShowNewFolderButton = true;
                result = fbd.ShowDialog();
                if (result == DialogResult.OK)
                {
                    FileName = fbd.SelectedPath;
                }
            }

            return result;
        }

        public static void InitialMessageTbl(ref List<T_MESSAGE> MesTbl, int ChId)
        {
            int MesId = 0;
            //全件初期化
            if (ChId == 0)
            {
                //  CH名         
                MesTbl.Where(x => x.MessageChannelId != 0 && x.MessageChannelId != 300 && x.MessageChannelId != 350).Select(x => x.MessageChannelName = CCommonLogic.GetDefaultChannelName(x.MessageId)).ToArray();
                //  CH名印刷用
                MesTbl.Where(x => x.MessageChannelId != 0 && x.MessageChannelId != 300 && x.MessageChannelId != 350).Select(x => x.MessageChannelNamePBS = CCommonLogic.GetDefaultChannelName(x.MessageId)).ToArray();
                //  データ長
                MesTbl.Select(x => x.RecordLength = ProgramBase.DEFAULT_MESSAGE_DATALEN).ToArray();
                //  表示色
                MesTbl.Select(x => x.ViewColor = ProgramBase.DEFAULT_MESSAGE_VIEWCOLOR).ToArray();
                //  保管ﾌﾗｸﾞ
                MesTbl.Select(x => x.HoyaFlag = ProgramBase.DEFAULT_MESSAGE_HOYAFLAG).ToArray();
                //  存在ﾊﾞｲﾄ存在ﾌﾗｸﾞ(ﾀﾞﾐｰ)
                MesTbl.Select(x => x.ExistFlag = ProgramBase.DEFAULT_MESSAGE_EXISTFLAG).ToArray();
                //  応答形態
                MesTbl.Select(x => x.Format = ProgramBase.DEFAULT_MESSAGE_FORMAT).ToArray();
                //  メッセージを格納するチャンネル以外はグレー表示
                MesTbl.Where(x => x.MessageChannelId == 350).Select(x => x.ViewColor = 0xE1E298).ToArray();
            }
            else
            {
                MesId = CCommonLogic.GetMessageId(ChId, _stInitSelect.ActMode);

                //  CH名         
                MesTbl.Where(x => x.MessageChannelId != 0 && x.MessageChannelId != 300 && x.MessageChannelId != 350 && x.MessageId == MesId).Select(x => x.MessageChannelName = CCommonLogic.GetDefaultChannelName(x.MessageId)).ToArray();
                //  CH名印刷用
                MesTbl.Where(x => x.MessageChannelId != 0 && x.MessageChannelId != 300 && x.MessageChannelId != 350 && x.MessageId == MesId).Select(x => x.MessageChannelNamePBS = CCommonLogic.GetDefaultChannelName(x.MessageId)).ToArray();

                // データ長
                MesTbl.Where(x => x.MessageChannelId == ChId).Select(x => x.RecordLength = ProgramBase.DEFAULT_MESSAGE_DATALEN).ToArray();
                //  表示色
                if(ChId == 350)
                {
                    MesTbl.Where(x => x.MessageChannelId == ChId).Select(x => x.ViewColor = 0xE1E298).ToArray();
                }
                else
                {
                    MesTbl.Where(x => x.MessageChannelId == ChId).Select(x => x.ViewColor = ProgramBase.DEFAULT_MESSAGE_VIEWCOLOR).ToArray();
                }
                // 保管ﾌﾗｸﾞ
                MesTbl.Where(x => x.MessageChannelId == ChId).Select(x => x.HoyaFlag = ProgramBase.DEFAULT_MESSAGE_HOYAFLAG).ToArray();
                //  存在ﾊﾞｲﾄ存在ﾌﾗｸﾞ(ﾀﾞﾐｰ)
                MesTbl.Where(x => x.MessageChannelId == ChId).Select(x => x.ExistFlag = ProgramBase.DEFAULT_MESSAGE_EXISTFLAG).ToArray();
                //  応答形態
                MesTbl.Where(x => x.MessageChannelId == ChId).Select(x => x.Format = ProgramBase.DEFAULT_MESSAGE_FORMAT).ToArray();
            }
        }

        /// <summary>
        /// ログ制御 - ログ区分変換
        /// </summary>
        /// <returns>ログ区分名称</returns>
        public static string LogTypeConv(LogType Ly)
        {
            switch (Ly)
            {
                case LogType.INFO:
                    return "情報";

                case LogType.RECOVERY:
                    return "復旧";

                case LogType.CAUTION:
                    return "注意";

                case LogType.WARNING:
                    return "警告";

                default:
                    return "不明";
            }
        }

        /// <summary>
        /// 動作モード名称変換
        /// </summary>
        /// <returns>動作モード名称</returns>
        public static string LogTypeConv(ActionMode Am)
        {
            string[] modeNames = new string[]
            {
                "ノーマル 基本モード",
                "ノーマル 外部音源モード",
                "F仕様 基本モード",
                "F仕様 選択モード",
                "B仕様 基本モード",
                "B仕様 選択モード"
            };

            return modeNames[(int)Am];
        }

        public static DialogResult SetFolderSelect(ref string FileName, bool FileSave, bool SaveMode)
        {
            DialogResult result = DialogResult.Abort;

            // フォルダ選択ダイアログ定義
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                if (SaveMode)
                {
                    fbd.Description = "保存先フォルダを指定してください。";
                }
                else
                {
                    fbd.Description = "読み込みするフォルダを指定してください。";
                }

                //「ファイル保存」
                // 保存パスの読み込み
                if (FileSave)
                {
                    // 前回パス情報利用
                    if (!string.IsNullOrEmpty(TS_500PC.Properties.Settings.Default.FileSavePathHistory))
                    {
                        fbd.SelectedPath = TS_500PC.Properties.Settings.Default.FileSavePathHistory;
                    }
                }
                //「ファイル読込みPC」
                else
                {
                    // 前回パス情報利用
                    if (!string.IsNullOrEmpty(TS_500PC.Properties.Settings.Default.FileDownloadPathHistory))
                    {
                        fbd.SelectedPath = FileName;
                    }
                }

                // フォルダ作成ﾎﾞﾀﾝ表示
                fbd.ShowNewFolderButton = true;

                result = fbd.ShowDialog();
                if (result == DialogResult.OK)
                {
                    FileName = fbd.SelectedPath;
                }

            }

            return result;
        }

        /// <summary>
        /// ログ制御 - PCｱﾌﾟﾘからのﾛｸﾞ出力
        /// </summary>
        public static void WriteTextLog(LogType type, int code, int nDebugLevel, string message)
        {
            // デバッグ未設定の場合は出力しない
            if ((_stLocalData.DebugLevel == ProgramBase.DEBUG_LEVEL0) && (nDebugLevel > ProgramBase.DEBUG_LEVEL0))
            {
                return;
            }

            // デバッグレベル1設定の場合はLEVEL2を出力しない
            if ((_stLocalData.DebugLevel == ProgramBase.DEBUG_LEVEL1) && (nDebugLevel > ProgramBase.DEBUG_LEVEL1))
            {
                return;
            }

            // デバッグレベル2設定の場合はLEVEL3を出力しない
            if ((_stLocalData.DebugLevel == ProgramBase.DEBUG_LEVEL2) && (nDebugLevel > ProgramBase.DEBUG_LEVEL2))
            {
                return;
            }

            stEventLog tEventLog = new stEventLog();
            tEventLog.LogDateTime = System.DateTime.Now;
            tEventLog.Type = (short)type;
            tEventLog.Code = code;
            // ｻﾌﾞｺｰﾄﾞ - (C#不要)
            tEventLog.SubCode = 0;
            tEventLog.Message = message;
            tEventLog.Notes = string.Empty;

            // ログファイル出力
            WriteTextLog(tEventLog);
        }

        /// <summary>
        /// ログ制御 - ログ出力
        /// </summary>
        private static void WriteTextLog(stEventLog tEventLog)
        {
            // 当日のログ取得
            CLogFile LogFile = new CLogFile();

            // エラーの場合2回までリトライ
            // リトライ失敗時はデバッグ出力にアウトプットしてReturn
            try
            {
                LogFile.WriteLog(tEventLog);
            }
            catch
            {
                Trace.WriteLine("Program->WriteTextLog(): ファイル書込みエラー 1 \r\n");

                WriteDebugTextLog(tEventLog, "Program->WriteTextLog(): ファイル書込みエラー 1 （{0}）");

                try
                {
                    LogFile.WriteLog(tEventLog);
                }
                catch
                {
                    Trace.WriteLine("Program->WriteTextLog(): ファイル書込みエラー 2 \r\n");

                    WriteDebugTextLog(tEventLog, "Program->WriteTextLog(): ファイル書込みエラー 2 （{0}）");

                    try
                    {
                        LogFile.WriteLog(tEventLog);
                    }
                    catch(Exception e)
                    {
                        Trace.WriteLine(string.Format("Program->WriteTextLog(): ファイル書込みエラー 3 （{0}）", e.Message));

                        WriteDebugTextLog(tEventLog, string.Format("Program->WriteTextLog(): ファイル書込みエラー 3 （{0}）", e.Message));
                    }
                }
            }
        }
        private static void WriteDebugTextLog(stEventLog tEventLog, string strDebugLog)
        {
            if (ProgramBase._stLocalData.DebugLevel >= ProgramBase.DEBUG_LEVEL1)
            {
                CLogFile LogFile;

                // インスタンス生成
                LogFile = new CLogFile();

                tEventLog.Code = 0;
                tEventLog.Type = 0;
                tEventLog.Message = strDebugLog;
                tEventLog.Notes = string.Empty;

                try
                {
                    LogFile.WriteLog(tEventLog);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(string.Format("{0} ({1}) (2)\r\n", strDebugLog, e.Message));
                }
            }
        }

        /// <summary>
        /// Excel のアプリケーション型 (未インストールは null)。ProgID を引けない実行環境 (Mono: COM なし) では Excel の代役 (stubs/Excel)
        /// </summary>
        public static Type GetExcelApplicationType()
        {
            try
            {
                return Type.GetTypeFromProgID("Excel.Application");
            }
            catch (NotImplementedException)
            {
                return typeof(Microsoft.Office.Interop.Excel.ApplicationClass);
            }
        }

        /// <summary>
        /// 外部アプリケーション実行
        /// </summary>
        /// <returns>true:正常終了 false:エラー発生</returns>
        public static bool ExecuteOtherApplication(ref int ExitCode, bool isHideMain, string appName, string appPath, string arguments)
        {
            //指定したファイルがないとき
            if (!System.IO.File.Exists(appPath))
            {
                WriteTextLog(LogType.WARNING, LOG_CODE_WARNING, DEBUG_LEVEL0, string.Format(APP_NOT_EXISTS, appName));

                MessageBox.Show(string.Format(APP_NOT_EXISTS, appName), APP_TITLE,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // 実行
            bool IsTrue = ExecuteOtherApplication(ref ExitCode, isHideMain, appPath, arguments);

            // 失敗
            if (!IsTrue)
            {
                WriteTextLog(LogType.WARNING, LOG_CODE_WARNING, DEBUG_LEVEL0, string.Format(APP_EXE_ERROR, appName));

                MessageBox.Show(string.Format(APP_EXE_ERROR, appName), APP_TITLE,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return IsTrue;

        }

        /// <summary>
        /// 外部アプリケーション実行
        /// </summary>
        /// <returns>true:正常終了 false:エラー発生</returns>
        public static bool ExecuteOtherApplication(ref int ExitCode, bool isWaitClose, string appPath, string arguments)
        {
            ExitCode = APP_EXIT_CODE_CLOSE;

            try
            {
                // Exeの存在確認
                if (!System.IO.File.Exists(appPath))
                {
                    ExitCode = -1;

                    //指定したファイルがないとき
                    return false;
                }

                // 起動中のﾌﾟﾛｾｽを取得
                Process[] ps = Process.GetProcesses();
                bool IsProcess = false;
                string ApplicationName = System.IO.Path.GetFileNameWithoutExtension(appPath);

                foreach (Process p in ps)
                {
                    // 一覧の後に終了したプロセスは名前を読めない (Mono は名前を後で読む): 飛ばす
                    string ProcessName;
                    try { ProcessName = p.ProcessName; } catch (InvalidOperationException) { continue; }

                    //指定したプロセスがあるとき
                    if (ProcessName == ApplicationName)
                    {
                        ExitCode = APP_EXIT_CODE_CLOSE;

                        return false;
                    }
                }

                //プロセスがなかったとき
                if (!IsProcess)
                {
                    //Formの実行
                    using (Process ExtApp = new Process())
                    {
                        // ﾌﾙﾊﾟｽ指定で起動
                        ExtApp.StartInfo.FileName = appPath;

                        // 起動ｵﾌﾟｼｮﾝ
                        ExtApp.StartInfo.Arguments = arguments;

                        // ｺﾝｿｰﾙ画面 非表示
                        ExtApp.StartInfo.CreateNoWindow = true;

                        // シェルを使わずにプロセスを実行する
                        ExtApp.StartInfo.UseShellExecute = false;

                        //Formの実行
                        ExtApp.Start();

                        //isWaitClose 待合せ
                        if (isWaitClose)
                        {
                            //ﾌﾟﾛｾｽの終了を待つ
                            ExtApp.WaitForExit();

                            ExitCode = ExtApp.ExitCode;

                            ExtApp.Close();
                        }
                        //非待ち合せ
                        else
                        {
                            ExitCode = APP_EXIT_CODE_RETURN;
                        }

                    }//using

                }//if主プロセスのチェック

                return true;
            }
            catch (Exception)
            {
                ExitCode = -1;
                return false;
            }
        }

        /// <summary>
        /// ファイルパス作成
        /// </summary>
        /// <returns>フルパス</returns>
        public static string MakeFullPath(string appName)
        {
            return System.IO.Path.Combine(Application.StartupPath, appName);
        }

        /// <summary>
        /// Command用引数作成
        /// </summary>
        /// <returns>引数文字列</returns>
        public static string MakeUserLoginArguments(bool NewSet, bool ScheduleUse)
        {
            string arg1 = string.Empty;
            string arg2 = string.Empty;

            if (ScheduleUse)
            {
                arg2 = TRUE_INT_STR;
            }
            else
            {
                arg2 = FALSE_INT_STR;
            }

            if (NewSet)
            {
                arg1 = TRUE_INT_STR;
            }
            else
            {
                arg1 = FALSE_INT_STR;
            }

            return string.Format("{0} {1} {2} {3}", arg1, arg2, ProgramBase._stLocalData.LoginUser, CCryptography.DecryptBytes(ENCRYPTED_LOGIN_ARGUMENT));
        }

        public static string MakeUserLoginArguments(bool NewSet, bool ScheduleUse, int BosaiMode)
        {
            string arg1 = string.Empty;
            string arg2 = string.Empty;

            if (ScheduleUse)
            {
                arg2 = TRUE_INT_STR;
            }
            else
            {
                arg2 = FALSE_INT_STR;
            }

            if (NewSet)
            {
                arg1 = TRUE_INT_STR;
            }
            else
            {
                arg1 = FALSE_INT_STR;
            }

            return string.Format("{0} {1} {2} {3} {4}", arg1, arg2, ProgramBase._stLocalData.LoginUser, CCryptography.DecryptBytes(ENCRYPTED_LOGIN_ARGUMENT), BosaiMode);
        }

        /// <summary>
        /// テキスト長さチェック
        /// </summary>
        /// <returns>true:エラー無し false:エラー有り</returns>
        public static bool LengthCheck(string itemName, string workText, int maxLength, bool isAnkOnly, ref string mes)
        {
            bool bRet = true;

            if (bRet)
            {
                // 半角チェック
                if (isAnkOnly)
                {
                    // 全角がある場合はバイト数と文字数が合致しない
                    if (LenB(workText) != workText.Length)
                    {
                        mes = string.Format("{0}に全角文字は指定できません。", itemName);
                        bRet = false;
                    }
                }
            }

            if (bRet)
            {
                if (LenB(workText) > maxLength)
                {
                    // エラーメッセージ編集
                    mes = string.Format("{0}の最大入力可能文字数({1}バイト) を超えています。({2}バイト)", itemName, maxLength, LenB(workText));
                    
                    bRet = false;
                }
            }


            //character check
            if (bRet)
            {
                byte[] byteText = ENC.GetBytes(workText);

                // 不正文字チェック
                if ((workText != ENC.GetString(byteText)) || workText.Any(elm => CheckDependentChar(elm)))
                {
                    // エラーメッセージ編集
                    mes = string.Format("{0}に使用できない文字が含まれています。", itemName);

                    bRet = false;
                }
            }

            return bRet;
        }

        /// <summary>
        /// テキスト長さチェック
        /// </summary>
        /// <returns>true:エラー無し false:エラー有り</returns>
        public static bool LengthCheck(string itemName, string workText, int maxLength, ref string mes)
        {
            bool bRet = true;


            if (bRet)
            {
                if (workText.Length > maxLength)
                {
                    // エラーメッセージ編集
                    mes = string.Format("{0}の最大入力可能文字数({1}文字) を超えています。({2}文字)", itemName, maxLength, workText.Length);

                    bRet = false;
                }
            }


            //character check
            if (bRet)
            {
                byte[] byteText = ENC.GetBytes(workText);

                // 不正文字チェック
                if ((workText != ENC.GetString(byteText)) || workText.Any(elm => CheckDependentCharForName(elm)))
                {
                    // エラーメッセージ編集
                    mes = string.Format("{0}に使用できない文字が含まれています。", itemName);

                    bRet = false;
                }
            }

            return bRet;
        }

       /// <summary>
        /// Excel ファイルパス長さチェック
        /// </summary>
        /// <returns>true:エラー無し false:エラー有り</returns>
        public static bool ExcelFilePathLengthCheck(string file_path_first, string file_path_second)
        {
            // Excelで扱えるパス長の上限
            return (file_path_first + file_path_second).Length <= 218;
        }

        /// <summary>
        /// Excel ファイルパス禁則文字列チェック
        /// </summary>
        /// <returns>true:禁則文字有り false:禁則文字無し</returns>
        public static bool ExcelFilePathCharCheck(string file_name)
        {
            return new char[] { '<', '>', '?', '[', ']', '|', '*' }.Any(c => file_name.Contains(c));
        }

        /// <summary>
        /// 文字列中のエスケープシーケンスを編集
        /// </summary>
        /// <returns>編集した文字列</returns>
        public static string EditEscapeSequence(string str)
        {
            StringBuilder sbTmp = new StringBuilder();

            foreach(char c in str)
            {
                if (c == '\'')
                {
                    sbTmp.Append("''");
                }
                else
                {
                    sbTmp.Append(c);
                }
            }

            return sbTmp.ToString();
        }


        /// <summary>
        /// 不正文字チェック - Shift_JIS
        /// </summary>
        /// <return>false:正常文字 true:不正文字</return>
        private static bool CheckDependentChar(char chr)
        {
            byte[] byteText = ENC.GetBytes(new char[] { chr });

            if (byteText.Length == 1)
            {
                return 160 <= byteText[0] && byteText[0] <= 255;
            }
            else if (byteText.Length == 2)
            {
                UInt16 wordValue = (UInt16)(byteText[0] << 8 | byteText[1]);
                if (0x8540 <= wordValue && wordValue <= 0x889E)
                    return true;
                if (0xEB40 <= wordValue && wordValue <= 0xEFFC)
                    return true;
                if (0xF040 <= wordValue && wordValue <= 0xFFFF)
                    return true;
                else
                    return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 不正文字チェック - Shift_JIS
        /// </summary>
        /// <return>false:正常文字 true:不正文字</return>
        private static bool CheckDependentCharForName(char chr)
        {
            byte[] byteText = ENC.GetBytes(new char[] { chr });

            if (byteText.Length == 1)
            {
                return false;
            }
            else if (byteText.Length == 2)
            {
                UInt16 wordValue = (UInt16)(byteText[0] << 8 | byteText[1]);
                if (0x8540 <= wordValue && wordValue <= 0x889E)
                    return true;
                if (0xEB40 <= wordValue && wordValue <= 0xEFFC)
                    return true;
                if (0xF040 <= wordValue && wordValue <= 0xFFFF)
                    return true;
                else
                    return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 文字列 文字数カウント(バイト数)
        ///</summary>
        /// <returns>int:文字列の長さ(バイト数)</returns>
        public static int LenB(string target)
        {
            return System.Text.Encoding.GetEncoding(ProgramBase.ENCODING_UTF8).GetByteCount(target);
        }

        /// <summary>
        /// 文字列 1-size バイト目取出
        /// </summary>
        /// <returns>string:取出文字列(バイト数)</returns>
        public static string LeftB(string target, int size)
        {
            return MidB(target, 1, size);
        }

        /// <summary>
        /// 文字列 pos バイト目以後を抽出
        /// </summary>
        /// <returns>string:取出文字列(バイト数)</returns>
        public static string MidB(string target, int pos)
        {
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding(ENCODING_UTF8);
            byte[] bytes = enc.GetBytes(target);
            return enc.GetString(bytes, pos - 1, bytes.Length - pos + 1);
        }

        /// <summary>
        /// 文字列 pos バイト目から ｻｲｽﾞバイト分を抽出
        /// </summary>
        /// <returns>string:取出文字列(バイト数)</returns>
        public static string MidB(string target, int pos, int size)
        {
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding(ENCODING_UTF8);
            byte[] bytes = enc.GetBytes(target);
            return enc.GetString(bytes, pos - 1, size);
        }

        /// <summary>
        /// 文字列 size バイトを取出
        /// </summary>
        /// <returns>string:取出文字列(バイト数)</returns>
        public static string RightB(string target, int size)
        {
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding(ENCODING_UTF8);
            byte[] bytes = enc.GetBytes(target);
            return enc.GetString(bytes, bytes.Length - size, size );
        }

        /// <summary>
        /// 文字列を数値に変換
        /// </summary>
        /// <returns>true:変換成功 false:変換失敗(既定値を設定)</returns>
        public static bool ToInt(ref int Output, string Input, int DefaultVal)
        {
            int cResult;

            if (int.TryParse(Input, out cResult))
            {
                Output = cResult;
                return true;
            }
            else
            {
                Output = DefaultVal;
                return false;
            }
        }

        /// <summary>
        /// 文字列を数値に変換
        /// </summary>
        /// <returns>int:変換結果(失敗時は既定値)</returns>
        public static int ToInt(string Input, int DefaultVal)
        {
            int cResult;
            return int.TryParse(Input, out cResult) ? cResult : DefaultVal;
        }

        /// <summary>
        /// 機器通信事前状態チェック
        /// </summary>
        /// <returns>機器通信可否区分</returns>
        public static DialogResult GetMachineStatus(MachineStatus MachineSta, ref string ErrMes, bool EmerMode)
        {
            DialogResult res = DialogResult.OK;

            if (EmerMode)
            {
                switch (MachineSta)
                {
                    //正常
                    case MachineStatus.Status3:     //1:待受処理中(待受)
                    case MachineStatus.Status4:     //2:待受処理中(パラメータ設定中)
                        // 何もしない
                        res = DialogResult.OK;
                        break;

                    // 中断確認
                    case MachineStatus.Status7:     //3:ファイル処理中(一括取出し中)
                    case MachineStatus.Status8:     //4:ファイル処理中(取込み中)
                    case MachineStatus.Status9:     //5:ファイル処理中(FTP取込み中)
                    case MachineStatus.Status10:    //6:ファイル処理中(FTP書出し中)
                    case MachineStatus.Status14:    //19:定期点検処理中

                    case MachineStatus.Status15:    //36:定期メンテナンス処理中
                    case MachineStatus.Status35:    //97:定期メンテナンス処理中
                        res = DialogResult.OK;
                        ErrMes = "本体操作中です。\r\n" + "本体装置の操作を中断し、緊急案内の操作を開始しますか？";
                        break;

                    // 中断確認
                    case MachineStatus.Status11:    //7:録音処理中(単体録音中)
                    case MachineStatus.Status12:    //9:録音処理中(三者録音中)
                    case MachineStatus.Status13:    //11:録音処理中(内線録音中)

                    case MachineStatus.Status27:    //33:録音処理中(単体外部音源録音中)
                    case MachineStatus.Status28:    //35:録音処理中(三者外部音源録音中)
                    case MachineStatus.Status29:    //37:録音処理中(内線外部音源録音中)
                        res = DialogResult.OK;
                        ErrMes = "本体装置でメッセージの録音中です。\r\n" + "録音を終了し、緊急案内の操作を開始しますか？";
                        break;

                    // 通信不可
                    case MachineStatus.Status5:     //51:出力処理中(テストメッセージ中)
                    case MachineStatus.Status6:     //59:出力処理中(テストメッセージ中(外部音源))

                    case MachineStatus.Status16:    //65:リセット処理中
                    case MachineStatus.Status17:    //67:リセット処理中(メッセージ動作部のみ)

                    case MachineStatus.Status18:    //39:メッセージ削除処理中
                    case MachineStatus.Status19:    //41:メッセージ削除処理中(外部音源)

                    case MachineStatus.Status30:    //81:メッセージ整理中
                    case MachineStatus.Status31:    //83:メッセージ整理中(外部音源)
                        res = DialogResult.No;
                        ErrMes = "本体操作中のため通信できません";
                        break;

                    // 通信不可(放送禁止)
                    case MachineStatus.Status32:    //93:メッセージ整理中放送禁止
                    case MachineStatus.Status33:    //95:メッセージ整理中(外部音源)放送禁止
                    case MachineStatus.Status34:    //127:放送禁止
                        res = DialogResult.No;
                        ErrMes = "本体操作中のため通信できません";
                        break;

                    // 終了のみ(リトライ不可)
                    case MachineStatus.Status20:    //49:緊急案内処理中
                    case MachineStatus.Status21:    //17:緊急案内処理中(外部音源)
                    case MachineStatus.Status22:    //64:緊急案内処理中(促音設定)
                    case MachineStatus.Status23:    //65:緊急案内処理中(促音設定-外部音源)
                    case MachineStatus.Status24:    //81:緊急案内処理中(技PC接続中)
                    case MachineStatus.Status25:    //99:緊急案内処理中(バックアップ処理中)
                    case MachineStatus.Status26:    //101:緊急案内処理中(復旧録音中)
                        res = DialogResult.No;
                        ErrMes = "本体装置が緊急案内操作中のため通信できません。";
                        break;

                    // 接続失敗(リトライ不可)
                    case MachineStatus.Status0:     //本体切断
                    case MachineStatus.Status36:    //32768:ファーム更新中
                    default:
                        res = DialogResult.Abort;
                        ErrMes = "本体装置との接続に失敗しました。";
                        break;
                }
            }
            else
            {
                switch (MachineSta)
                {
                    //正常
                    case MachineStatus.Status3:     //1:待受処理中(待受)
                    case MachineStatus.Status4:     //2:待受処理中(パラメータ設定中)
                    case MachineStatus.Status5:     //51:出力処理中(テストメッセージ中)
                    case MachineStatus.Status6:     //59:出力処理中(テストメッセージ中(外部音源))
                    case MachineStatus.Status7:     //3:ファイル処理中(一括取出し中)
                    case MachineStatus.Status8:     //4:ファイル処理中(取込み中)
                    case MachineStatus.Status9:     //5:ファイル処理中(FTP取込み中)
                    case MachineStatus.Status10:    //6:ファイル処理中(FTP書出し中)
                    case MachineStatus.Status11:    //7:録音処理中(単体録音中)
                    case MachineStatus.Status12:    //9:録音処理中(三者録音中)
                    case MachineStatus.Status13:    //11:録音処理中(内線録音中)
                    case MachineStatus.Status14:    //19:定期点検処理中
                    case MachineStatus.Status15:    //36:定期メンテナンス処理中
                    case MachineStatus.Status16:    //65:リセット処理中
                    case MachineStatus.Status17:    //67:リセット処理中(メッセージ動作部のみ)
                    case MachineStatus.Status18:    //39:メッセージ削除処理中
                    case MachineStatus.Status19:    //41:メッセージ削除処理中(外部音源)
                    case MachineStatus.Status27:    //33:録音処理中(単体外部音源録音中)
                    case MachineStatus.Status28:    //35:録音処理中(三者外部音源録音中)
                    case MachineStatus.Status29:    //37:録音処理中(内線外部音源録音中)
                    case MachineStatus.Status30:    //81:メッセージ整理中
                    case MachineStatus.Status31:    //83:メッセージ整理中(外部音源)
                    case MachineStatus.Status32:    //93:メッセージ整理中放送禁止
                    case MachineStatus.Status33:    //95:メッセージ整理中(外部音源)放送禁止
                    case MachineStatus.Status34:    //127:放送禁止
                    case MachineStatus.Status35:    //97:定期メンテナンス処理中
                        res = DialogResult.OK;
                        break;

                    // 終了のみ(リトライ不可)
                    case MachineStatus.Status20:    //49:緊急案内処理中
                    case MachineStatus.Status21:    //17:緊急案内処理中(外部音源)
                    case MachineStatus.Status22:    //64:緊急案内処理中(促音設定)
                    case MachineStatus.Status23:    //65:緊急案内処理中(促音設定-外部音源)
                    case MachineStatus.Status24:    //81:緊急案内処理中(技PC接続中)
                    case MachineStatus.Status25:    //99:緊急案内処理中(バックアップ処理中)
                    case MachineStatus.Status26:    //101:緊急案内処理中(復旧録音中)
                        res = DialogResult.No;
                        ErrMes = "本体装置が緊急案内操作中のため通信できません。";
                        break;

                    // 終了
                    case MachineStatus.Status0:     //本体切断
                    case MachineStatus.Status36:    //32768:ファーム更新中
                    default:
                        res = DialogResult.Abort;
                        ErrMes = "本体装置との接続に失敗しました。";
                        break;
                }
            }

            return res;
        }

        /// <summary>
        /// ﾊﾞｰｼﾞｮﾝ情報比較チェック(上位2桁まで)
        /// </summary>
        /// <returns>true:OKﾊﾞｰｼﾞｮﾝ false:NGﾊﾞｰｼﾞｮﾝ</returns>
        public static bool VerCheck(string target, string version)
        {
            bool ret = true;

            //ﾊﾟﾗﾒｰﾀチェック
            string[] targetVer = target.Split('.');
            string[] versionVer = version.Split('.');

            //上位2桁までの比較
            if ((targetVer[0] != versionVer[0]) || (targetVer[1] != versionVer[1]))
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// 書込み可否チェック
        /// </summary>
        /// <returns>true:書込み可 false:書込み不可</returns>
        public static bool IsFolderAccessPermissionCheck(string path)
        {
            bool ret = true;

            try
            {
                System.Security.Principal.WindowsPrincipal SID = new System.Security.Principal.WindowsPrincipal(System.Security.Principal.WindowsIdentity.GetCurrent());

                // 存在するフォルダまで遡る
                string parentDirectory = path;
                while (!System.IO.Directory.Exists(parentDirectory))
                {
                    parentDirectory = System.IO.Path.GetDirectoryName(parentDirectory);
                    if (parentDirectory == null)
                    {
                        return false;
                    }
                }

                foreach (System.Security.AccessControl.AuthorizationRule rule in System.IO.Directory.GetAccessControl(parentDirectory).GetAccessRules(true, true, typeof(System.Security.Principal.NTAccount)))
                {
                    // ユーザーIDと一致するか判定
                    if (SID.IsInRole(rule.IdentityReference.Value))
                    {
                        System.Security.AccessControl.FileSystemAccessRule sr = (System.Security.AccessControl.FileSystemAccessRule)rule;

                        if ((sr.FileSystemRights & System.Security.AccessControl.FileSystemRights.FullControl) > 0)
                        {
                            if (sr.AccessControlType == System.Security.AccessControl.AccessControlType.Deny)
                            {
                                ret = false;
                                break;
                            }
                        }
                    }
                }
            }
            catch ( Exception ex)
            {
                ret = false;
                WriteTextLog(LogType.CAUTION, LOG_CODE_WARNING, DEBUG_LEVEL0, System.Reflection.MethodBase.GetCurrentMethod().Name + "():" + ex.Message);
            }

            return ret;
        }

        /// <summary>
        /// 処理中の表示（フォーム起動）
        /// </summary>
        public static void ShowProcessingMessage(Action action, string message = null)
        {
            using (var form = new frmProcessingMessage())
            {
                form.Message = message;
                form._BackGroundAction = action;
                form.ShowDialog();
            }
        }

        /// <summary>
        ///  System.Diagnostics.StopwatchオブジェクトからstringへConvert
        /// </summary>
        /// <param name="sw">Stopwatch</param>
        /// <returns>Stopwatchのstringフォーマット</returns>
        public static string SwToString(Stopwatch sw)
        {
            return string.Format("{0}時間 {1}分 {2}秒 {3:000}ミリ秒", sw?.Elapsed.Hours, sw?.Elapsed.Minutes, sw?.Elapsed.Seconds, sw?.Elapsed.Milliseconds);
        }
        #endregion
    }
}
