/*
 * Stores settings, line groups and messages in the database through table and logic helpers,
 * turning each failed write into an exception that carries that helper's error message. The
 * settings path makes four writes and then calls the three Update methods on the same logic
 * object.
 */
namespace TS_500PC.Logic {
    using System;
    using System.Collections.Generic;
    using TS_500PC.Base;
    using TS_500PC.Database;
    using TS_500PC.Entities;

    internal partial class CDataAccess {
        /// <summary>
        /// Writes run in a fixed order, and a throw stops the later ones while earlier writes stay
        /// stored; the method returns true or throws, never false.
        /// </summary>
        private bool WriteDbSet(stSetting stSet, stBSetting stBSet, stInitSelect stSel) {
            CSettingLogic settingLogic = new CSettingLogic();
            string groupValue = string.Empty;
            if (!settingLogic.WriteSetting(stSet)) {
                throw new Exception(settingLogic.ErrorMessage);
            }

            if (!settingLogic.WriteBSetting(stBSet)) {
                throw new Exception(settingLogic.ErrorMessage);
            }

            if (!settingLogic.WriteInitSelect(stSel)) {
                throw new Exception(settingLogic.ErrorMessage);
            }

            CDbTable_Setting settingTable = new CDbTable_Setting();
            // GroupUse true is stored as "1", false as "0", under section "Base", key "Group".
            if (stSel.GroupUse) {
                groupValue = "1";
            }
            else {
                groupValue = "0";
            }

            if (!settingTable.WriteSystemSetting("Base", "Group", groupValue)) {
                throw new Exception(settingTable.ErrorMessage);
            }

            // Reached only after all four writes succeeded.
            settingLogic.UpdateSettingData(stSet);
            settingLogic.UpdateBSettingData(stBSet);
            settingLogic.UpdateSelectData(stSel);
            return true;
        }

        private bool WriteDbLineGroup(List<T_LINEGROUP> LineGrpTbl) {
            CDbTable_LineGroup lineGroupTable = new CDbTable_LineGroup();
            // Throws rather than returning false.
            if (!lineGroupTable.WriteLineGrpTbl(LineGrpTbl, true, true)) {
                throw new Exception(lineGroupTable.ErrorMessage);
            }

            return true;
        }

        private bool WriteDbMessage(List<T_MESSAGE> MessageTbl) {
            CDbTable_Message messageTable = new CDbTable_Message();
            if (!messageTable.WriteMessageTbl(MessageTbl)) {
                throw new Exception(messageTable.ErrorMessage);
            }

            return true;
        }
    }
}
