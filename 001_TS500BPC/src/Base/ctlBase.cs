/*
 * Base UserControl that reads the trace and error log switches from Utility once, in its
 * constructor, and offers two wrappers that run a delegate between Start and End trace entries.
 * EventTryCatch is for event handlers: it catches any exception, shows its message in a system
 * error box and logs it, so nothing reaches the caller. MethodTryCatch writes the same trace
 * entries but rethrows the exception.
 */
using System;
using System.Windows.Forms;
using TS_500PC.Share;

namespace TS_500PC.Base
{
    // UserControlの基本クラス
    public class ctlBase : UserControl
    {
        /// <summary>
        /// トレースログ出力有無
        /// </summary>
        protected bool _IsOutputTraceLog;
        /// <summary>
        /// エラーログ出力有無
        /// </summary>
        protected bool _IsOutputErrorLog;

        /// <summary>
        /// Designer container, created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        public ctlBase()
        {
            this.InitializeComponent();

            // The switches are read only here, so a later change to the Utility values does not
            // reach an existing control unless these properties are set again.
            this.IsOutputTraceLog = Utility.IsOutputTraceLog();
            this.IsOutputErrorLog = Utility.IsOutputErrorLog();

        }

        /// <summary>
        /// イベント用のコード
        /// </summary>
        /// <param name="action">デリゲート</param>
        public void EventTryCatch(Action action)
        {
            // Log tags come from the delegate's target method: a delegate bound to method Save on
            // class App.MyCtl gives "App.MyCtl.Save:Start".
            string class_full_name = action.Method.ReflectedType.FullName;
            string method_name = action.Method.Name;

            try
            {
                if (this.IsOutputTraceLog) { Utility.WriteTraceLog(class_full_name + "." + method_name + ":Start"); }

                action.Invoke();

                // Skipped when the action throws, so a failed call leaves a Start entry and an
                // Error entry but no End entry.
                if (this.IsOutputTraceLog) { Utility.WriteTraceLog(class_full_name + "." + method_name + ":End"); }
            }
            catch (Exception ex)
            {
                Utility.ShowErrorMessageBox(ex.Message, "システムエラー");
                if (this.IsOutputErrorLog) { Utility.WriteTraceLog(class_full_name + "." + method_name + ":Error", ex); }
            }
        }

        /// <summary>
        /// Writes the same Start and End trace as EventTryCatch but shows no message box and writes
        /// no error log. The bare throw passes the exception on to the caller with its original
        /// stack trace.
        /// </summary>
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

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }

    }
}
