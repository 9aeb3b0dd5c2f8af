using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TS_500PC.Base;
using TS_500PC.Logic;
using TS_500PC.SoundLogic;
using SoundApp.Control;
using SoundApp.SoundLogic;

namespace SoundApp
{
    /// <summary>
    /// 音声画面の基底フォーム（チャンネル一覧、メニュー、防災案内の送信）
    /// </summary>
    public partial class frmSoundBase : Form
    {
        // ボタンが表示する次の画面
        public CSoundMenu.SoundFunc NextForm = CSoundMenu.SoundFunc.Func_Exit;

        // 表示時に選択する行
        public int PreSelectedChannelIndex;

        // 一覧の一番上の行
        public int ShowTopChannelIndex;

        // 防災ロジック（防災案内時のみ）
        public CBosaiLogic BLogic;

        // チャンネルロジック
        public CChannelLogic ChLogic;

        // 動作モード
        public ActionMode Mode;

        // 作成する音声のフォーマット
        public CWaveHeader.FormatFlag Format;

        // 防災案内で文章変更の確認を出すか
        public bool ShowMessage_DeleteVoiceCreateSentence = false;

        // チャンネル一覧をタブで表示するか（TS-500F 全選択：案内／情報メッセージ）
        protected bool _ChannelListTabVisible = false;

        // 各一覧の行と MesTbl のインデックスの対応
        private List<int> ChannelIndexList = new List<int>();
        private List<int> ChannelIndexListTab1 = new List<int>();
        private List<int> ChannelIndexListTab2 = new List<int>();

        public frmSoundBase(ref CBosaiLogic blogic)
            : this()
        {
            this.BLogic = blogic;
        }

        public frmSoundBase()
        {
            InitializeComponent();

            this.ChLogic = new CChannelLogic();

            // デザイナでは読み込まない
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime)
                return;

            // 動作モード
            CSettingLogic cSetting = new CSettingLogic();
            if (!cSetting.ReadInitSelect(ref ProgramBase._stInitSelect))
            {
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.ChannelSettingReadError, cSetting.ErrorMessage, this.Text);
            }
            this.Mode = ProgramBase._stInitSelect.ActMode;
            this._ChannelListTabVisible = (Program._BosaiMode == CDefines.BosaiMode.DEFAULT && this.Mode == ActionMode.TS500F_Select);

            // チャンネル一覧（派生画面はこの一覧をもとに表示する）
            ReadChannel();
            ShowListView();

            this.btnSend.Visible = (Program._BosaiMode != CDefines.BosaiMode.DEFAULT);
            this.tabChannelList.Visible = this._ChannelListTabVisible;
            this.dgvChannel.Visible = !this._ChannelListTabVisible;
        }

        #region "プロパティ"

        /// <summary>
        /// チャンネル一覧をタブで表示するか
        /// </summary>
        public bool ChannelListTabVisible
        {
            get { return _ChannelListTabVisible; }
        }

        /// <summary>
        /// 選択中のチャンネル
        /// </summary>
        public int SelectedChannelId
        {
            get
            {
                int index = GetSelectedIndex();
                if (Program._BosaiMode == CDefines.BosaiMode.BOSAI_GUIDE)
                    return GetBosaiChannelIdFromGridIndex(index);
                return ChLogic.MesTbl[GetChannelIndex(index)].MessageChannelId;
            }
        }

        #endregion

        #region "イベント"

        private void frmSoundBase_Load(object sender, EventArgs e)
        {
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime)
                return;

            // 防災案内：本体装置に接続し、防災案内を取得する（初回のみ）
            if (BLogic != null)
            {
                if (!BLogic.Connected)
                {
                    this.Cursor = Cursors.WaitCursor;
                    BLogic.ChLogic = ChLogic;
                    BLogic.BosaiGuideFirstConnection();
                    this.Cursor = Cursors.Default;
                    if (!ShowBosaiError())
                    {
                        NextForm = CSoundMenu.SoundFunc.Func_Exit;
                        this.BeginInvoke(new Action(this.Close));
                        return;
                    }
                    ReadChannel();
                }
                BLogic.ChLogic = ChLogic;

                // 本体装置の防災案内を一覧に加える
                ShowListView();
            }

            // 選択状態の復元
            DataGridView dgv = GetSelectedDataGridView();
            if (0 <= PreSelectedChannelIndex && PreSelectedChannelIndex < dgv.Rows.Count)
            {
                dgv.ClearSelection();
                dgv.Rows[PreSelectedChannelIndex].Selected = true;
                dgv.CurrentCell = dgv.Rows[PreSelectedChannelIndex].Cells[0];
            }
            if (0 <= ShowTopChannelIndex && ShowTopChannelIndex < dgv.Rows.Count)
                dgv.FirstDisplayedScrollingRowIndex = ShowTopChannelIndex;
        }

        private void frmSoundBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            DataGridView dgv = GetSelectedDataGridView();
            if (dgv.Rows.Count > 0)
                ShowTopChannelIndex = dgv.FirstDisplayedScrollingRowIndex;

            // 終了時は本体装置のロックを解除する
            if (NextForm == CSoundMenu.SoundFunc.Func_Exit && BLogic != null && BLogic.Connected)
            {
                BLogic.MachineLock(false);
                BLogic.TcpDisConnect();
            }
        }

        // メニュー選択
        private void SoundMenu_SoundFuncClick(object sender, EventArgs e)
        {
            NextForm = (CSoundMenu.SoundFunc)sender;
            this.Close();
        }

        // メッセージ名の変更
        private void dgvChannel_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 2 && e.RowIndex >= 0)
            {
                DataGridView dgv = (DataGridView)sender;
                string name = Convert.ToString(dgv.Rows[e.RowIndex].Cells[2].Value);
                string dummy = "";
                int ch = ChLogic.MesTbl[GetChannelIndex(dgv, e.RowIndex)].MessageChannelId;
                if (CCommonLogic.ContainSpecialChar(name, ref dummy))
                {
                    CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.MessageNameTextInputError, this.Text);
                    dgv.CellValueChanged -= dgvChannel_CellValueChanged;
                    dgv.Rows[e.RowIndex].Cells[2].Value = ChLogic.GetChannelName(ch);
                    dgv.CellValueChanged += dgvChannel_CellValueChanged;
                    return;
                }
                ChLogic.UpdateChannelList(ch, name);
                UpdateMessageTbl();
            }
        }

        // 防災案内の送信
        private void btnSend_Click(object sender, EventArgs e)
        {
            DialogResult result;
            if (BLogic.ResponseStatus == ModeStatus.ModeOff || Program._BosaiMode == CDefines.BosaiMode.EMERGENCY_GUIDE)
                result = CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.BosaiConnect_NewMessageSendConfirm, this.Text);
            else
                result = CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.BosaiConnect_ResponseOnConfirm, this.Text);
            if (result == DialogResult.Cancel || (result == DialogResult.No && BLogic.ResponseStatus == ModeStatus.ModeOff))
                return;
            BLogic.SetResponseOn = (result == DialogResult.Yes && BLogic.ResponseStatus != ModeStatus.ModeOff);

            this.Cursor = Cursors.WaitCursor;
            UpdateMessageTbl();
            if (Program._BosaiMode == CDefines.BosaiMode.EMERGENCY_GUIDE)
            {
                // 緊急案内を送信
                if (BLogic.RegNewMessage(330))
                    CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.BosaiConnect_OperateSuccess, this.Text);
                else
                    CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.BosaiConnect_OperateError, BLogic.ErrorMessage, this.Text);
            }
            else
            {
                // 削除、新規メッセージの送信、応答セット
                BLogic.BosaiInfoUpdate();
                if (ShowBosaiError())
                {
                    if (BLogic.MessageDeleteResult == CBosaiLogic.BosaiOperateResult.NG ||
                        BLogic.NewMessageSendResult == CBosaiLogic.BosaiOperateResult.NG ||
                        BLogic.ResponseSetResult == CBosaiLogic.BosaiOperateResult.NG)
                    {
                        CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.BosaiConnect_OperateError,
                            string.Format("削除：{0}\r\n新規メッセージ：{1}\r\n応答セット：{2}\r\n{3}",
                                BLogic.GetOperateResultText(BLogic.MessageDeleteResult),
                                BLogic.GetOperateResultText(BLogic.NewMessageSendResult),
                                BLogic.GetOperateResultText(BLogic.ResponseSetResult),
                                BLogic.ErrorMessage), this.Text);
                    }
                    else
                    {
                        CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.BosaiConnect_OperateSuccess, this.Text);
                    }
                }
                ReadChannel();
                ShowListView();
            }
            this.Cursor = Cursors.Default;
        }

        #endregion

        #region "処理"

        // 防災ロジックのエラー表示 true:エラーなし
        private bool ShowBosaiError()
        {
            switch (BLogic.ErrorCode)
            {
                case CBosaiLogic.BosaiErrorCode.OK:
                    return true;
                case CBosaiLogic.BosaiErrorCode.BOSAI_GUIDE_RECORD_TS:
                    CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.BosaiConnect_BosaiGuideRecordTS, this.Text);
                    break;
                case CBosaiLogic.BosaiErrorCode.TS_OPERATING:
                    CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.BosaiConnect_MachineOperating, this.Text);
                    break;
                case CBosaiLogic.BosaiErrorCode.TS_LAN_OPERATING:
                    CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.BosaiConnect_MachineOperatingLAN, this.Text);
                    break;
                case CBosaiLogic.BosaiErrorCode.TS_EMMERGENCY_OPERATING:
                    CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.BosaiConnect_EmergencyOperating, this.Text);
                    break;
                default:
                    CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.BosaiConnect_Error, BLogic.ErrorMessage, this.Text);
                    break;
            }
            return false;
        }

        // チャンネル情報の読み込み
        private void ReadChannel()
        {
            ChLogic.MesTbl.Clear();
            bool ret;
            if (Program._BosaiMode == CDefines.BosaiMode.DEFAULT)
                ret = ChLogic.ReadChannel(Mode);
            else
                ret = ChLogic.ReadChannel(Mode, Program._BosaiMode);
            if (!ret)
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.ChannelSettingReadError, ChLogic.ErrorMessage, this.Text);
        }

        /// <summary>
        /// チャンネル情報をデータベースに書き込む
        /// </summary>
        public void UpdateMessageTbl()
        {
            if (!ChLogic.WriteChannel())
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.ChannelSettingWriteError, ChLogic.ErrorMessage, this.Text);
        }

        /// <summary>
        /// チャンネル一覧を表示する
        /// </summary>
        public void ShowListView()
        {
            ChannelIndexList.Clear();
            ChannelIndexListTab1.Clear();
            ChannelIndexListTab2.Clear();
            if (Program._BosaiMode == CDefines.BosaiMode.BOSAI_GUIDE)
            {
                // 新規メッセージ＋本体装置の防災案内
                ChannelIndexList.Add(ChLogic.MesTbl.FindIndex(x => x.MessageChannelId == 200));
                if (BLogic != null)
                {
                    foreach (int ch in BLogic.ViewChannelList)
                        ChannelIndexList.Add(ChLogic.MesTbl.FindIndex(x => x.MessageChannelId == ch));
                }
            }
            else
            {
                for (int i = 0; i < ChLogic.MesTbl.Count; i++)
                {
                    ChannelIndexList.Add(i);
                    if (151 <= ChLogic.MesTbl[i].MessageId && ChLogic.MesTbl[i].MessageId <= 180)
                        ChannelIndexListTab2.Add(i);
                    else
                        ChannelIndexListTab1.Add(i);
                }
            }
            ShowGrid(dgvChannel, ChannelIndexList);
            ShowGrid(dgvChannelTab1, ChannelIndexListTab1);
            ShowGrid(dgvChannelTab2, ChannelIndexListTab2);
        }

        private void ShowGrid(DataGridView dgv, List<int> indexList)
        {
            int selected = (dgv.SelectedRows.Count > 0) ? dgv.SelectedRows[0].Index : 0;
            dgv.CellValueChanged -= dgvChannel_CellValueChanged;
            while (dgv.Rows.Count > indexList.Count)
                dgv.Rows.RemoveAt(dgv.Rows.Count - 1);
            if (dgv.Rows.Count < indexList.Count)
                dgv.Rows.Add(indexList.Count - dgv.Rows.Count);
            for (int i = 0; i < indexList.Count; i++)
            {
                var mes = ChLogic.MesTbl[indexList[i]];
                DataGridViewRow row = dgv.Rows[i];
                row.Cells[0].Value = (Program._BosaiMode == CDefines.BosaiMode.BOSAI_GUIDE && mes.MessageChannelId != 200) ? i : mes.MessageChannelId;
                row.Cells[1].Value = (mes.ExistFlag == 1) ? "●" : "";
                row.Cells[2].Value = mes.MessageChannelName;
                row.Cells[3].Value = GetTimeText(mes.RecordLength, mes.Format);
                row.Cells[2].ReadOnly = (Program._BosaiMode != CDefines.BosaiMode.DEFAULT);
                row.DefaultCellStyle.BackColor = CCommonLogic.IntToColor(mes.ViewColor);
            }
            dgv.CellValueChanged += dgvChannel_CellValueChanged;
            if (0 <= selected && selected < dgv.Rows.Count && dgv.SelectedRows.Count == 0)
                dgv.Rows[selected].Selected = true;
        }

        // 録音長(byte)を時間表示にする
        private string GetTimeText(int length, int format)
        {
            CWaveHeader.FormatFlag ff = (CWaveHeader.FormatFlag)format;
            int bytePerSec = (int)CWaveHeader.FormatFlagToFs(ff) * (int)CWaveHeader.FormatFlagToBPS(ff) / 8;
            if (bytePerSec == 0 || length == 0)
                return "";
            int sec = length / bytePerSec;
            return string.Format("{0:D2}:{1:D2}", sec / 60, sec % 60);
        }

        /// <summary>
        /// 表示中の一覧
        /// </summary>
        public DataGridView GetSelectedDataGridView()
        {
            if (!_ChannelListTabVisible)
                return dgvChannel;
            return (tabChannelList.SelectedIndex == 0) ? dgvChannelTab1 : dgvChannelTab2;
        }

        /// <summary>
        /// 選択中の行
        /// </summary>
        public int GetSelectedIndex()
        {
            DataGridView dgv = GetSelectedDataGridView();
            if (dgv.SelectedRows.Count == 0)
                return 0;
            return dgv.SelectedRows[0].Index;
        }

        /// <summary>
        /// 一覧の行 → MesTbl のインデックス
        /// </summary>
        public int GetChannelIndex(int index)
        {
            return GetChannelIndex(GetSelectedDataGridView(), index);
        }

        private int GetChannelIndex(DataGridView dgv, int index)
        {
            if (dgv == dgvChannelTab1) return ChannelIndexListTab1[index];
            if (dgv == dgvChannelTab2) return ChannelIndexListTab2[index];
            return ChannelIndexList[index];
        }

        /// <summary>
        /// 防災案内一覧の行 → チャンネル（0行目は新規メッセージ 200）
        /// </summary>
        public int GetBosaiChannelIdFromGridIndex(int index)
        {
            return ChLogic.MesTbl[ChannelIndexList[index]].MessageChannelId;
        }

        // 表示文字列 「チャンネル メッセージ名」
        private string GetChannelText(int index)
        {
            var mes = ChLogic.MesTbl[GetChannelIndex(index)];
            return string.Format("{0,4}    {1}", mes.MessageChannelId, mes.MessageChannelName);
        }

        /// <summary>
        /// 選択中のチャンネルをラベルに表示する
        /// </summary>
        public void ShowChannelLabel(Label label)
        {
            if (GetSelectedDataGridView().Rows.Count > 0)
                label.Text = GetChannelText(GetSelectedIndex());
        }

        /// <summary>
        /// 割付先のプルダウンを作成する (選択は呼出し側が決める)
        /// </summary>
        public void ShowChannelCmb(ComboBox cmb)
        {
            cmb.Items.Clear();
            for (int i = 0; i < GetSelectedDataGridView().Rows.Count; i++)
                cmb.Items.Add(GetChannelText(i));
        }

        /// <summary>
        /// 一覧の行を選択する
        /// </summary>
        public void ShowChannelSelect(int index)
        {
            DataGridView dgv = GetSelectedDataGridView();
            if (index < 0 || dgv.Rows.Count <= index)
                return;
            dgv.ClearSelection();
            dgv.Rows[index].Selected = true;
            dgv.CurrentCell = dgv.Rows[index].Cells[0];
        }

        /// <summary>
        /// 割付先の上書き確認
        /// </summary>
        public DialogResult ShowDialogChannelOverwrite()
        {
            int ch = SelectedChannelId;
            if (Program._BosaiMode == CDefines.BosaiMode.BOSAI_GUIDE)
            {
                return CMessageDialog.ShowMessageDialog((ChLogic.GetExistFlag(200) == 1) ?
                    CMessageDialog.DialogMessage.BosaiMessage_NewMessageOverWrite : CMessageDialog.DialogMessage.BosaiMessage_NewMessageCreate, this.Text);
            }
            if (ChLogic.GetExistFlag(ch) == 1)
                return CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.OverwriteChannel_SoundFileExist, this.Text);
            return DialogResult.Yes;
        }

        #endregion
    }
}
