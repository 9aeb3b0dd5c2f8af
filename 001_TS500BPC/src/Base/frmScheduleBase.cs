/*
 * Base form for the daily schedule screens. It extends the wizard form with a group id and a group
 * name, and swaps in a schedule-specific top band image and a larger size. It repeats the
 * log-switch setup and the two try/catch wrappers of the user control base. The switches are read
 * from Utility once in the constructor, and EventTryCatch swallows exceptions after showing and
 * logging them while MethodTryCatch rethrows them.
 */
using System;
using System.Windows.Forms;
using TS_500PC.Share;

namespace TS_500PC.Base
{
    /// <summary>
    /// 日課スケジュール画面の基本フォーム
    /// </summary>
    public class frmScheduleBase : frmWizardBase
    {
        /// <summary>
        /// Defaults to 1 until a caller sets GroupId, and nothing here checks its range.
        /// </summary>
        protected int _GroupId = 1;
        /// <summary>
        /// トレースログ出力有無
        /// </summary>
        protected bool _IsOutputTraceLog;
        /// <summary>
        /// エラーログ出力有無
        /// </summary>
        protected bool _IsOutputErrorLog;

        private System.ComponentModel.IContainer components;

        public int GroupId
        {
            get { return _GroupId; }
            set { _GroupId = value; }
        }

        /// <summary>
        /// トレースログ出力有無
        /// </summary>
        public bool IsOutputTraceLog
        {
            get { return _IsOutputTraceLog; }
            set { _IsOutputTraceLog = value; }
        }
        /// <summary>
        /// エラーログ出力有無
        /// </summary>
        public bool IsOutputErrorLog
        {
            get { return _IsOutputErrorLog; }
            set { _IsOutputErrorLog = value; }
        }


        protected string _GroupName;
        public string GroupName
        {
            get { return _GroupName; }
            set { _GroupName = value; }
        }

        public frmScheduleBase()
        {
            // The base constructor has already created picWizardTitle, which InitializeComponent
            // below needs for its BeginInit and EndInit calls.
            InitializeComponent();

            this.IsOutputTraceLog = Utility.IsOutputTraceLog();
            this.IsOutputErrorLog = Utility.IsOutputErrorLog();

        }

        /// <summary>
        /// イベント用のコード
        /// </summary>
        /// <param name="action">デリゲート</param>
        public void EventTryCatch(Action action)
        {
            string class_full_name = action.Method.ReflectedType.FullName;
            string method_name = action.Method.Name;

            try
            {
                // For a delegate bound to btnOk_Click on class Ns.frmX, this writes
                // "Ns.frmX.btnOk_Click:Start". No End entry is written if the action throws.
                if (this.IsOutputTraceLog) { Utility.WriteTraceLog(class_full_name + "." + method_name + ":Start"); }

                action.Invoke();

                if (this.IsOutputTraceLog) { Utility.WriteTraceLog(class_full_name + "." + method_name + ":End"); }
            }
            catch (Exception ex)
            {
                // The exception is handled here and does not reach the caller. The box shows only
                // ex.Message.
                Utility.ShowErrorMessageBox(ex.Message, "システムエラー");
                if (this.IsOutputErrorLog) { Utility.WriteTraceLog(class_full_name + "." + method_name + ":Error", ex); }
            }
        }

        public void MethodTryCatch(Action action)
        {
            string class_full_name = action.Method.ReflectedType.FullName;
            string method_name = action.Method.Name;

            try
            {
                if (this.IsOutputTraceLog) { Utility.WriteTraceLog(class_full_name + "." + method_name + ":Start"); }

                action.Invoke();

                if (this.IsOutputTraceLog) { Utility.WriteTraceLog(class_full_name + "." + method_name + ":End"); }
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace and leaves the handling to the caller.
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Replaces the base form's background with the schedule band image and sets an 888x693
        /// client area, capped at 904x731. A later assignment to BlueLineVisible would replace this
        /// background again.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScheduleBase));
            ((System.ComponentModel.ISupportInitialize)(this.picWizardTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // frmScheduleBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.TS500最上部帯_日課用;
            this.ClientSize = new System.Drawing.Size(888, 693);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(904, 731);
            this.Name = "frmScheduleBase";
            this.StartPosition = FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.picWizardTitle)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
