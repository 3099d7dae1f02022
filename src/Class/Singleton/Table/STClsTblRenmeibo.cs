/*
 * Handles data access for the 連名簿 table over the SQLite connection Conn inherited from AClsTable,
 * and keeps a single lazily created instance. The constructor loads a shared static recordset
 * once. GetDataTable exposes that recordset, InitDataTable reloads it, and JyokenSearchMadoFtngk
 * overwrites it with its grouped result. Search methods build SELECT text by appending fragments
 * from STClsTblRenmeiboSql, doubling single quotes through EscapeSql, and return a DataTable, a
 * recordset or a single amount. Insert, restore, update and delete methods format one full
 * statement per call and run it with SQLExecute, and InsertFukugen loops FukugenOne over a table
 * while stepping a form's progress bar. Most methods rethrow failures as a new Exception whose
 * message names the class and method.
 */
namespace KentanFutan.Class.Singleton.Table
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SQLite;
    using System.Text;
    using System.Windows.Forms;

    using KentanFutanLibrary.Class;
    using KentanFutanLibrary.Class.Static;
    using KentanFutan.Class.Singleton.Sql;
    using KentanFutan.Class.Static;
    using KentanFutan.Window.Abstract;

    using Abst = KentanFutan.Class.Abstract;


    /// <summary>
    /// クラス：STClsTblRenmeibo
    /// </summary>
    /// <written>2014/05/12</written>
    /// <history>
    ///   開発履歴：
    ///     2014/05/12：新規作成
    ///     
    /// </history>
    internal sealed class STClsTblRenmeibo : Abst.AClsTable
    {
        #region " クラス内オブジェクト "

        /// <summary>
        /// 自インスタンス
        /// </summary>
        private static STClsTblRenmeibo _clsInstance;

        /// <summary>
        /// 連名簿RecordSet
        /// </summary>
        /// <rem>
        /// INSERTとUPDATEで値を変更する可能性があるので、
        /// Dispose操作は行わない（NULLセットもしない）。
        /// </rem>
        private static ClsCommonRecordset _renmeiboRs;

        #endregion " クラス内オブジェクト "

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private STClsTblRenmeibo() : base(STClsTblRenmeiboEntity.TBL_NAME)
        {
            try
            {
                // _renmeiboRs is static and DoDispose leaves it in place, so once it holds a
                // recordset, any later construction (for example one after DoDispose) skips this
                // query and reuses it.
                if (_renmeiboRs == null)
                {
                    // Loads the recordset that GetDataTable returns; a null parameter array means
                    // the SELECT_ONE_RANDOM text runs as it is.
                    _renmeiboRs = this.Conn.SQLSelect(
                        STClsTblRenmeiboSql.SELECT_ONE_RANDOM, null);
                }
            }
            catch (Exception e)
            {
                // The wrapper message is built line by line: the declaring type and the method
                // holding this catch (here the constructor, which reports as .ctor), then the
                // stack-trace tail, the exception type name, a dashed separator and the original
                // message.
                var strErr = "発生場所：" +
                    System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name +
                    "." +
                    System.Reflection.MethodBase.GetCurrentMethod().Name +
                    Environment.NewLine;

                // The pattern only matches 行 followed by spaces and digits at the very end of the
                // trimmed trace, which is the location suffix of its last frame; when the trace
                // ends any other way, Value is empty and only a blank line is added.
                strErr += System.Text.RegularExpressions.Regex
                    .Match(e.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;

                strErr += "エラー種類：" + e.GetType().Name + Environment.NewLine;
                strErr += "--------------------------------------------------" + Environment.NewLine;
                strErr += e.Message;

                // Callers receive a plain Exception, so the original type has to be read from
                // InnerException or from the エラー種類 line of the message.
                throw new Exception(strErr, e);
            }
        }

        #region " 公開メソッド "

        /// <summary>
        /// GetInstanceメソッド
        /// </summary>
        /// <returns>自インスタンス</returns>
        internal static STClsTblRenmeibo GetInstance()
        {
            try
            {
                // The first call runs the constructor, which may query the database, and every
                // later call returns that same object until DoDispose clears the field.
                if (_clsInstance == null)
                {
                    // A constructor failure arrives here already wrapped and is wrapped again
                    // below, so the final message carries two location headers, the inner one
                    // naming .ctor.
                    _clsInstance = new STClsTblRenmeibo();
                }

                return _clsInstance;
            }
            catch (Exception e)
            {
                var strErr = "発生場所：" +
                    System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name +
                    "." +
                    System.Reflection.MethodBase.GetCurrentMethod().Name +
                    Environment.NewLine;

                strErr += System.Text.RegularExpressions.Regex
                    .Match(e.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;

                strErr += "エラー種類：" + e.GetType().Name + Environment.NewLine;
                strErr += "--------------------------------------------------" + Environment.NewLine;
                strErr += e.Message;

                throw new Exception(strErr, e);
            }
        }

        /// <summary>
        /// DoDisposeメソッド
        /// </summary>
        internal static void DoDispose()
        {
            try
            {
                if (_clsInstance != null)
                {
                    // Disposes through the AClsTable base; the private static _renmeiboRs is out
                    // of the base class's reach and stays loaded.
                    _clsInstance.Dispose();
                    GC.ReRegisterForFinalize(_clsInstance);
                    // Once the field is cleared, the next GetInstance, GetDataTable or
                    // CheckInstance call builds a new object instead of returning the disposed
                    // one.
                    _clsInstance = null;
                }
            }
            catch (Exception e)
            {
                var strErr = "発生場所：" +
                    System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name +
                    "." +
                    System.Reflection.MethodBase.GetCurrentMethod().Name +
                    Environment.NewLine;

                strErr += System.Text.RegularExpressions.Regex
                    .Match(e.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;

                strErr += "エラー種類：" + e.GetType().Name + Environment.NewLine;
                strErr += "--------------------------------------------------" + Environment.NewLine;
                strErr += e.Message;

                throw new Exception(strErr, e);
            }
        }

        /// <summary>
        /// データテーブルを取得します
        /// </summary>
        /// <returns>連名簿データ</returns>
        internal static DataTable GetDataTable()
        {
            // CheckInstance is needed because this method is static: it makes sure the
            // constructor, and with it the initial load of _renmeiboRs, has run before the table
            // is read.
            CheckInstance();
            return _renmeiboRs.Table;
        }

        /// <summary>
        /// 連名簿RecordSetを初期化する
        /// </summary>
        internal void InitDataTable()
        {
            // Replaces the shared recordset with a fresh result of the same query; the previous
            // recordset is simply dropped without Dispose.
            _renmeiboRs = this.Conn.SQLSelect(STClsTblRenmeiboSql.SELECT_ONE_RANDOM, null);
        }

        #endregion " 公開メソッド "

        #region " 検索メソッド "

        /// <summary>
        /// 件数取得用の検索メソッド
        /// </summary>
        internal DataTable SearchSetListboxData()
        {
            ClsCommonRecordset rsSetListboxData = null;

            try
            {
                // The query text is written to the console before it runs; every other database
                // method below logs its built SQL the same way.
                Console.WriteLine(
                    "検索SQL：" + STClsTblRenmeiboSql.SELECT_COUNT_AND_SEIKYUYM);

                // The result set is held only in a local: the caller gets its DataTable, and the
                // recordset itself is neither stored nor disposed.
                rsSetListboxData = this.Conn.SQLSelect(
                    STClsTblRenmeiboSql.SELECT_COUNT_AND_SEIKYUYM.ToString(), null);

                return rsSetListboxData.Table;
            }
            catch (Exception e)
            {
                var strErr = "発生場所：" +
                    System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name +
                    "." +
                    System.Reflection.MethodBase.GetCurrentMethod().Name +
                    Environment.NewLine;

                strErr += System.Text.RegularExpressions.Regex
                    .Match(e.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;

                strErr += "エラー種類：" + e.GetType().Name + Environment.NewLine;
                strErr += "--------------------------------------------------" + Environment.NewLine;
                strErr += e.Message;

                throw new Exception(strErr, e);
            }
        }

        /// <summary>
        /// 検索メソッド
        /// </summary>
        /// <param name="jyukyushashoNo">受給者証番号</param>
        /// <param name="dateYm">検索年月</param>
        /// <param name="searchColumn">検索カラム名</param>
        /// <param name="sysSeikyuYmOnly">システム請求年月の明細のみを検索する</param>
        /// <returns>連名簿データ</returns>
        internal DataTable JyokenSearch(string jyukyushashoNo, string dateYm,
            string searchColumn, bool sysSeikyuYmOnly = false)
        {
            ClsCommonRecordset rsJyoken = null;

            try
            {
                // When both jyukyushashoNo and dateYm are null or empty, no SQL is built and
                // execution falls through to return null, so callers must handle a null table.
                if (!string.IsNullOrEmpty(jyukyushashoNo) ||
                    !string.IsNullOrEmpty(dateYm))
                {
                    //SQL生成
                    var strSql = new StringBuilder();
                    strSql.Append(STClsTblRenmeiboSql.SELECT_JYOKEN_BASE);
                    strSql.Append("WHERE ");

                    //受給者証番号
                    if (!string.IsNullOrEmpty(jyukyushashoNo))
                    {
                        strSql.Append(string.Format(
                            STClsTblRenmeiboSql.WHERE_JYUKYU_NO, EscapeSql(jyukyushashoNo)));
                    }

                    //年月指定
                    if (!string.IsNullOrEmpty(dateYm))
                    {
                        // The AND is needed only when the number clause was written first.
                        // Example: jyukyushashoNo "0012" and dateYm "202405" give WHERE <number
                        // clause> AND <year-month clause>; with only dateYm, WHERE is followed
                        // directly by the year-month clause.
                        if (!string.IsNullOrEmpty(jyukyushashoNo))
                        {
                            strSql.Append(" AND ");
                        }
                        // searchColumn is format argument {0} and goes in as given, while dateYm
                        // is argument {1} after its quotes are doubled.
                        strSql.Append(string.Format(
                            STClsTblRenmeiboSql.WHERE_JYOKEN_YM, searchColumn, EscapeSql(dateYm)));
                    }

                    if (sysSeikyuYmOnly)
                    {
                        // An unconditional AND is valid here because the guard above ensures that
                        // at least one of the two preceding clauses was written.
                        strSql.Append(" AND ");
                        // The system billing year-month is read from STClsTblSysInfo at call time,
                        // not taken from a parameter, so the filter follows whatever that source
                        // currently holds.
                        strSql.Append(string.Format(
                            STClsTblRenmeiboSql.WHERE_JYOKEN_SEIKYUYM
                            , STClsTblSysInfo.GetSeikyuYm()));
                    }


                    //ソート条件
                    strSql.Append(STClsTblRenmeiboSql.ORDERBY_JYUKYUSHASHO_JYUSHINBI);

                    Console.WriteLine("検索SQL：" + strSql.ToString());

                    rsJyoken = this.Conn.SQLSelect(strSql.ToString(), null);

                    // Table is read first, and then the finally block disposes rsJyoken before
                    // control returns to the caller; if SQLSelect throws, rsJyoken is still null
                    // and the finally does nothing.
                    return rsJyoken.Table;
                }
            }
            catch (Exception e)
            {
                var strErr = "発生場所：" +
                    System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name +
                    "." +
                    System.Reflection.MethodBase.GetCurrentMethod().Name +
                    Environment.NewLine;

                strErr += System.Text.RegularExpressions.Regex
                    .Match(e.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;

                strErr += "エラー種類：" + e.GetType().Name + Environment.NewLine;
                strErr += "--------------------------------------------------" + Environment.NewLine;
                strErr += e.Message;

                throw new Exception(strErr, e);
            }
            finally
            {
                if (rsJyoken != null)
                {
                    rsJyoken.Dispose();
                }
            }

            // Reached only when the guard at the top of the try fails.
            return null;
        }

        /// <summary>
        /// 検索メソッド
        /// </summary>
        /// <param name="jyukyushashoNo">受給者証番号</param>
        /// <returns>連名簿データ</returns>
        internal DataTable JyokenSearch(string jyukyushashoNo)
        {
            ClsCommonRecordset rsJyoken = null;

            try
            {
                // This overload needs a non-empty number; otherwise it returns null without
                // querying.
                if (!string.IsNullOrEmpty(jyukyushashoNo))
                {
                    //SQL生成
                    var strSql = new StringBuilder();
                    // Clauses are appended in SQL order (WHERE, then the ordering fragment, then
                    // the limit fragment) because SQLite accepts LIMIT only after ORDER BY, so the
                    // limit applies to the sorted rows.
                    strSql.Append(STClsTblRenmeiboSql.SELECT_JYOKEN_BASE);
                    strSql.Append(" WHERE ");

                    //受給者証番号
                    strSql.Append(string.Format(
                        STClsTblRenmeiboSql.WHERE_JYUKYU_NO, EscapeSql(jyukyushashoNo)));

                    //受診日DESC
                    strSql.Append(STClsTblRenmeiboSql.ORDER_BY_JYUSINBI_DESC);

                    //1件のみ
                    strSql.Append(STClsTblRenmeiboSql.SELECT_LIMIT_ONE);

                    Console.WriteLine("検索SQL:" + strSql.ToString());

                    rsJyoken = this.Conn.SQLSelect(strSql.ToString(), null);

                    // As in the other overload, the finally block disposes the recordset after its
                    // Table has been taken.
                    return rsJyoken.Table;
                }
            }
            catch (Exception e)
            {
                var strErr = "発生場所：" +
                    System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name +
                    "." +
                    System.Reflection.MethodBase.GetCurrentMethod().Name +
                    Environment.NewLine;

                strErr += System.Text.RegularExpressions.Regex
                    .Match(e.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;

                strErr += "エラー種類：" + e.GetType().Name + Environment.NewLine;
                strErr += "--------------------------------------------------" + Environment.NewLine;
                strErr += e.Message;

                throw new Exception(strErr, e);
            }
            finally
            {
                if (rsJyoken != null)
                {
                    rsJyoken.Dispose();
                }
            }

            // Returned when jyukyushashoNo was null or empty.
            return null;
        }

        /// <summary>
        /// バックアップ用の検索メソッド
        /// </summary>
        /// <param name="startYm">開始年月</param>
        /// <param name="endYm">終了年月</param>
        /// <returns>連名簿データ</returns>
        internal ClsCommonRecordset BackupDataSearch(string startYm, string endYm)
        {
            ClsCommonRecordset rsBackup = null;

            try
            {
                // Both bounds are required; if either is null or empty, the method returns null
                // without querying.
                if (!string.IsNullOrEmpty(startYm) && !string.IsNullOrEmpty(endYm))
                {
                    //SQL生成
                    var strSql = string.Format(STClsTblRenmeiboSql.SELECT_BACKUP_DATA
                        , startYm, endYm);

                    Console.WriteLine("検索SQL:" + strSql);

                    // startYm and endYm fill SELECT_BACKUP_DATA's {0} and {1} as given, without
                    // going through EscapeSql.
                    rsBackup = this.Conn.SQLSelect(strSql, null);

                    // Unlike the searches above, the recordset itself is returned and is not
                    // disposed here, so disposing it is left to the caller.
                    return rsBackup;
                }
            }
            catch (Exception e)
            {
                var strErr = "発生場所：" +
                    System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name +
                    "." +
                    System.Reflection.MethodBase.GetCurrentMethod().Name +
                    Environment.NewLine;

                strErr += System.Text.RegularExpressions.Regex
                    .Match(e.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;

                strErr += "エラー種類：" + e.GetType().Name + Environment.NewLine;
                strErr += "--------------------------------------------------" + Environment.NewLine;
                strErr += e.Message;

                throw new Exception(strErr, e);
            }

            return null;
        }


        /// <summary>
        /// 合致検索メソッド（MADOFTNGK取得）
        /// 同月内に同一受給者証番号、同一受給者証名称を検索する
        /// </summary>
        /// <param name="jyukyushashoNo">受給者証番号</param>
        /// <param name="hokenshaNo">保険者番号</param>
        /// <param name="hiHokenshashoKigo">被保険者証記号</param>
        /// <param name="hiHokenshashoNo">被保険者証番号</param>
        /// <param name="nyugaiKb">入外区分</param>
        /// <param name="shinryoYM">診療年月</param>
        /// <param name="Shoho">処方</param>
        /// <param name="outSeq">除外SEQ</param>
        /// <returns>MADOFTNGK</returns>
        internal int JyokenSearchMadoFtngk(string jyukyushashoNo,
            string hokenshaNo,
            string hiHokenshashoKigo,
            string hiHokenshashoNo,
            int nyugaiKb,
            string shinryoYM,
            string Shoho,
            string outSeq)
        {
            // Stays 0 when the query yields no table, no rows, or DBNull in the MAXGK column, so a
            // result of 0 also stands for no match.
            int outMadoFtngk = 0;

            try
            {
                //SQL生成
                var strSql = new StringBuilder();
                // Only the SEQ exclusion is bound as a parameter; every other condition is written
                // into the SQL text.
                var sqlParams = new List<SQLiteParameter>();
                strSql.Append(STClsTblRenmeiboSql.SELECT_JYOKEN_MADOFTNGK);
                strSql.Append(" WHERE ");
                // The number, insurer, in/out category, diagnosis year-month and prescription
                // conditions are always added; a null argument passes through EscapeSql unchanged
                // and formats as empty text inside its clause.
                strSql.Append(string.Format(
                    STClsTblRenmeiboSql.WHERE_JYUKYU_NO, EscapeSql(jyukyushashoNo)));
                strSql.Append(" AND ");

                strSql.Append(string.Format(
                    STClsTblRenmeiboSql.WHERE_HOKENSHA, EscapeSql(hokenshaNo)));

                // The two card conditions are optional. Example: hiHokenshashoKigo empty and
                // hiHokenshashoNo "345" give … AND <insurer> AND <card number> AND <category> …,
                // with no kigo clause.
                if (!string.IsNullOrEmpty(hiHokenshashoKigo))
                {
                    strSql.Append(" AND ");

                    strSql.Append(string.Format(
                        STClsTblRenmeiboSql.WHERE_HIHOKENSHA_KIGO, EscapeSql(hiHokenshashoKigo)));
                }

                if (!string.IsNullOrEmpty(hiHokenshashoNo))
                {
                    strSql.Append(" AND ");

                    strSql.Append(string.Format(
                        STClsTblRenmeiboSql.WHERE_HIHOKENSHA_NO, EscapeSql(hiHokenshashoNo)));
                }

                strSql.Append(" AND ");
                // nyugaiKb is an int, so it is formatted directly and needs no quote doubling.
                strSql.Append(string.Format(
                    STClsTblRenmeiboSql.WHERE_NYUGAI_KB, nyugaiKb));

                strSql.Append(" AND ");
                strSql.Append(string.Format(
                    STClsTblRenmeiboSql.WHERE_SHINRYO_YM, EscapeSql(shinryoYM)));

                strSql.Append(" AND ");
                strSql.Append(string.Format(
                    STClsTblRenmeiboSql.WHERE_SHOHO, EscapeSql(Shoho)));

                //除外SEQ
                if (!SClsUtil.IsNullValue(outSeq))
                {
                    // Excludes the row whose SEQ equals outSeq, binding the value through @outSeq
                    // instead of placing it in the text; when SClsUtil.IsNullValue reports outSeq
                    // as empty, no row is excluded.
                    strSql.Append(" AND ");
                    strSql.Append(STClsTblRenmeiboEntity.COL_SEQ + " <> @outSeq ");
                    sqlParams.Add(new SQLiteParameter("@outSeq", outSeq));
                }

                // The GROUP BY fragment ends the statement, so every WHERE condition has to be
                // appended before it.
                strSql.Append(STClsTblRenmeiboSql.GROUP_BY_MADOFTNGK);

                Console.WriteLine("検索SQL:" + strSql.ToString());

                // The result overwrites the static _renmeiboRs, so after this call GetDataTable
                // returns this grouped result until InitDataTable or another call of this method
                // replaces it.
                _renmeiboRs = this.Conn.SQLSelect(strSql.ToString(), sqlParams.ToArray());

                if (_renmeiboRs.Table != null &&
                    0 < _renmeiboRs.Table.Rows.Count &&
                    _renmeiboRs.Table.Rows[0][STClsTblRenmeiboEntity.COL_MAXGK] != System.DBNull.Value)
                {
                    // Only the first row is read. The cell goes through ToString and int.Parse: a
                    // stored 1500 gives 1500, while text that int.Parse rejects, such as 1500.5,
                    // raises FormatException, which the catch wraps.
                    outMadoFtngk = int.Parse(_renmeiboRs.Table.Rows[0][STClsTblRenmeiboEntity.COL_MAXGK].ToString());
                }

                return outMadoFtngk;
            }
            catch (Exception e)
            {
                var strErr = "発生場所：" +
                    System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name +
                    "." +
                    System.Reflection.MethodBase.GetCurrentMethod().Name +
                    Environment.NewLine;

                strErr += System.Text.RegularExpressions.Regex
                    .Match(e.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;

                strErr += "エラー種類：" + e.GetType().Name + Environment.NewLine;
                strErr += "--------------------------------------------------" + Environment.NewLine;
                strErr += e.Message;

                throw new Exception(strErr, e);
            }
        }

        #endregion " 検索メソッド "

        #region " バックアップ・復元メソッド "

        /// <summary>
        /// 連名簿データ1件を登録する
        /// </summary>
        /// <param name="paramDr">連名簿データ1件</param>
        internal void InsertOne(DataRow paramDr)
        {
            // A null row is skipped silently: nothing runs and no exception is raised.
            if (paramDr != null)
            {
                try
                {
                    // The 21 arguments fill INSERT_ONE's {0} to {20} by position, so their order
                    // must match the template. Text columns go through EscapeSql, other cells are
                    // formatted with ToString (a DBNull cell becomes empty text), and the two
                    // check columns become 1 or 0 through GetIntFromBoolean.
                    var strSql = string.Format(STClsTblRenmeiboSql.INSERT_ONE,
                        EscapeSql(paramDr[STClsTblRenmeiboEntity.COL_JYUKYUSHASHO_NO]),
                        paramDr[STClsTblRenmeiboEntity.COL_JUSHIN_YMD],
                        EscapeSql(paramDr[STClsTblRenmeiboEntity.COL_HOKENSHA_NO]),
                        paramDr[STClsTblRenmeiboEntity.COL_HOKENSHA_NO_DIGIT],
                        paramDr[STClsTblRenmeiboEntity.COL_HI_HOKENSHASHO_KIGO] == null ? "(null)" : EscapeSql(paramDr[STClsTblRenmeiboEntity.COL_HI_HOKENSHASHO_KIGO]),
                        paramDr[STClsTblRenmeiboEntity.COL_HI_HOKENSHASHO_NO] == null ? "(null)" : EscapeSql(paramDr[STClsTblRenmeiboEntity.COL_HI_HOKENSHASHO_NO]),
                        EscapeSql(paramDr[STClsTblRenmeiboEntity.COL_JYUKYUSHA_NAME]),
                        paramDr[STClsTblRenmeiboEntity.COL_SEIBT_CD],
                        paramDr[STClsTblRenmeiboEntity.COL_BIRTH_YMD],
                        paramDr[STClsTblRenmeiboEntity.COL_BIRTH_NENGO_CD],
                        paramDr[STClsTblRenmeiboEntity.COL_SHINRYO_YM],
                        paramDr[STClsTblRenmeiboEntity.COL_SHINRYO_NENGO_CD],
                        paramDr[STClsTblRenmeiboEntity.COL_SEIKYU_YM],
                        paramDr[STClsTblRenmeiboEntity.COL_SEIKYU_NENGO_CD],
                        paramDr[STClsTblRenmeiboEntity.COL_NYUGAI_KB_CD],
                        paramDr[STClsTblRenmeiboEntity.COL_SHOHO_IRYO_KIKAN_CD],
                        paramDr[STClsTblRenmeiboEntity.COL_ICB_FTN_GK],
                        paramDr[STClsTblRenmeiboEntity.COL_MADO_FTN_GK],
                        this.GetIntFromBoolean(paramDr[STClsTblRenmeiboEntity.COL_MADO_FTN_CHECK]),
                        this.GetIntFromBoolean(paramDr[STClsTblRenmeiboEntity.COL_KYOSE_CHECK]),
                        paramDr[STClsTblRenmeiboEntity.COL_DISP_BIRTH_YMD]
                    );

                    Console.WriteLine(strSql);

                    // No parameter array is passed, since every value is already part of the
                    // statement text.
                    this.Conn.SQLExecute(strSql, null, true);
                }
                catch (Exception e)
                {
                    var strErr = "発生場所：" +
                        System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name +
                        "." +
                        System.Reflection.MethodBase.GetCurrentMethod().Name +
                        Environment.NewLine;

                    strErr += System.Text.RegularExpressions.Regex
                        .Match(e.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;

                    strErr += "エラー種類：" + e.GetType().Name + Environment.NewLine;
                    strErr += "--------------------------------------------------" + Environment.NewLine;
                    strErr += e.Message;

                    throw new Exception(strErr, e);
                }
            }
        }


        /// <summary>
        /// 連名簿データ1件を復元（SEQ有り）登録する
        /// </summary>
        /// <param name="paramDr">連名簿データ1件</param>
        internal void FukugenOne(DataRow paramDr)
        {
            if (paramDr != null)
            {
                try
                {
                    // Uses the same column order as InsertOne, but COL_SEQ comes first as {0} and
                    // shifts the rest to {1}–{21}, so FUKUGEN_ONE receives the row's own SEQ
                    // value.
                    var strSql = string.Format(STClsTblRenmeiboSql.FUKUGEN_ONE,
                        paramDr[STClsTblRenmeiboEntity.COL_SEQ],
                        EscapeSql(paramDr[STClsTblRenmeiboEntity.COL_JYUKYUSHASHO_NO]),
                        paramDr[STClsTblRenmeiboEntity.COL_JUSHIN_YMD],
                        EscapeSql(paramDr[STClsTblRenmeiboEntity.COL_HOKENSHA_NO]),
                        paramDr[STClsTblRenmeiboEntity.COL_HOKENSHA_NO_DIGIT],
                        paramDr[STClsTblRenmeiboEntity.COL_HI_HOKENSHASHO_KIGO] == null ? "(null)" : EscapeSql(paramDr[STClsTblRenmeiboEntity.COL_HI_HOKENSHASHO_KIGO]),
                        paramDr[STClsTblRenmeiboEntity.COL_HI_HOKENSHASHO_NO] == null ? "(null)" : EscapeSql(paramDr[STClsTblRenmeiboEntity.COL_HI_HOKENSHASHO_NO]),
                        EscapeSql(paramDr[STClsTblRenmeiboEntity.COL_JYUKYUSHA_NAME]),
                        paramDr[STClsTblRenmeiboEntity.COL_SEIBT_CD],
                        paramDr[STClsTblRenmeiboEntity.COL_BIRTH_YMD],
                        paramDr[STClsTblRenmeiboEntity.COL_BIRTH_NENGO_CD],
                        paramDr[STClsTblRenmeiboEntity.COL_SHINRYO_YM],
                        paramDr[STClsTblRenmeiboEntity.COL_SHINRYO_NENGO_CD],
                        paramDr[STClsTblRenmeiboEntity.COL_SEIKYU_YM],
                        paramDr[STClsTblRenmeiboEntity.COL_SEIKYU_NENGO_CD],
                        paramDr[STClsTblRenmeiboEntity.COL_NYUGAI_KB_CD],
                        paramDr[STClsTblRenmeiboEntity.COL_SHOHO_IRYO_KIKAN_CD],
                        paramDr[STClsTblRenmeiboEntity.COL_ICB_FTN_GK],
                        paramDr[STClsTblRenmeiboEntity.COL_MADO_FTN_GK],
                        this.GetIntFromBoolean(paramDr[STClsTblRenmeiboEntity.COL_MADO_FTN_CHECK]),
                        this.GetIntFromBoolean(paramDr[STClsTblRenmeiboEntity.COL_KYOSE_CHECK]),
                        paramDr[STClsTblRenmeiboEntity.COL_DISP_BIRTH_YMD]
                    );

                    Console.WriteLine(strSql);

                    this.Conn.SQLExecute(strSql, null, true);
                }
                catch (Exception e)
                {
                    var strErr = "発生場所：" +
                        System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name +
                        "." +
                        System.Reflection.MethodBase.GetCurrentMethod().Name +
                        Environment.NewLine;

                    strErr += System.Text.RegularExpressions.Regex
                        .Match(e.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;

                    strErr += "エラー種類：" + e.GetType().Name + Environment.NewLine;
                    strErr += "--------------------------------------------------" + Environment.NewLine;
                    strErr += e.Message;

                    throw new Exception(strErr, e);
                }
            }
        }

        /// <summary>
        /// 連名簿データを一括登録する
        /// </summary>
        /// <param name="paramDt">連名簿データパック</param>
        /// <param name="insCount">登録件数</param>
        /// <param name="form">起動元フォーム</param>
        internal void InsertFukugen(DataTable paramDt, out int insCount, Form form)
        {
            // The cast is outside the try, so a form that is not an AFrmLarge throws an unwrapped
            // InvalidCastException before any row is written; a null form casts without error and
            // fails only at the first progress step.
            var frm = (AFrmLarge)form;
            // insCount is set first so that it is 0 when the table is null or empty.
            insCount = 0;

            if (paramDt != null && 0 < paramDt.Rows.Count)
            {
                try
                {

                    // Rows are restored one at a time: each successful FukugenOne raises the count
                    // and moves the progress bar one step. Example: with 3 rows and the second
                    // failing, insCount ends at 1 and FukugenOne's already-wrapped exception is
                    // wrapped again.
                    foreach (DataRow dr in paramDt.Rows)
                    {
                        this.FukugenOne(dr);
                        insCount += 1;
                        frm.StatusProgressPerformStep();
                    }
                }
                catch (Exception e)
                {
                    var strErr = "発生場所：" +
                        System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name +
                        "." +
                        System.Reflection.MethodBase.GetCurrentMethod().Name +
                        Environment.NewLine;

                    strErr += System.Text.RegularExpressions.Regex
                        .Match(e.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;

                    strErr += "エラー種類：" + e.GetType().Name + Environment.NewLine;
                    strErr += "--------------------------------------------------" + Environment.NewLine;
                    strErr += e.Message;

                    throw new Exception(strErr, e);
                }
            }
        }

        #endregion " バックアップ・復元のメソッド "

        #region " 更新メソッド "

        /// <summary>
        /// 連名簿データ1件を更新する（新規から呼ばれたとき用）
        /// 受給者証番号、受診日、診療年月、請求年月、入外区分、処方、医療機関コードで更新する
        /// </summary>
        /// <param name="paramDr">連名簿データ1件</param>
        internal void UpdateOne(DataRow paramDr)
        {
            if (paramDr != null)
            {
                try
                {
                    // Only seven fields are passed (from the visit date through the sex code),
                    // followed by COL_SEQ as argument {7}; the birth, year-month, amount and check
                    // columns are not among the arguments.
                    var strSql = string.Format(STClsTblRenmeiboSql.UPDATE_ONE,
                        paramDr[STClsTblRenmeiboEntity.COL_JUSHIN_YMD],
                        EscapeSql(paramDr[STClsTblRenmeiboEntity.COL_HOKENSHA_NO]),
                        paramDr[STClsTblRenmeiboEntity.COL_HOKENSHA_NO_DIGIT],
                        paramDr[STClsTblRenmeiboEntity.COL_HI_HOKENSHASHO_KIGO] == null ? "(null)" : EscapeSql(paramDr[STClsTblRenmeiboEntity.COL_HI_HOKENSHASHO_KIGO]),
                        paramDr[STClsTblRenmeiboEntity.COL_HI_HOKENSHASHO_NO] == null ? "(null)" : EscapeSql(paramDr[STClsTblRenmeiboEntity.COL_HI_HOKENSHASHO_NO]),
                        EscapeSql(paramDr[STClsTblRenmeiboEntity.COL_JYUKYUSHA_NAME]),
                        paramDr[STClsTblRenmeiboEntity.COL_SEIBT_CD],
                        paramDr[STClsTblRenmeiboEntity.COL_SEQ]);

                    Console.WriteLine(strSql);

                    this.Conn.SQLExecute(strSql, null, true);
                }
                catch (Exception e)
                {
                    var strErr = "発生場所：" +
                        System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name +
                        "." +
                        System.Reflection.MethodBase.GetCurrentMethod().Name +
                        Environment.NewLine;

                    strErr += System.Text.RegularExpressions.Regex
                        .Match(e.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;

                    strErr += "エラー種類：" + e.GetType().Name + Environment.NewLine;
                    strErr += "--------------------------------------------------" + Environment.NewLine;
                    strErr += e.Message;

                    throw new Exception(strErr, e);
                }
            }
        }

        /// <summary>
        /// 連名簿データ1件を更新する（明細すべて）
        /// 受給者証番号、受診日、診療年月、請求年月、入外区分、処方、医療機関コードで更新する
        /// </summary>
        /// <param name="paramDr">連名簿データ1件</param>
        internal void UpdateOneDetail(DataRow paramDr)
        {
            if (paramDr != null)
            {
                try
                {
                    // Nineteen columns fill {0} to {18} and COL_SEQ comes last as {19}. Unlike
                    // InsertOne, the billing year-month and its era code are not among the
                    // arguments.
                    var strSql = string.Format(STClsTblRenmeiboSql.UPDATE_ONE_DETAIL,
                        EscapeSql(paramDr[STClsTblRenmeiboEntity.COL_JYUKYUSHASHO_NO]),
                        paramDr[STClsTblRenmeiboEntity.COL_JUSHIN_YMD],
                        EscapeSql(paramDr[STClsTblRenmeiboEntity.COL_HOKENSHA_NO]),
                        paramDr[STClsTblRenmeiboEntity.COL_HOKENSHA_NO_DIGIT],
                        paramDr[STClsTblRenmeiboEntity.COL_HI_HOKENSHASHO_KIGO] == null ? "(null)" : EscapeSql(paramDr[STClsTblRenmeiboEntity.COL_HI_HOKENSHASHO_KIGO]),
                        paramDr[STClsTblRenmeiboEntity.COL_HI_HOKENSHASHO_NO] == null ? "(null)" : EscapeSql(paramDr[STClsTblRenmeiboEntity.COL_HI_HOKENSHASHO_NO]),
                        EscapeSql(paramDr[STClsTblRenmeiboEntity.COL_JYUKYUSHA_NAME]),
                        paramDr[STClsTblRenmeiboEntity.COL_SEIBT_CD],
                        paramDr[STClsTblRenmeiboEntity.COL_BIRTH_YMD],
                        paramDr[STClsTblRenmeiboEntity.COL_BIRTH_NENGO_CD],
                        paramDr[STClsTblRenmeiboEntity.COL_SHINRYO_YM],
                        paramDr[STClsTblRenmeiboEntity.COL_SHINRYO_NENGO_CD],
                        paramDr[STClsTblRenmeiboEntity.COL_NYUGAI_KB_CD],
                        paramDr[STClsTblRenmeiboEntity.COL_SHOHO_IRYO_KIKAN_CD],
                        paramDr[STClsTblRenmeiboEntity.COL_ICB_FTN_GK],
                        paramDr[STClsTblRenmeiboEntity.COL_MADO_FTN_GK],
                        this.GetIntFromBoolean(paramDr[STClsTblRenmeiboEntity.COL_MADO_FTN_CHECK]),
                        this.GetIntFromBoolean(paramDr[STClsTblRenmeiboEntity.COL_KYOSE_CHECK]),
                        paramDr[STClsTblRenmeiboEntity.COL_DISP_BIRTH_YMD],
                        paramDr[STClsTblRenmeiboEntity.COL_SEQ]
                    );

                    Console.WriteLine(strSql);

                    this.Conn.SQLExecute(strSql, null, true);
                }
                catch (Exception e)
                {
                    var strErr = "発生場所：" +
                        System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name +
                        "." +
                        System.Reflection.MethodBase.GetCurrentMethod().Name +
                        Environment.NewLine;

                    strErr += System.Text.RegularExpressions.Regex
                        .Match(e.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;

                    strErr += "エラー種類：" + e.GetType().Name + Environment.NewLine;
                    strErr += "--------------------------------------------------" + Environment.NewLine;
                    strErr += e.Message;

                    throw new Exception(strErr, e);
                }
            }
        }

        #endregion "  更新メソッド "

        #region " 削除メソッド "

        /// <summary>
        /// 連名簿データを初期化する
        /// </summary>
        /// <returns>影響を受けた行数</returns>
        internal int Delete(string startYm, string endYm)
        {
            // Both bounds are required; otherwise nothing is deleted and 0 is returned, the same
            // value as a delete that matched no rows.
            if (!string.IsNullOrEmpty(startYm) && !string.IsNullOrEmpty(endYm))
            {
                try
                {
                    // startYm and endYm fill DELETE's {0} and {1} as given.
                    var strSql = string.Format(STClsTblRenmeiboSql.DELETE
                        , startYm, endYm);

                    Console.WriteLine("実行SQL："+strSql);

                    // The count from SQLExecute is returned straight to the caller.
                    return this.Conn.SQLExecute(strSql, null, true);
                }
                catch (Exception e)
                {
                    var strErr = "発生場所：" +
                        System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name +
                        "." +
                        System.Reflection.MethodBase.GetCurrentMethod().Name +
                        Environment.NewLine;

                    strErr += System.Text.RegularExpressions.Regex
                        .Match(e.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;

                    strErr += "エラー種類：" + e.GetType().Name + Environment.NewLine;
                    strErr += "--------------------------------------------------" + Environment.NewLine;
                    strErr += e.Message;

                    throw new Exception(strErr, e);
                }
            }

            return 0;
        }

        #endregion " 削除メソッド "

        #region " その他のメソッド "

        /// <summary>
        /// DBにある連名簿データの全SEQを取得する
        /// </summary>
        /// <returns>SEQ</returns>
        internal ArrayList GetAllSeq()
        {
            //クラス内オブジェクトが存在しない場合、生成する
            CheckInstance();

            // CheckInstance above only ensures the static instance exists; this query reads
            // straight from the database and does not use _renmeiboRs.
            var seqCol = new ArrayList();

            var rs = this.Conn.SQLSelect(STClsTblRenmeiboSql.SELECT_ALL, null);

            // An empty result leaves seqCol empty rather than null.
            if (0 < rs.Table.Rows.Count)
            {
                foreach (DataRow dr in rs.Table.Rows)
                {
                    // SEQ values are stored as the boxed cell objects, so callers cast or compare
                    // them using the column's runtime type.
                    seqCol.Add(dr[STClsTblRenmeiboEntity.COL_SEQ]);
                }
            }

            // The recordset is disposed here because only the copied SEQ values leave the method.
            rs.Dispose();

            return seqCol;
        }

        /// <summary>
        /// クラスオブジェクトの存在を確認し、なければ生成する
        /// </summary>
        private static void CheckInstance()
        {
            // Same lazy creation as GetInstance but without the extra wrapping, so a constructor
            // failure reaches the caller with only the constructor's wrapping.
            if (_clsInstance == null)
            {
                _clsInstance = new STClsTblRenmeibo();
            }
        }

        /// <summary>
        /// SQL文字列リテラル用に単一引用符を二重化します
        /// </summary>
        /// <param name="value">値</param>
        private static object EscapeSql(object value)
        {
            // Only strings change: a'b becomes a''b so the value stays inside a quoted SQL
            // literal. null, DBNull and numbers come back as they are and are formatted through
            // their own ToString.
            var str = value as string;
            return str == null ? value : str.Replace("'", "''");
        }

        /// <summary>
        /// 真偽値を1 or 0に変換します
        /// </summary>
        /// <param name="paramBool">真偽値（または"True"or"False"で文字列）</param>
        private int GetIntFromBoolean(object paramBool)
        {
            // Actual bool values map to 1 for true and 0 for false.
            if (SClsCommonUtil.IsTypeOfBool(paramBool))
            {
                if ((bool)paramBool)
                {
                    return 1;
                }

                return 0;
            }

            // Anything else is parsed from its ToString: "1" gives 1 and "0" gives 0, while text
            // that int.TryParse rejects, including the empty text of DBNull, leaves wk at 0.
            int wk;
            int.TryParse(paramBool.ToString(), out wk);
            return wk;
        }

        #endregion " その他のメソッド "
    }
}
