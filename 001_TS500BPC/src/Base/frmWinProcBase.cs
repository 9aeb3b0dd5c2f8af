/*
 * Feeds window messages to last-operation time tracking. The form base passes every message it
 * receives to ProgramBase.LastCtrlTime. NativeWindowEx does the same for one control through
 * CLastOperateCheck.LastCtrlTime by attaching to that control's handle while it exists. Both pass
 * each message on to normal processing afterwards.
 */
using System;
using System.Windows.Forms;
using TS_500PC.Share;
using TS_500PC.SoundLogic;
using static TS_500PC.Base.ProgramBase;

namespace TS_500PC.Base
{
    using Control = System.Windows.Forms.Control;

    /// <summary>
    /// ウィンドウプロシージャを持つ基本フォーム
    /// </summary>
    public class frmWinProcBase : Form
    {
        /// <summary>
        /// Target of the next screen switch. It starts as TabForm.NONE and is compared with
        /// TabForm.EXIT in the wizard base's closing check.
        /// </summary>
        public TabForm NextForm;

        private System.ComponentModel.IContainer components;

        public frmWinProcBase()
        {
            InitializeComponent();
            NextForm = TabForm.NONE;
        }
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Called before base.WndProc, so every message is recorded first, including ones whose
            // handling closes the form.
            ProgramBase.LastCtrlTime(m);
            base.WndProc(ref m);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWinProcBase));
            this.SuspendLayout();
            // 
            // frmWinProcBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmWinProcBase";
            this.Text = "frmWinProcBase";
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// コントロールのウィンドウメッセージを監視するNativeWindow
    /// </summary>
    public class NativeWindowEx : NativeWindow
    {
        /// <summary>
        /// 監視対象のコントロール
        /// </summary>
        private Control ControlObject;

        /// <summary>
        /// コントロールのプレフィクス
        /// </summary>
        private string ControlPrefix;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="control_object">監視対象のコントロール</param>
        /// <param name="control_prefix">コントロールのプレフィクス</param>
        public NativeWindowEx(Control control_object, string control_prefix)
        {
            ControlObject = control_object;
            ControlPrefix = control_prefix;

            this.InitializeEventSettings();
        }

        /// <summary>
        /// Attaches only on HandleCreated, so a handle that already exists when the constructor
        /// runs is not watched until the control creates a new one. ReleaseHandle on
        /// HandleDestroyed detaches when the control's handle is destroyed.
        /// </summary>
        protected void InitializeEventSettings()
        {
            // HandleCreatedイベント設定
            ControlObject.HandleCreated += (object s, EventArgs e) =>
            {
                this.AssignHandle((s as Control).Handle);
            };

            // HandleDestroyedイベント設定
            ControlObject.HandleDestroyed += (object s, EventArgs e) =>
            {
                this.ReleaseHandle();
            };
        }
        /// <summary>
        /// Records the time for each message on the attached control, then hands the message on for
        /// normal handling.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            CLastOperateCheck.LastCtrlTime(m);
            base.WndProc(ref m);
        }
    }
}
