/*
 * A DataGridView with double buffering turned on, which handles the Return key the same way as
 * Tab: it moves to the next cell instead of doing the grid's normal Enter action.
 */
using System;
using System.Windows.Forms;
using System.Security.Permissions;

namespace TS_500PC.Control
{
    public class CDataGridViewEx : DataGridView
    {
        #region プロパティ&フィールド

        #endregion
        
        #region イベントハンドラ

        #endregion

        #region メソッド
        public CDataGridViewEx()
        {
            DoubleBuffered = true;
        }
        
        [UIPermissionAttribute(SecurityAction.Demand, Window = UIPermissionWindow.AllWindows)]
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Masking with Keys.KeyCode makes Return match even when modifier keys are held, and
            // the full keyData, modifiers included, goes on to ProcessTabKey.
            if ((keyData & Keys.KeyCode) == Keys.Return)
                return ProcessTabKey(keyData);
            
            return base.ProcessDialogKey(keyData);
        }

        [SecurityPermissionAttribute(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            // This grid-key path passes only e.KeyCode, so any modifiers held with Return are not
            // passed on.
            if (e.KeyCode == Keys.Return)
                return ProcessTabKey(e.KeyCode);
            
            return base.ProcessDataGridViewKey(e);
        }

        #endregion
    }
}
