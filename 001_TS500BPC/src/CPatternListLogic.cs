/*
 * Reads and edits a group's day patterns and their steps through a single SQLite accessor. Each
 * public method runs its work as a delegate inside a base-class read or write wrapper, and results
 * are carried out through captured locals. Delete and copy chain private helpers inside one write
 * wrapper in a fixed order: step rows first, then the pattern's step flag and name (recomputed
 * from those rows), and finally message use flags (rebuilt from all day steps). Each helper builds
 * its own DAO on the shared connection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TS_500PC.Database;
using TS_500PC.Entities;

namespace TS_500PC
{
    class CPatternListLogic : TS_500PC.Base.clsBase
    {
        /// <summary>
        /// Dbアクセッサー
        /// </summary>
        private CSqLite _DbAccessor;
        /// <summary>
        /// Every DAO in this class is built on this accessor or its Conn, so replacing it redirects
        /// all later reads and writes.
        /// </summary>
        public CSqLite DbAccessor { get { return _DbAccessor; } set { _DbAccessor = value; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CPatternListLogic()
        {
            // Each logic instance gets its own accessor rather than sharing one.
            this.DbAccessor = new CSqLite();
        }

        /// <summary>
        /// パターンステップ情報の取得
        /// </summary>
        /// <returns></returns>
        public List<T_DAYSTEP> GetDayStepInfo(int groupId)
        {
            // Stays null if the delegate never reaches the assignment, and callers receive that
            // null.
            List<T_DAYSTEP> retDt = null;
            DbReadMethodTryCatch
            (
                this.DbAccessor,
                delegate
                {
                    CDbTable_DayStep clsDao = new CDbTable_DayStep(this.DbAccessor.Conn);
                    retDt = clsDao.GetDayStepInfo(groupId);
                }
            );

            return retDt;
        }

        /// <summary>
        /// パターン情報の取得
        /// </summary>
        /// <returns></returns>
        public List<T_DAYPATTERN> GetPattern(int groupId)
        {
            // Like the step read, this returns null when the DAO call is not reached.
            List<T_DAYPATTERN> retDt = null;
            DbReadMethodTryCatch
            (
                this.DbAccessor,
                delegate
                {
                    CDbTable_DayPattern clsDao = new CDbTable_DayPattern(this.DbAccessor.Conn);
                    retDt = clsDao.GetPatternInfo(groupId);
                }
            );

            return retDt;
        }

        /// <summary>
        /// ﾊﾟﾀｰﾝ名称初期値の取得
        /// </summary>
        /// <returns></returns>
        public List<T_SETTING> GetFixedPatternName()
        {
            List<T_SETTING> result = null;
            this.DbReadMethodTryCatch
            (
                this.DbAccessor,
                delegate
                {
                    //登録時ﾊﾟﾀｰﾝ名称初期値の取得
                    CDbTable_Setting dbTableSetting = new CDbTable_Setting(this.DbAccessor);
                    // The setting is filled through the ref argument; result stays null if this
                    // call is not reached.
                    dbTableSetting.ReadSystemSetting( ref result,
                        "PatternNameTemplate",
                        "");
                }
            );
            return result;
        }

        /// <summary>
        /// パターンの登録
        /// </summary>
        /// <returns></returns>
        public void RegistPattern(int groupId, int patternNo, string patternName)
        {
            // Only the pattern name is written here; steps and flags are untouched.
            this.DbWriteMethodTryCatch
            (
                this.DbAccessor,
                delegate
                {
                    this.UpdateDayPattern(groupId, patternNo, patternName);
                }
            );
        }

        /// <summary>
        /// パターンの削除
        /// </summary>
        /// <returns></returns>
        public void DeletePattern(int groupId, int patternNo)
        {
            this.DbWriteMethodTryCatch
            (
                this.DbAccessor,
                delegate
                {
                    // Steps are reset before DeleteDayPattern so that the step flag it recomputes
                    // sees only the placeholder step.
                    this.DeleteDayStep(groupId, patternNo);
                    this.DeleteDayPattern(groupId, patternNo);
                    // Message flags are refreshed last, after both step and pattern rows reflect
                    // the deletion.
                    this.UpdateMassage();
                }
            );
        }

        /// <summary>
        /// パターンの複写
        /// </summary>
        /// <returns></returns>
        public void CopyPattern(int groupId,
            int patternNoCopySource,
            int patternNoCopyDestination,
            string patternName)
        {
            this.DbWriteMethodTryCatch
            (
                this.DbAccessor,
                delegate
                {
                    // Steps must be copied before CopyDayPattern, which derives the destination's
                    // step flag from the copied rows.
                    this.CopyDayStep(groupId, patternNoCopySource, patternNoCopyDestination);
                    this.CopyDayPattern(groupId, patternNoCopyDestination, patternName);
                    this.UpdateMassage();
                }
            );
        }

        /// <summary>
        /// パターン名称の更新
        /// </summary>
        private void UpdateDayPattern(int groupId, int patternNo, string patternName)
        {
            MethodTryCatch
            (
                delegate
                {
                    CDbTable_DayPattern clsDao = new CDbTable_DayPattern(this.DbAccessor.Conn);
                    clsDao.UpdatePatternName(groupId, patternNo, patternName);
                }
            );
        }

        /// <summary>
        /// パターン情報の削除
        /// </summary>
        private void DeleteDayPattern(int groupId, int patternNo)
        {
            // Clears the pattern without deleting its row: the step flag is recomputed from the
            // remaining steps and the name is set to an empty string.
            MethodTryCatch
            (
                delegate
                {
                    CDbTable_DayPattern clsDao = new CDbTable_DayPattern(this.DbAccessor.Conn);
                    CDbTable_DayStep clsStepDao = new CDbTable_DayStep(this.DbAccessor.Conn);
                    // Reads the steps left by DeleteDayStep, normally the single all-zero row, so
                    // UpdateStepFlag reflects the cleared state.
                    var dtos = clsStepDao.GetDayStepInfo(groupId, patternNo);
                    clsDao.UpdateStepFlag(groupId, patternNo, dtos);
                    clsDao.UpdatePatternName(groupId, patternNo, "");
                }
            );
        }

        /// <summary>
        /// パターンステップの削除
        /// </summary>
        private void DeleteDayStep(int groupId, int patternNo)
        {
            MethodTryCatch
            (
                delegate
                {
                    CDbTable_DayStep clsDao = new CDbTable_DayStep(this.DbAccessor.Conn);
                    // All steps of the pattern are removed, then one step with zero values is
                    // inserted. The pattern is left with exactly one placeholder step rather than
                    // none.
                    clsDao.RemoveStep(groupId, patternNo);
                    clsDao.InsertStep(groupId, patternNo, 0, 0, 0);
                }
            );

        }

        /// <summary>
        /// 指定パターンの複写処理
        /// </summary>
        /// <returns></returns>
        private void CopyDayStep(int groupId, int patternNoCopySource, int patternNoCopyDestination)
        {
            MethodTryCatch
            (
                delegate
                {
                    CDbTable_DayStep clsDao = new CDbTable_DayStep(this.DbAccessor.Conn);
                    // The destination's existing steps are removed first so the copied steps do
                    // not mix with old ones.
                    clsDao.RemoveStep(groupId, patternNoCopyDestination);
                    clsDao.CopyStep(groupId, patternNoCopySource, patternNoCopyDestination);
                }
            );

        }

        /// <summary>
        /// Finishes a copy by recomputing the destination's step flag from its newly copied steps
        /// and then setting its name.
        /// </summary>
        private void CopyDayPattern(int groupId, int patternNoCopyDestination, string patternName)
        {
            MethodTryCatch
            (
                delegate
                {
                    CDbTable_DayPattern clsDao = new CDbTable_DayPattern(this.DbAccessor.Conn);
                    CDbTable_DayStep clsStepDao = new CDbTable_DayStep(this.DbAccessor.Conn);
                    var dtos = clsStepDao.GetDayStepInfo(groupId, patternNoCopyDestination);
                    clsDao.UpdateStepFlag(groupId, patternNoCopyDestination, dtos);
                    clsDao.UpdatePatternName(groupId, patternNoCopyDestination, patternName);
                }
            );
        }

        /// <summary>
        /// Rebuilds message use flags from the day steps of every group and pattern; GetDayStepInfo
        /// is called with no filter. The message DAO takes the accessor itself rather than its
        /// Conn.
        /// </summary>
        private void UpdateMassage()
        {
            MethodTryCatch
            (
                delegate
                {
                    CDbTable_DayStep clsDao = new CDbTable_DayStep(this.DbAccessor.Conn);
                    var dtos = clsDao.GetDayStepInfo();
                    CDbTable_Message clsDao2 = new CDbTable_Message(this.DbAccessor);
                    clsDao2.UpdateUseFlag(dtos);
                }
            );
        }

        /// <summary>
        /// パターンが割り当てられているかを判定
        /// </summary>
        public Boolean IsUsePattern(int groupId, int patternNo)
        {
            // False is returned when the pattern row is missing or the read is not completed.
            Boolean result = false;
            this.DbReadMethodTryCatch
            (
                this.DbAccessor,
                delegate
                {
                    T_DAYPATTERN dto = null;
                    CDbTable_DayPattern clsDDao = new CDbTable_DayPattern(this.DbAccessor.Conn);
                    dto = clsDDao.GetPatternInfo(groupId, patternNo);
                    if (dto != null)
                    {
                        // Only a UseFlag of exactly 1 counts as in use; any other value gives
                        // false.
                        result = (dto.UseFlag == 1); // "配信する"
                    }
                }
            );
            return result;
        }

        /// <summary>
        /// ステップ情報が設定されているかを判定
        /// </summary>
        public Boolean IsSetStep(int groupId, int patternNo)
        {
            // Like IsUsePattern, a missing row yields false.
            Boolean result = false;
            this.DbReadMethodTryCatch
            (
                this.DbAccessor,
                delegate
                {
                    T_DAYPATTERN dto = null;
                    CDbTable_DayPattern clsDDao = new CDbTable_DayPattern(this.DbAccessor.Conn);
                    dto = clsDDao.GetPatternInfo(groupId, patternNo);
                    if (dto != null)
                    {
                        // Only a StepFlag of exactly 1 counts as steps being set. That flag is the
                        // one written by UpdateStepFlag during delete and copy.
                        result = (dto.StepFlag == 1); // パターンが割り当て済
                    }
                }
            );
            return result;
        }
    }
}
