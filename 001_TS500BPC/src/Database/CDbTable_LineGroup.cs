/*
 * Reads and updates per-line telephone settings and their groups in the SQLite tables t_Line and
 * t_Group. ReadLineGroupTbl joins each line with its group and that group's message channel name
 * into flat T_LINEGROUP rows. WriteLineGrpTbl writes them back one UPDATE per line, and can
 * optionally reset and then rewrite the group rows, reusing ReadGroupTbl and WriteGroupTbl on the
 * same open transaction. The _ConnectMode flag chosen by the constructor decides who owns the
 * connection. When true, each public call opens, and for writes transacts, commits or rolls back,
 * and closes its own CSqLite. When false, every call runs on the caller's _Db and leaves opening,
 * committing and closing to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Linq;

using TS_500PC.Base;
using TS_500PC.Entities;
using TS_500PC.SoundLogic;

namespace TS_500PC.Database
{
    /// <summary>
    /// Each public method returns true or false instead of throwing, and stores failure text for
    /// the ErrorMessage property.
    /// </summary>
    class CDbTable_LineGroup
    {
        #region SQL文
        //回線設定情報更新
        private const string SQL_UPDATE_LINE =
            "UPDATE \"{0}\" SET \"{1}\" = :p01, \"{2}\" = :p02, \"{3}\" = :p03, \"{4}\" = :p04, \"{5}\" = :p05, \"{6}\" = :p06, " +
            "\"{7}\" = :p07, \"{8}\" = :p08, \"{9}\" = :p09, \"{10}\" = :p10, \"{11}\" = :p11, \"{12}\" = :p12, \"{13}\" = :p13, " +
            "\"{14}\" = :p14, \"{15}\" = :p15, \"{16}\" = :p16, \"{17}\" = :p17, \"{18}\" = :p18, \"{19}\" = :p19, \"{20}\" = :p20, " +
            "\"{21}\" = :p21, \"{22}\" = :p22, \"{23}\" = :p23, \"{24}\" = :p24  WHERE \"{25}\" = :p25";
        //グループ情報更新
        private const string SQL_UPDATE_GROUP =
            "UPDATE \"{0}\" SET \"{1}\" = :p01, \"{2}\" = :p02 WHERE \"{3}\" = :p03";
        #endregion // SQL文

        /// <summary>
        /// Database handle used by every query. In connect mode each public call replaces it with a
        /// fresh instance. Otherwise it is the instance passed to the constructor and is never
        /// opened, committed or closed here.
        /// </summary>
        private CSqLite _Db;

        /// <summary>
        /// True means each call manages its own connection and transaction. WriteLineGrpTbl clears
        /// it for a moment so its nested group calls share its open transaction.
        /// </summary>
        private bool _ConnectMode = true;
        /// <summary>
        /// Holds the raw detail of the most recent failure and is overwritten by each failing step;
        /// a successful call does not clear it.
        /// </summary>
        private string _ErrorMessage = string.Empty;

        /// <summary>
        /// The returned text always starts with a fixed two-line notice saying the server may be
        /// under maintenance and asking the user to retry later or contact an administrator. The
        /// stored detail follows it, so the result is never empty even after success.
        /// </summary>
        public string ErrorMessage
        {
            get
            {

                return "サーバがメンテナンス中の可能性があります。\n" +
                       "しばらく経ってから操作するか、管理者に連絡してください。\n" +
                       _ErrorMessage;
            }
        }

        /// <summary>
        /// Self-connecting mode: every call opens and closes its own CSqLite.
        /// </summary>
        public CDbTable_LineGroup()
        {
            _ConnectMode = true;
        }

        /// <summary>
        /// Shared-connection mode: the caller must pass an already opened Db and handles any
        /// transaction, commit and close.
        /// </summary>
        public CDbTable_LineGroup(CSqLite Db)
        {
            _Db = Db;
            _ConnectMode = false;
        }

        //回線設定読み込み
        public bool ReadLineGroupTbl(ref List<T_LINEGROUP> LineGrpTbl)
        {
            // The caller's list is always replaced, so on failure it may come back empty or only
            // partly filled.
            LineGrpTbl = new List<T_LINEGROUP>();

            //接続
            if (_ConnectMode)
            {
                _Db = new CSqLite();

                if (!_Db.Open())
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    return false;
                }
            }

            try
            {
                // LINQ to SQL context over the current connection. Setting Log to Console.Out
                // writes each generated SQL statement to the console.
                DataContext dt = new DataContext(_Db.Conn);
                dt.Log = Console.Out;

                // Both tables are loaded fully into memory, so the join below runs as LINQ to
                // Objects. The line order by LineId carries through to the result.
                List<T_LINE> lst_Line = dt.GetTable<T_LINE>().OrderBy(x => x.LineId).ToList();
                List<T_GROUP> GrpTbl = dt.GetTable<T_GROUP>().ToList();

                // Message channel names come from CChannelLogic, filtered by the current ActMode,
                // not from this connection.
                CChannelLogic cls = new CChannelLogic();
                cls.ReadChannelByProduct(ProgramBase._stInitSelect.ActMode);
                List<T_MESSAGE> MesTbl = cls.MesTbl;

                // A line whose GroupId matches no group gets a fallback group with GroupId 0,
                // MessageChannelId 0 and the fallback name. The join on MessageChannelId is an
                // inner join, so a line whose channel id, the fallback 0 included, has no entry in
                // MesTbl is dropped from the result. A channel id listed twice in MesTbl yields
                // the line twice.
                var select_LineGrp =
                   from t_lins in lst_Line
                   from t_grps in GrpTbl.Where(x => x.GroupId == t_lins.GroupId).DefaultIfEmpty
                       (new T_GROUP()
                       {
                           GroupId = 0,
                           GroupName = "使用しない",
                           MessageChannelId = 0
                       })
                   join t_mess in MesTbl on t_grps.MessageChannelId equals t_mess.MessageChannelId
                   select new
                   {
                       // GroupId is taken from the line, not the group, so a line with an
                       // unmatched GroupId keeps its own value even though GroupName comes from
                       // the fallback group.
                       t_lins.LineId,                     
                       t_lins.UseFlag,
                       t_lins.GroupId,
                       t_lins.LineType,
                       t_lins.BellOnTime,
                       t_lins.BellOffTime,
                       t_lins.BellNoFixTime,
                       t_lins.DialActiveGuard,
                       t_lins.ParaTel,
                       t_lins.ParaTelDeley,
                       t_lins.TalkEndDeley,
                       t_lins.MessageDeley,
                       t_lins.Cpc,
                       t_lins.CpcTime,
                       t_lins.BusyDetectMethod,
                       t_lins.BusyOnDeley,
                       t_lins.BusyOffDeley,
                       t_lins.BusyJudgCount,
                       t_lins.BusyDetectFreq,
                       t_lins.BusyEchoCancel,
                       t_lins.DisconnectCheck,
                       t_lins.LineLevel,
                       t_lins.BellCount,
                       t_lins.ReverseCheck,
                       t_lins.BusyToneCheck,
                       t_grps.GroupName,
                       t_grps.MessageChannelId,
                       MessageChammelName = t_mess.MessageChannelName
                   };

                // Copies each anonymous join row into a T_LINEGROUP; the misspelled
                // MessageChammelName is mapped onto MessageChannelName here.
                foreach (var item in select_LineGrp)
                {
                    LineGrpTbl.Add(
                        new T_LINEGROUP()
                        {
                            LineId = item.LineId,
                            UseFlag = item.UseFlag,
                            GroupId = item.GroupId,
                            LineType = item.LineType,
                            BellOnTime = item.BellOnTime,
                            BellOffTime = item.BellOffTime,
                            BellNoFixTime = item.BellNoFixTime,
                            DialActiveGuard = item.DialActiveGuard,
                            ParaTel = item.ParaTel,
                            ParaTelDeley = item.ParaTelDeley,
                            TalkEndDeley = item.TalkEndDeley,
                            MessageDeley = item.MessageDeley,
                            Cpc = item.Cpc,
                            CpcTime = item.CpcTime,
                            BusyDetectMethod = item.BusyDetectMethod,
                            BusyOnDeley = item.BusyOnDeley,
                            BusyOffDeley = item.BusyOffDeley,
                            BusyJudgCount = item.BusyJudgCount,
                            BusyDetectFreq = item.BusyDetectFreq,
                            BusyEchoCancel = item.BusyEchoCancel,
                            DisconnectCheck = item.DisconnectCheck,
                            LineLevel = item.LineLevel,
                            BellCount = item.BellCount,
                            ReverseCheck = item.ReverseCheck,
                            BusyToneCheck = item.BusyToneCheck,
                            GroupName = item.GroupName,
                            MessageChannelId = item.MessageChannelId,
                            MessageChannelName = item.MessageChammelName,
                        }
                        );
                }
            }
            catch (Exception ex)
            {
                // Any exception, from querying or from CChannelLogic, is reported with the
                // database's last message followed by the full exception text.
                _ErrorMessage = _Db.ErrorMessage + ex.ToString();
                if (_ConnectMode)
                {
                    _Db.Close(true);
                }
                return false;
            }
            // The connection is closed only when this call opened it; a shared connection stays
            // open.
            if (_ConnectMode)
            {
                _Db.Close(true);
            }
            return true;
        }

        //回線設定書き込み
        public bool WriteLineGrpTbl(List<T_LINEGROUP> LineGrpTbl, bool GrpUp, bool GrpInit)
        {
            // One parameter set is reused for every statement. Its Type, Size and Direction arrays
            // are reassigned before the group updates, so the two SQL forms must not be
            // interleaved.
            CSqLite.stParameter Param = new CSqLite.stParameter();

            string sqlstr = string.Empty;
            bool blnRetCd = true;

            //接続開始
            if (_ConnectMode)
            {
                _Db = new CSqLite();

                if (!_Db.Open())
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    return false;
                }

                // In connect mode all line and group updates run in one transaction, so a failure
                // partway leaves neither table changed.
                if (!_Db.StartTransaction())
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    _Db.Close(true);
                    return false;
                }
            }

            try
            {
                // 25 Int32 parameters, one for each placeholder p01 to p25 of SQL_UPDATE_LINE: 24
                // setting columns and then the LineId key.
                Param.Type = new DbType[] { DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32,
                                            DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32,
                                            DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32,
                                            DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32 };

                Param.Size = new int[] { 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4 };

                Param.Direction = new ParameterDirection[] {ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input,
                                                            ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input,
                                                            ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input,
                                                            ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input,
                                                            ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input,
                                                            ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input,
                                                            ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input,
                                                            ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input,
                                                            ParameterDirection.Input};

                // Lines are updated in LineId order. This order also decides which line's group
                // data wins in the group pass further down.
                foreach (T_LINEGROUP item
                        in LineGrpTbl.OrderBy(x => x.LineId))
                {
                    // Values follow the same order as the column names passed to string.Format, so
                    // p01 sets UseFlag and p25, the last value LineId, fills the WHERE clause.
                    // Adding a column means changing the SQL, all four arrays and the name list
                    // together.
                    Param.Value = new object[] { item.UseFlag, item.GroupId, item.LineType,  
                                                item.BellOnTime, item.BellOffTime, item.BellNoFixTime,
                                                item.DialActiveGuard, item.ParaTel, item.ParaTelDeley,
                                                item.TalkEndDeley, item.MessageDeley, item.Cpc,
                                                item.CpcTime, item.BusyDetectMethod, item.BusyOnDeley,
                                                item.BusyOffDeley, item.BusyJudgCount, item.BusyDetectFreq,
                                                item.BusyEchoCancel, item.DisconnectCheck,item.LineLevel,
                                                item.BellCount,item.ReverseCheck,item.BusyToneCheck,
                                                item.LineId };
                                        
                    // {0} is the table, {1} to {24} are the updated columns and {25} is the key.
                    // The statement text is the same on every pass; only Param.Value changes.
                    sqlstr = string.Format(SQL_UPDATE_LINE,
                                            "t_Line",
                                            "UseFlag",
                                            "GroupId",
                                            "LineType",
                                            "BellOnTime",
                                            "BellOffTime",
                                            "BellNoFixTime",
                                            "DialActiveGuard",
                                            "ParaTel",
                                            "ParaTelDeley",
                                            "TalkEndDeley",
                                            "MessageDeley",
                                            "Cpc",
                                            "CpcTime",
                                            "BusyDetectMethod",
                                            "BusyOnDeley",
                                            "BusyOffDeley",
                                            "BusyJudgCount",
                                            "BusyDetectFreq",
                                            "BusyEchoCancel",
                                            "DisconnectCheck",
                                            "LineLevel",
                                            "BellCount",
                                            "ReverseCheck",
                                            "BusyToneCheck",
                                            "LineId");
                    // The first failed UPDATE stops the loop and marks the result false. The group
                    // pass below is then skipped, and in connect mode the transaction is rolled
                    // back.
                    if (!_Db.ExecNonQuery(sqlstr, Param))
                    {
                        _ErrorMessage = _Db.ErrorMessage;
                        blnRetCd = false;
                        break;
                    }
                }
                //ｸﾞﾙｰﾌﾟ更新
                if (blnRetCd)
                {
                    if (GrpUp)
                    {
                        // GrpInit resets every existing group before the per-line group data is
                        // applied.
                        if (GrpInit)
                        {
                            List<T_GROUP> GrpTbl = new List<T_GROUP>();
                            // Connect mode is switched off so ReadGroupTbl and WriteGroupTbl reuse
                            // this open _Db and its transaction instead of opening, committing and
                            // closing a connection of their own. It is restored at the end of this
                            // block.
                            bool blnConnectMode = _ConnectMode;
                            _ConnectMode = false;
                            if (!ReadGroupTbl(ref GrpTbl))
                            {
                                // The log text is built from the ErrorMessage property, so it
                                // includes the maintenance notice, while _ErrorMessage only gets a
                                // wrapped copy of the raw detail.
                                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0,
                                                    string.Format("設定の読み込みに失敗しました。({0})", ErrorMessage));
                                _ErrorMessage = string.Format("設定の書き込みに失敗しました。({0})", _ErrorMessage);
                                blnRetCd = false;
                            }
                            // Every group is reset to a default name built from its id and to
                            // message channel 1. For example, GroupId 3 becomes "グループ3".
                            foreach (T_GROUP Group in GrpTbl)
                            {
                                Group.GroupName = string.Format("グループ{0}", Group.GroupId);
                                Group.MessageChannelId = 1;
                            }
                            // The reset is written before the per-line pass, so a group that any
                            // line refers to is overwritten again with that line's name and
                            // channel. Only groups no line uses keep the default.
                            if (!WriteGroupTbl(GrpTbl))
                            {
                                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0,
                                                       string.Format("設定の書き込みに失敗しました。({0})", _ErrorMessage));
                                _ErrorMessage = string.Format("設定の書き込みに失敗しました。({0})", _ErrorMessage);
                                blnRetCd = false;
                            }
                            _ConnectMode = blnConnectMode;
                        }

                        if (blnRetCd)
                        {
                            // Parameters switch to the three-value group update: name as a string
                            // of size 30, then channel id and group id.
                            Param.Type = new DbType[] { DbType.String, DbType.Int32, DbType.Int32 };

                            Param.Size = new int[] { 30, 4, 4 };

                            Param.Direction = new ParameterDirection[] { ParameterDirection.Input, 
                                                                         ParameterDirection.Input, 
                                                                         ParameterDirection.Input };

                            foreach (T_LINEGROUP item in LineGrpTbl.OrderBy(x => x.LineId))
                            {
                                Param.Value = new object[] {item.GroupName, item.MessageChannelId,  
                                                            item.GroupId};

                                sqlstr = string.Format(SQL_UPDATE_GROUP,
                                                        "t_Group",
                                                        "GroupName",
                                                        "MessageChannelId",
                                                        "GroupId");
                                if (!_Db.ExecNonQuery(sqlstr, Param))
                                {
                                    _ErrorMessage = _Db.ErrorMessage;
                                    blnRetCd = false;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exception text is appended to the database's last message. In connect mode the
                // transaction is always rolled back and closed; in shared mode rollback is left to
                // the caller.
                _ErrorMessage = _Db.ErrorMessage + ex.ToString();
                if (_ConnectMode)
                {
                    if (blnRetCd)
                    {
                        _Db.Rollback();
                    }
                    else
                    {
                        // When a step had already failed before the exception, the stored text is
                        // replaced by the database's last message alone, without the exception
                        // detail.
                        _ErrorMessage = _Db.ErrorMessage;
                        _Db.Rollback();
                    }
                    _Db.Close(true);
                }
                return false;
            }

            // In shared mode nothing is committed or rolled back here; the caller sees only the
            // returned flag.
            if (_ConnectMode)
            {
                if (blnRetCd)
                {
                    _Db.Commit();
                }
                else
                {
                    // On an ordinary failure the stored text is refreshed from the database before
                    // rollback, replacing any wrapped message set in the GrpInit block.
                    _ErrorMessage = _Db.ErrorMessage;
                    _Db.Rollback();
                }
                _Db.Close(true);
            }
                return blnRetCd;
        }

        //グループ設定書き込み
        public bool WriteGroupTbl(List<T_GROUP> GrpTbl)
        {
            // Same connection and transaction handling as WriteLineGrpTbl. It is also called from
            // there with connect mode off, so it runs inside that method's transaction.
            CSqLite.stParameter Param = new CSqLite.stParameter();

            string sqlstr = string.Empty;
            bool blnRetCd = true;

            //接続開始
            if (_ConnectMode)
            {
                _Db = new CSqLite();

                if (!_Db.Open())
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    return false;
                }

                if (!_Db.StartTransaction())
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    _Db.Close(true);
                    return false;
                }
            }

            try
            {
                // Three parameters matching p01 to p03 of SQL_UPDATE_GROUP: the name is a string
                // of size 30, then the channel id and the GroupId key.
                Param.Type = new DbType[] { DbType.String, DbType.Int32, DbType.Int32 };

                Param.Size = new int[] { 30, 4, 4 };

                Param.Direction = new ParameterDirection[] { ParameterDirection.Input, 
                                                             ParameterDirection.Input, 
                                                             ParameterDirection.Input };

                // Groups are updated in GroupId order, one UPDATE each. The UPDATE only changes
                // rows that already exist, so an id with no row adds nothing.
                foreach (T_GROUP item in GrpTbl.OrderBy(x => x.GroupId))
                {
                    Param.Value = new object[] {item.GroupName, item.MessageChannelId,  
                                                item.GroupId};

                    sqlstr = string.Format(SQL_UPDATE_GROUP,
                                            "t_Group",
                                            "GroupName",
                                            "MessageChannelId",
                                            "GroupId");
                    // The first failed statement stops the loop. In connect mode everything
                    // written by this call is then rolled back.
                    if (!_Db.ExecNonQuery(sqlstr, Param))
                    {
                        _ErrorMessage = _Db.ErrorMessage;
                        blnRetCd = false;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                _ErrorMessage = _Db.ErrorMessage + ex.ToString();
                if (_ConnectMode)
                {
                    if (blnRetCd)
                    {
                        _Db.Rollback();
                    }
                    else
                    {
                        _ErrorMessage = _Db.ErrorMessage;
                        _Db.Rollback();
                    }
                    _Db.Close(true);
                }
                return false;
            }

            // Commits only when every statement succeeded and this call owns the connection.
            if (_ConnectMode)
            {
                if (blnRetCd)
                {
                    _Db.Commit();
                }
                else
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    _Db.Rollback();
                }
                _Db.Close(true);
            }
            return blnRetCd;
        }

        //グループ設定読み込み
        public bool ReadGroupTbl(ref List<T_GROUP> GrpTbl)
        {
            // Stays true. Failures return false straight from the open or catch paths.
            bool blnRetCd = true;

            //DB開始
            if (_ConnectMode)
            {
                _Db = new CSqLite();

                if (!_Db.Open())
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    return false;
                }
            }

            try
            {
                // Reads the whole t_Group table in table order. When called from WriteLineGrpTbl
                // this uses the shared _Db inside its open transaction.
                DataContext dt = new DataContext(_Db.Conn);
                dt.Log = Console.Out;
                // The caller's list is replaced only when the query succeeds; on an exception it
                // keeps whatever it held before.
                GrpTbl = dt.GetTable<T_GROUP>().ToList();
            }
            catch (Exception ex)
            {
                // Failure text is the database's last message followed by the full exception text.
                _ErrorMessage = _Db.ErrorMessage + ex.ToString();
                if (_ConnectMode)
                {
                    _Db.Close(true);
                }

                return false;
            }
            // Closes only a connection this call opened itself.
            if (_ConnectMode)
            {
                _Db.Close(true);
            }

            return blnRetCd;
        }
    }
}
