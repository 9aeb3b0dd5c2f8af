/*
 * Shows today's schedule for up to ten guidance groups, read from the main unit, and lets the
 * operator mark groups for a move-up response and send those marks to the unit. On load and on
 * each display update, GetSetting runs on a worker thread while a modal wait message blocks the UI
 * thread. That thread connects, locks the unit, reads its clock and response status, downloads
 * settings over FTP and imports them into the shared list fields. The UI thread then checks
 * _Result, closing the form on failure or letting DispInfo build today's steps per group for the
 * pattern list control. A one-second timer sends a keep-alive every 30 ticks and ends the session
 * after 600, while _TcpSending and WaitTcpSend make callers wait a bounded time while another
 * command is in flight.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Timers;
using System.Threading;

using TS_500PC.Base;
using TS_500PC.Entities;
using TS_500PC.Control;
using TS_500PC.Logic;

namespace TS_500PC
{
    public partial class frmMoveUp : frmScheduleBase
    {
        //応答ステータス読込みのデータ中の開始位置
        private const int ResponseStatusStartIndex = 6;
        //応答チャネル番号読込みのデータ中の開始位置
        private const int ResponseChannelStartIndex = 16;

        //判定ロジッククラスのインスタンス保持用
        private CMoveUpPatternListLogic _Logic;
        //初期設定取得用
        private List<T_GROUP> _GroupList;
        //初期設定取得用
        private List<T_LINEGROUP> _LineGrpTbl;
        //スケジュール設定取得用
        private List<T_DAYSTEP> _DayStepList;
        //スケジュール設定取得用
        private List<T_DAYPATTERN> _DayPatternList;
        //スケジュール設定取得用
        private List<T_CALENDAR> _CalendarList;
        /// <summary>
        /// Message settings imported by GetSetting and handed to the pattern list control by
        /// DispInfo.
        /// </summary>
        private List<T_MESSAGE> _MessageList;

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so its handler reaches the
        /// UI only through Invoke.
        /// </summary>
        private System.Timers.Timer _Timer = new System.Timers.Timer();

        //設定取得中に表示するメッセージ
        private frmProcessingMessage _printMessage = new frmProcessingMessage();

        //本日のパターン保持用
        private int[] _TodayPattern;
        //案内グループ使用／非使用情報保持用
        private bool[] _UseGroup;
        //繰上げ応答の有無情報保持用
        private bool[] _MoveUpGroup;
        //応答ステータス保持用
        private GroupResStatus[] _ResponseStatus;
        //応答チャネル番号保持用
        private int[] _ResponseChannel;
        //繰上げ応答が可能か
        private bool[] _MoveUpEnable;

        //本体の装置時刻保持用
        private DateTime _MachineTime;

        //本体をロックしているか
        private bool _MachineLock;

        /// <summary>
        /// Connection object supplied by the caller; this form may connect, lock or disconnect it,
        /// and its DialogResult tells the caller whether the lock was taken.
        /// </summary>
        private CTcpLogic _TcpLogic;
        /// <summary>
        /// Set just around each command sent through _TcpLogic; WaitTcpSend polls it, and the timer
        /// skips its keep-alive while it is true.
        /// </summary>
        private bool _TcpSending;

        /// <summary>
        /// Timer ticks counted since the timer first started; a multiple of 30 triggers a
        /// keep-alive and 600 triggers the timeout. The display update does not restart it.
        /// </summary>
        private int _Cnt;

        /// <summary>
        /// When true, GetSetting connects if the link is down and sends the lock command; both Load
        /// and the display update set it before starting the read.
        /// </summary>
        private bool _Lock;

        /// <summary>
        /// Outcome of the last GetSetting run, written on the worker thread and read by the UI
        /// thread once the wait dialog closes; a false value also clears _MachineLock.
        /// </summary>
        private bool _Result;

        /// <summary>
        /// The connection is stored here but not opened; GetSetting opens it later.
        /// </summary>
        public frmMoveUp(CTcpLogic TcpLogic)
        {
            InitializeComponent();

            _TcpLogic = TcpLogic;

            //繰上げ応答モニターの番号は１固定
            _Logic = new CMoveUpPatternListLogic();
            _GroupList = new List<T_GROUP>();
            _LineGrpTbl = new List<T_LINEGROUP>();
            _DayStepList = new List<T_DAYSTEP>();
            _DayPatternList = new List<T_DAYPATTERN>();
            _CalendarList = new List<T_CALENDAR>();
            _MessageList = new List<T_MESSAGE>();
            // Each per-group array has ten slots, and group n always uses index n - 1.
            _UseGroup = new bool[10];
            _MoveUpGroup = new bool[10];
            _ResponseStatus = new GroupResStatus[10];
            _ResponseChannel = new int[10];
            _MoveUpEnable = new bool[10];
            _MachineTime = new DateTime();

            // The control starts on group 1, so SetButtonEnable's index GroupId - 1 is 0 before
            // any selection is made.
            this.uctMoveUpPatternList.DefaultSetting();
            this.uctMoveUpPatternList.GroupId = 1;

            this.WizardVisible = false;
            this.BlueLineVisible = false;
        }
        private void frmMoveUp_Load(object sender, EventArgs e)
        {
            //タイマーにイベントハンドラを登録
            _Timer.Elapsed += new ElapsedEventHandler(this.OnElapsed_TimersTimer);
            // The interval is in milliseconds, so each _Cnt tick is about one second and the
            // 600-tick limit is about ten minutes.
            _Timer.Interval = 1000;

            //繰上げ応答状態初期化（全グループ）
            for(int i=0; i<10; i++)
            {
                // All groups are reset before the read; GetSetting then overwrites status and
                // channel from the unit's reply, and only a failed read leaves these defaults.
                _MoveUpGroup[i] = false;
                _ResponseStatus[i] = GroupResStatus.Stop;
                _ResponseChannel[i] = 0;
            }

            // Asks GetSetting to connect if needed and to lock the unit.
            _Lock = true;
            //本体装置情報取得処理を別スレッドで実行する
            var GetSet = new Thread(GetSetting);
            GetSet.Name = "GetSet";
            // The worker runs GetSetting while the UI thread blocks in ShowDialog below;
            // GetSetting's finally closes the dialog through Invoke, which lets this method
            // continue.
            GetSet.Start();
            _printMessage.Message = "しばらくお待ちください。";
            _printMessage.ShowDialog(this);
            _printMessage.Refresh();

            // When _Result is false, GetSetting has already logged the error and shown it, so the
            // form only closes.
            if (!_Result)
            {
                this.Close();
                return;
            }

            // The timer starts only after a successful read, so keep-alives and the timeout apply
            // only once the unit is locked.
            _Timer.Start();

            // GroupUse was set by GetSetting through Invoke; the layout must be chosen from it
            // before DispInfo fills the control.
            this.SetControl(uctMoveUpPatternList.GroupUse);
            DispInfo();
            this.uctMoveUpPatternList.AddEventHandle();
            this.uctMoveUpPatternList.SelectGroupChanged += uctMoveUpPatternList_SelectGroupChanged;
        }

        /// <summary>
        /// Stops the timer first so no further tick sends a keep-alive or closes the form during
        /// closing.
        /// </summary>
        private void frmMoveUp_FormClosing(object sender, FormClosingEventArgs e)
        {
            _Timer.Stop();
            _Timer.Dispose();
            try
            {
                // If the lock is held, the result is Yes and the connection stays open for the
                // caller; otherwise an open connection is dropped and the result is No.
                if (_MachineLock)
                {
                    //設定を読み込んで閉じた場合、Yesが戻り値
                    this.DialogResult = DialogResult.Yes;
                }
                else
                {
                    if (_TcpLogic.TcpStatus()) _TcpLogic.DisConnect();
                    //新規で閉じた場合、Noが戻り値
                    this.DialogResult = DialogResult.No;
                }
            }
            catch (Exception ex)
            {
                ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, 0, string.Format("本体装置との通信に失敗しました。({0})", ex.Message));
                MessageBox.Show("本体装置との通信に失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Left cleared so nothing waits on a command from this form after it closes.
            _TcpSending = false;
        }

        /// <summary>
        /// Runs once per second on a thread-pool thread, so any UI work goes through Invoke.
        /// </summary>
        private void OnElapsed_TimersTimer(object sender, ElapsedEventArgs e)
        {
            // At 600 ticks the lock flag is cleared, so FormClosing reports No; the connection is
            // dropped, then a warning is shown and the form closed on the UI thread.
            if (_Cnt >= 600)
            {
                _Timer.Stop();
                _Timer.Dispose();

                _MachineLock = false;

                _TcpLogic.DisConnect();
                this.Invoke(new Action(() =>
                {
                    MessageBox.Show("一定時間が経過したため、処理を中断しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }));
                this.Invoke(new Action(() =>
                {
                    this.Close();
                }));
            }
            // Ticks 0, 30, 60 and so on send a keep-alive when the link is up and no other command
            // is in flight.
            if (_Cnt % 30 == 0)
            {
                if (_TcpSending == false)
                {
                    if (_TcpLogic.TcpStatus())
                    {
                        _TcpSending = true;
                        _TcpLogic.KeepCmd();
                        _TcpSending = false;
                    }
                }
                else
                {
                    // If another command is in flight on a multiple of 30, the tick returns before
                    // incrementing, so _Cnt stays on that value and the keep-alive is retried on
                    // the next tick.
                    return;
                }
            }
            _Cnt++;
        }

        //画面表示更新
        private void DispInfo(int patternNo = 1)
        {
            //スケジュール情報保持用
            List<T_DAYSTEP> DayStepList = new List<T_DAYSTEP>();
            // DayStepList gathers today's steps for all ten groups and DayPatternList one pattern
            // per group; both are built fresh on each call and handed to the control.
            List<T_DAYPATTERN> DayPatternList = new List<T_DAYPATTERN>();

            // The body runs as a delegate passed to MethodTryCatch. The group-change handler is
            // detached while the control is refilled, so changes made here do not call
            // SetButtonEnable midway, and it is attached again at the end.
            this.MethodTryCatch(() =>
            {
                this.uctMoveUpPatternList.SelectGroupChanged -= uctMoveUpPatternList_SelectGroupChanged;

                //本日のパターンを取得
                _TodayPattern = _Logic.GetPatternByGroup(_CalendarList, _MachineTime.Year, _MachineTime.Month, _MachineTime.Day);

                //スケジュール情報を取得
                for (int i = 0; i < 10; i++)
                {
                    // _TodayPattern[i] is the pattern number that GetPatternByGroup gives group i
                    // + 1 for the unit's date, so each group brings in its own pattern and steps.
                    DayPatternList.Add(_Logic.GetPattern(_DayPatternList, i + 1, _TodayPattern[i]));
                    //本日のスケジュール情報を取得
                    DayStepList.AddRange(_Logic.GetDayStepInfo(_DayStepList, i + 1, _TodayPattern[i]));
                }

                // The control gets the imported group and message lists as they are, but only
                // today's steps and patterns.
                uctMoveUpPatternList.Group = this._GroupList;
                uctMoveUpPatternList.DayStep = DayStepList;
                uctMoveUpPatternList.DayPattern = DayPatternList;
                uctMoveUpPatternList.Message = this._MessageList;

                //繰上げ応答中の場合、表示を更新
                for(int i=0; i<10; i++)
                {
                    // For a group the unit already reports in move-up, the span is drawn as
                    // already applied instead of as a local mark.
                    if(_ResponseStatus[i] == GroupResStatus.MoveUp)
                    {
                        // Two lookups: the step returned for the unit's current time, then the one
                        // returned for that step's start. With the unit at 14:37, a step at 15:00
                        // and one after it at 16:30, the span runs from 14:30 to 16:30.
                        T_DAYSTEP nextStep = _Logic.GetNextStep(i + 1, _MachineTime.Hour, _MachineTime.Minute, uctMoveUpPatternList.DayStep);

                        if (nextStep != null) nextStep = _Logic.GetNextStep(i + 1, nextStep.StartHour, nextStep.StartMinute, uctMoveUpPatternList.DayStep);
                        if (nextStep == null)
                        {
                            // Minutes are rounded down to ten, so 14:37 gives 14:30; with no
                            // second step, the span ends at 24:00, the end of the day.
                            uctMoveUpPatternList.SetMoveUpAlready(i + 1, _MachineTime.Hour, (_MachineTime.Minute / 10) * 10, 24, 0);
                        }
                        else
                        {
                            uctMoveUpPatternList.SetMoveUpAlready(i + 1, _MachineTime.Hour, (_MachineTime.Minute / 10) * 10, nextStep.StartHour, nextStep.StartMinute);
                        }
                    }
                }

                //画面表示更新
                uctMoveUpPatternList.DispInfo();

                this.uctMoveUpPatternList.SelectGroupChanged += uctMoveUpPatternList_SelectGroupChanged;

                // Button states depend on the data just loaded, so they are recomputed last.
                this.SetButtonEnable();
            });

        }

        /// <summary>
        /// Marks only the selected group and draws its span; nothing reaches the unit until the
        /// Send button is pressed.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            //現在、案内メッセージ設定がされていたら、繰上げできない。
            int currentMessage = _Logic.GetCurrentMessage(uctMoveUpPatternList.GroupId, _MachineTime.Hour, _MachineTime.Minute, uctMoveUpPatternList.DayStep);

            // Refused when a message is active for the group now, or when the unit already reports
            // this group in move-up.
            if ((currentMessage != 0) || (_ResponseStatus[uctMoveUpPatternList.GroupId - 1] == GroupResStatus.MoveUp))
            {
                MessageBox.Show("現在、案内メッセージが設定されています。繰上げはできません。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //当日に設定されているか、スケジュールが入っているかのチェック
            T_DAYSTEP nextStep = _Logic.GetNextStep(uctMoveUpPatternList.GroupId, _MachineTime.Hour, _MachineTime.Minute, uctMoveUpPatternList.DayStep);
            // No step after the current time, or one with PatternId 0, leaves nothing to move up
            // today.
            if ((nextStep == null) || (nextStep.PatternId == 0))
            {
                //当日のスケジュール情報は設定されていません。
                MessageBox.Show("本日設定されている案内メッセージはありません。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // The second lookup gives the span's end, the start of the step after the next
                // one, in the same way as in DispInfo.
                nextStep = _Logic.GetNextStep(uctMoveUpPatternList.GroupId, nextStep.StartHour, nextStep.StartMinute, uctMoveUpPatternList.DayStep);

                if (nextStep == null)
                {
                    uctMoveUpPatternList.SetMoveUp(uctMoveUpPatternList.GroupId, _MachineTime.Hour, (_MachineTime.Minute / 10) * 10, 24, 0);
                }
                else
                {
                    uctMoveUpPatternList.SetMoveUp(uctMoveUpPatternList.GroupId, _MachineTime.Hour, (_MachineTime.Minute / 10) * 10, nextStep.StartHour, nextStep.StartMinute);
                }

                // The mark is what btnSet_Click sends, and it enables the Reset button for this
                // group.
                _MoveUpGroup[uctMoveUpPatternList.GroupId - 1] = true;
            }

            // Recomputing disables Move Up for a group that has just been marked.
            SetButtonEnable();
        }

        /// <summary>
        /// Clears every local mark and rereads everything from the unit; btnSet_Click also ends
        /// here after each send that did not lose the connection.
        /// </summary>
        private void btnDispUpdate_Click(object sender, EventArgs e)
        {
            // The control's handlers are detached during the reread and restored after DispInfo.
            this.uctMoveUpPatternList.RemoveEventHandle();
            for (int i = 0; i < 10; i++)
            {
                _MoveUpGroup[i] = false;
                uctMoveUpPatternList.ResetMoveUp(i+1);
            }

            // The unit is locked again; if the read fails, _MachineLock is cleared and the form
            // closes.
            _Lock = true;
            //本体装置情報取得処理を別スレッドで実行する
            var GetSet = new Thread(GetSetting);
            GetSet.Name = "GetSet";
            GetSet.Start();
            _printMessage.Message = "しばらくお待ちください。";
            _printMessage.ShowDialog(this);
            _printMessage.Refresh();

            if (!_Result)
            {
                this.Close();
                return;
            }

            // The same steps as in Load, so the layout and display match the newly read settings.
            this.SetControl(uctMoveUpPatternList.GroupUse);
            DispInfo();
            this.uctMoveUpPatternList.AddEventHandle();

            this.SetButtonEnable();
        }

        /// <summary>
        /// Clears only the selected group's mark, and only if that group was marked.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            if (_MoveUpGroup[uctMoveUpPatternList.GroupId-1])
            {
                uctMoveUpPatternList.ResetMoveUp(uctMoveUpPatternList.GroupId);
                _MoveUpGroup[uctMoveUpPatternList.GroupId - 1] = false;
            }
            SetButtonEnable();
        }

        /// <summary>
        /// Sends the marks of all ten groups in one command. After the try, the finally block
        /// either closes the form or rereads the unit.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            bool _TcpError = false;

            //繰上げ応答するパターンが設定されているかをチェックする。
            if (!_MoveUpGroup.Any((x => x == true)))
            {
                //繰上げ応答するパターンが選択されていません。
                MessageBox.Show("繰上げ応答するパターンが選択されていません。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Returning here, before the try, skips the reread in the finally block, so the
                // display keeps its state.
                return;
            }

            //本体装置との通信
            try
            {
                // Waits for a keep-alive in flight so two commands do not overlap on the link.
                WaitTcpSend();
                _TcpSending = true;
                // MoveUpCommand gets all ten marks at once, index i standing for group i + 1.
                bool _Result = _TcpLogic.MoveUpCommand(_MoveUpGroup);
                _TcpSending = false;
                if (!_Result)
                {
                    // A failed command with the link down is treated as lost communication and
                    // closes the form. With the link still up, the unit's error code is turned
                    // into the log text, the shown message and its icon.
                    if (!(_TcpLogic.TcpStatus()))
                    {
                        _TcpError = true;
                        ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, 0, "本体装置との通信にタイムアウトしました。");
                        MessageBox.Show("本体装置との通信に失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, 0, CTcpLogic.ConvCodeToStr(string.Format("繰上げ応答のセットに失敗しました。({0})", _TcpLogic.ErrorMessage), _TcpLogic.ErrorCode, true));
                        MessageBox.Show(CTcpLogic.ConvCodeToStr("繰上げ応答のセットに失敗しました。", _TcpLogic.ErrorCode, false), "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, CTcpLogic.ConvCodeToIcon(_TcpLogic.ErrorCode));
                    }
                }
                if (_Result)
                {
                    ProgramBase.WriteTextLog(LogType.INFO, ProgramBase.LOG_CODE_INFO, 0, "繰上げ応答のセットに成功しました。");
                    MessageBox.Show("繰上げ応答のセットに成功しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // The finally block still runs after this return and after the one in the catch.
                return;
            }
            catch (Exception ex)
            {
                _TcpSending = false;
                ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, 0, string.Format("本体装置との通信に失敗しました。({0})", ex.Message));
                MessageBox.Show("本体装置との通信に失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                _TcpSending = false;

                // After a lost link the form closes. Otherwise the display update clears every
                // mark and reloads, so a group the unit accepted now shows its MoveUp status.
                if (_TcpError)
                {
                    this.Close();
                }
                else
                {
                    btnDispUpdate_Click(sender, e);
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Selecting another group recomputes which buttons apply to it.
        /// </summary>
        private void uctMoveUpPatternList_SelectGroupChanged(object sender, EventArgs e)
        {
            SetButtonEnable();
        }

        //装置から案内メッセージ、スケジュール設定を取得
        private void GetSetting()
        {
            //応答・時間待ち･スケジュールの接続の種別を格納する構造体
            stInitSelect stSel = new stInitSelect();
            //案内メッセージ設定情報メインの情報保持用
            List<stExportMes> ExportMessageList = new List<stExportMes>();
            //年間スケジュール設定（休日）情報保持用
            List<T_HOLIDAY> HolidayList = new List<T_HOLIDAY>();
            //年間スケジュール設定（年別）情報保持用
            List<T_YEAR> YearScheduleList = new List<T_YEAR>();

            // The three schedule lists are reused across reads and emptied here first; the group
            // and line tables are instead replaced with new lists just before their import.
            _CalendarList.Clear();
            _DayStepList.Clear();
            _DayPatternList.Clear();

            CDataAccess DataAccess = new CDataAccess();

            //FTP通信用インスタンス生成
            byte[] userBytes = {
                                0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
                                0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
                           };
            byte[] passwordBytes = {
                                0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
                                0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
                           };
            CFtpLogic maintenanceFtp = new CFtpLogic(CCryptography.DecryptBytes(userBytes), CCryptography.DecryptBytes(passwordBytes));

            //転送用のファイル設置場所作成
            string setFolderPath = string.Format(@"{0}\{1}", ProgramBase._FtpWorkPath, "TS-500_NORBERIA");

            //装置応答モニター情報取得用
            byte[] respMonInfo = new byte[256];
            // Four-byte scratch buffer reused for each group's channel number.
            byte[] tmpbuf = new byte[4];
            try
            {
                //LOCKするときに接続されていなかったら
                if (_Lock && !_TcpLogic.TcpStatus())
                {
                    // Only a failed connect ends the read here; an open link is reused as it is.
                    if (!_TcpLogic.Connect())
                    {
                        _Result = false;
                        ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, 0, string.Format("本体装置との接続に失敗しました。({0})", _TcpLogic.ErrorMessage));
                        this.Invoke(new Action(() =>
                        {
                            MessageBox.Show(this, "本体装置との接続に失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }));
                        return;
                    }
                }
                // Every TCP step below follows one pattern: wait, set _TcpSending, send, clear. On
                // failure it logs, shows the error on the UI thread through Invoke and returns,
                // leaving _Result false for the finally block.
                WaitTcpSend();
                _TcpSending = true;
                //本体装置の装置時刻を取得
                _Result = _TcpLogic.GetMachineTime(ref _MachineTime);
                _TcpSending = false;
                if (_Result == false)
                {
                    _Result = false;
                    ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, 0, CTcpLogic.ConvCodeToStr(string.Format("本体装置との通信に失敗しました。（装置時刻取得）({0})", _TcpLogic.ErrorMessage), _TcpLogic.ErrorCode, true));
                    this.Invoke(new Action(() =>
                    {
                        MessageBox.Show(this, CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", _TcpLogic.ErrorCode, false), "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, CTcpLogic.ConvCodeToIcon(_TcpLogic.ErrorCode));
                    }));
                    return;
                }

                if (_Lock)
                {
                    //装置へのアクセスロックを行う
                    WaitTcpSend();
                    _TcpSending = true;
                    _Result = _TcpLogic.MachineMonitorLock(true);
                    _TcpSending = false;
                    if (_Result == false)
                    {
                        _Result = false;
                        ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, 0, CTcpLogic.ConvCodeToStr(string.Format("本体装置との通信に失敗しました。({0})", _TcpLogic.ErrorMessage), _TcpLogic.ErrorCode, true));
                        this.Invoke(new Action(() =>
                        {
                            MessageBox.Show(this, CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", _TcpLogic.ErrorCode, false), "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, CTcpLogic.ConvCodeToIcon(_TcpLogic.ErrorCode));
                        }));
                        return;
                    }
                    // Set only after the lock command succeeds; FormClosing uses it to return Yes
                    // and keep the connection open.
                    _MachineLock = true;
                }

                //■装置応答モニター情報取得
                if (_Result == true)
                {
                    // The status reply fills the 256-byte buffer that the two loops below decode.
                    WaitTcpSend();
                    _TcpSending = true;
                    _Result = _TcpLogic.GetMachineStatusCommand(ref respMonInfo, false);
                    _TcpSending = false;
                    if (_Result == false)
                    {
                        _Result = false;
                        ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, 0, CTcpLogic.ConvCodeToStr(string.Format("本体装置との通信に失敗しました。（装置応答状態取得）({0})", _TcpLogic.ErrorMessage), _TcpLogic.ErrorCode, true));
                        this.Invoke(new Action(() =>
                        {
                            MessageBox.Show(this, CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", _TcpLogic.ErrorCode, false), "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, CTcpLogic.ConvCodeToIcon(_TcpLogic.ErrorCode));
                        }));
                        return;
                    }
                    for (int i = 0; i < 10; i++)
                    {
                        // Bytes 6 to 15 of the reply hold one status byte per group: 0 is Stop, 1
                        // Response and 2 MoveUp, and any other value is read as Stop.
                        switch (respMonInfo[ResponseStatusStartIndex + i])
                        {
                            case 0x00:
                                _ResponseStatus[i] = GroupResStatus.Stop;
                                break;
                            case 0x01:
                                _ResponseStatus[i] = GroupResStatus.Response;
                                break;
                            case 0x02:
                                _ResponseStatus[i] = GroupResStatus.MoveUp;
                                break;
                            default:
                                _ResponseStatus[i] = GroupResStatus.Stop;
                                break;
                        }
                    }

                    for (int i = 0; i < 10; i++)
                    {
                        // Group i's channel is four bytes starting at 16 + 4i, so group 1 uses
                        // bytes 16 to 19 and group 10 bytes 52 to 55.
                        System.Buffer.BlockCopy(respMonInfo, ResponseChannelStartIndex + (i * 4), tmpbuf, 0, 4);
                        // The bytes are reversed before BitConverter, which on a little-endian
                        // host reads them as big-endian: 00 00 01 02 gives 258.
                        _ResponseChannel[i] = (int)BitConverter.ToUInt32(tmpbuf.Reverse().ToArray(), 0);
                    }
                }

                {
                    byte[] patternSettingReqDataBuf = new byte[2];
                    // 宛先：親装置に対するコマンドであることを示す。
                    patternSettingReqDataBuf[0] |= 0x01;
                    // 宛先：案内装置に対するコマンドであることを示す。
                    patternSettingReqDataBuf[0] |= 0x02;
                    // 宛先：応答・時間待ち装置に対するコマンドであることを示す。
                    patternSettingReqDataBuf[0] |= 0x04;
                    // パターンの設定更新要求あり。
                    patternSettingReqDataBuf[1] = 0x00;
                    if (_Result == true)
                    {
                        WaitTcpSend();
                        _TcpSending = true;
                        // This start command, addressed with the three flag bits set above, comes
                        // before the FTP download; MachineDlEndCmd closes the sequence after it.
                        _Result = _TcpLogic.MachineStartCommand(patternSettingReqDataBuf, true);
                        _TcpSending = false;
                        if (_Result == false)
                        {
                            _Result = false;
                            ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, 0, CTcpLogic.ConvCodeToStr(string.Format("本体装置との通信に失敗しました。{0}", _TcpLogic.ErrorMessage), _TcpLogic.ErrorCode, true));
                            this.Invoke(new Action(() =>
                            {
                                MessageBox.Show(this, CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", _TcpLogic.ErrorCode, false), "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, CTcpLogic.ConvCodeToIcon(_TcpLogic.ErrorCode));
                            }));
                            return;
                        }
                    }

                    {
                        //■ファイルの転送
                        if (_Result == true)
                        {
                            // Downloads the unit's settings files into setFolderPath. The same
                            // ExportMessageList instance is passed to MessageSetImport later.
                            _Result = maintenanceFtp.FtpSetDownload(setFolderPath, ExportMessageList, true, true, false);
                            if (_Result == false)
                            {
                                _Result = false;
                                ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, 0, string.Format("本体装置との通信に失敗しました。（ファイル転送）({0})", maintenanceFtp.ErrorMessage));
                                this.Invoke(new Action(() =>
                                {
                                    MessageBox.Show(this, "本体装置との通信に失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }));
                                return;
                            }
                        }
                    }

                    {
                        // Unlike the other steps this failure does not return, but with _Result
                        // false every later step is skipped, including the download end command.
                        if ((_Result == true) && (maintenanceFtp.FtpDownloadMesSet(setFolderPath) == false))
                        {
                            _Result = false;
                            ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, 0, string.Format("本体装置との通信に失敗しました。（ファイル転送）({0})", maintenanceFtp.ErrorMessage));
                            this.Invoke(new Action(() =>
                            {
                                MessageBox.Show(this, "本体装置との通信に失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }));
                        }
                    }

                    {
                        if (_Result == true)
                        {
                            WaitTcpSend();
                            _TcpSending = true;
                            _Result = _TcpLogic.MachineDlEndCmd(true);
                            _TcpSending = false;
                            if (_Result == false)
                            {
                                _Result = false;
                                ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, 0, CTcpLogic.ConvCodeToStr(string.Format("本体装置との通信に失敗しました。{0}", _TcpLogic.ErrorMessage), _TcpLogic.ErrorCode, true));
                                this.Invoke(new Action(() =>
                                {
                                    MessageBox.Show(this, CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", _TcpLogic.ErrorCode, false), "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, CTcpLogic.ConvCodeToIcon(_TcpLogic.ErrorCode));
                                }));
                                return;
                            }
                        }
                    }

                    {
                        if (_Result == true)
                        {
                            _LineGrpTbl = new List<T_LINEGROUP>();
                            _GroupList = new List<T_GROUP>();
                            // Reads the initial settings from the downloaded files, filling stSel
                            // and the two tables passed by ref.
                            _Result = DataAccess.InitSetImport(setFolderPath, false, ref stSel, ref _LineGrpTbl, ref _GroupList, true, false);
                            if (_Result == false)
                            {
                                ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, 0, string.Format("設定の読み込みに失敗しました。（初期設定）({0})", DataAccess.ErrorMessage));
                                this.Invoke(new Action(() =>
                                {
                                    MessageBox.Show(this, "設定の読み込みに失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }));
                                return;
                            }

                            this.uctMoveUpPatternList.ActMode = stSel.ActMode;
                            this.Invoke(new Action(() =>
                            {
                                // GroupUse is set on the UI thread; SetControl reads it afterwards
                                // to pick the layout.
                                uctMoveUpPatternList.GroupUse = stSel.GroupUse;
                            }));

                            //グループ使用中／不使用情報を取得
                            for (int i = 0; i < 10; i++) _UseGroup[i] = false;
                            // A group counts as in use when any line group entry refers to it;
                            // GroupId 0 is skipped and id n sets index n - 1. An id above 10
                            // throws, and the catch then reports a communication failure.
                            foreach (T_LINEGROUP LineEntitity in _LineGrpTbl)
                            {
                                if (LineEntitity.GroupId > 0) _UseGroup[LineEntitity.GroupId - 1] = true;
                            }
                            //繰上げ応答可能かのチェック処理は、画面表示時、表示更新時に行う
                            this.Invoke(new Action(() =>
                            {
                                uctMoveUpPatternList.UseGroup = _UseGroup;
                            }));
                        }
                    }

                    {
                        if (_Result == true)
                        {
                            // Fills the calendar, day step and day pattern lists that DispInfo
                            // reads; the holiday and year lists are local and dropped when this
                            // method ends.
                            _Result = DataAccess.ScheduleSetImport(setFolderPath, false, ref _CalendarList, ref _DayStepList, ref _DayPatternList, ref HolidayList, ref YearScheduleList, true);
                            if (_Result == false)
                            {
                                ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, 0, string.Format("設定の読み込みに失敗しました。（スケジュール設定）({0})", DataAccess.ErrorMessage));
                                this.Invoke(new Action(() =>
                                {
                                    MessageBox.Show(this, "設定の読み込みに失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }));
                                return;
                            }
                        }
                    }

                    {
                        if (_Result == true)
                        {
                            _Result = DataAccess.MessageSetImport(setFolderPath, ExportMessageList, 0, false, ref _MessageList, true, true, true);
                            if (_Result == false)
                            {
                                ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, 0, string.Format("設定の読み込みに失敗しました。（メッセージ設定）({0})", DataAccess.ErrorMessage));
                                this.Invoke(new Action(() =>
                                {
                                    MessageBox.Show(this, "設定の読み込みに失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }));
                                return;
                            }

                            //スケジュールで使用中のメッセージの表示色を変更
                            foreach (int ch in _DayStepList.Select(x => x.MessageChannel).Distinct())
                            {
                                // Only the first message on each channel whose ViewColor is still
                                // 0xFFFFFF is changed; channel 0 never matches.
                                T_MESSAGE Entity = _MessageList.FirstOrDefault(x => x.MessageChannelId == ch && x.MessageChannelId != 0 && x.ViewColor == 0xFFFFFF);
                                if (Entity != null) Entity.ViewColor = 0xFEFFCE;
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception ends the read as a failure and clears the flag so later commands
                // do not wait on it.
                _Result = false;
                _TcpSending = false;
                ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, 0, string.Format("本体装置との通信に失敗しました。({0})", ex.Message));
                this.Invoke(new Action(() =>
                {
                    MessageBox.Show(this, "本体装置との通信に失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
            }
            finally
            {
                _TcpSending = false;

                // Closing the wait dialog on the UI thread ends ShowDialog in Load or in the
                // display update, which then reads _Result.
                this.Invoke(new Action(() =>
                {
                    _printMessage.Close();
                }));

                // A failed read drops the lock flag, so closing the form then returns No and
                // disconnects.
                if (!_Result) _MachineLock = false;
            }
        }

        /// <summary>
        /// Two fixed layouts: the wide one shows every group when group use is on, the narrow one a
        /// single column when it is off.
        /// </summary>
        private void SetControl(bool group_use)
        {
            if (group_use)
            {
                this.Width = 904;
                this.uctMoveUpPatternList.Width = 845;
                this.grpGroup.Width = 864;
                this.btnClose.Left = 776;
                this.btnMoveUp.Left = 775;
                this.btnReset.Left = 670;
                this.btnSet.Left = 670;
            }
            else
            {
                this.Width = 275;
                this.uctMoveUpPatternList.Width = 218;
                this.grpGroup.Width = 230;
                this.btnClose.Left = 145;
                this.btnMoveUp.Left = 137;
                this.btnReset.Left = 18;
                this.btnSet.Left = 15;
            }
        }

        /// <summary>
        /// Starts every group as enabled, then clears it for any of five reasons: a message active
        /// now, the unit already in move-up, a local mark, no usable next step, or no line group
        /// using it.
        /// </summary>
        private void SetMoveUpEnable()
        {
            T_DAYSTEP nextStep;
            for (int i = 0; i < 10; i++)
            {
                _MoveUpEnable[i] = true;

                //自動案内中
                if (_Logic.GetCurrentMessage(i + 1, _MachineTime.Hour, _MachineTime.Minute, uctMoveUpPatternList.DayStep) != 0)
                {
                    _MoveUpEnable[i] = false;
                }

                //既に繰上げ応答中か？
                if(_ResponseStatus[i] == GroupResStatus.MoveUp)
                {
                    _MoveUpEnable[i] = false;
                }

                //押していたら
                if(_MoveUpGroup[i])
                {
                    _MoveUpEnable[i] = false;
                }

                //当日に設定されているか、スケジュールが入っているかのチェック
                nextStep = _Logic.GetNextStep(i + 1, _MachineTime.Hour, _MachineTime.Minute, uctMoveUpPatternList.DayStep);
                // The same next-step test as in btnMoveUp_Click, so a disabled button matches the
                // warning that button would show.
                if ((nextStep == null) || (nextStep.PatternId == 0))
                {
                    _MoveUpEnable[i] = false;
                }

                //設定がない場合
                if (_UseGroup[i] == false)
                {
                    _MoveUpEnable[i] = false;
                }
            }
        }

        /// <summary>
        /// Rebuilds all ten enable flags, then applies the selected group's flag to Move Up and its
        /// mark to Reset.
        /// </summary>
        private void SetButtonEnable()
        {
            int index = uctMoveUpPatternList.GroupId - 1;

            //繰上げ応答可能かを取得
            SetMoveUpEnable();

            btnMoveUp.Enabled = _MoveUpEnable[index];
            this.btnReset.Enabled = _MoveUpGroup[index];
            // Send, Close and Display Update always stay enabled; btnSet_Click itself warns when
            // no group is marked.
            this.btnSet.Enabled = true;
            this.btnClose.Enabled = true;
            this.btnDispUpdate.Enabled = true;
        }
        /// <summary>
        /// Polls _TcpSending every 500 ms and returns as soon as it clears. If it stays set, the
        /// loop stops after 11 sleeps, about 5.5 seconds, and the caller sends anyway.
        /// </summary>
        private void WaitTcpSend()
        {
            int _Wmax = 0;
            if (_TcpSending)
            {
                while (true)
                {
                    // _Wmax counts sleeps; the check comes before each sleep, so values 0 to 10
                    // each sleep once before 11 ends the loop.
                    if (!_TcpSending || _Wmax > 10)
                    {
                        break;
                    }
                    _Wmax++;
                    System.Threading.Thread.Sleep(500);
                }
            }
        }
    }
}
