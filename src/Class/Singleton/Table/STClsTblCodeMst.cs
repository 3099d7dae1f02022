/*
 * Loads the whole code master table into a static recordset once and answers every lookup from
 * that in-memory copy instead of querying again. Each lookup first calls CheckInstance, whose lazy
 * construction runs the query only while the cached recordset is still null. Lookups by group
 * number and ID, or by group number and text, scan every row, and when several rows match the last
 * one in table order wins. The combo box helpers copy the rows of one group into a new table, so
 * binding works on a copy and not on the cache. DoDispose drops the instance but leaves the cached
 * recordset in place, so a later construction reuses it without querying again.
 */
using KentanFutanLibrary.Class;
using KentanFutan.Class.Singleton.Sql;
using System;
using System.Data;
using System.Data.SQLite;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Text;
using System.Windows.Forms;

namespace KentanFutan.Class.Singleton.Table
{
    /// <summary>
    /// Singletonクラス(コードマスタテーブル)
    /// </summary>
    internal sealed class STClsTblCodeMst : KentanFutan.Class.Abstract.AClsTable
    {
        /// <summary>
        /// コードグループNo
        /// </summary>
        internal enum Code
        {
            /// <summary>基本年号(診療年月(年号)コード)</summary>
            KIHON_NENGO = 6,
        }

        /// <summary>
        /// インスタンス生成
        /// </summary>
        private static STClsTblCodeMst _clsInstance;

        /// <summary>
        /// コードマスタRecordset
        /// </summary>
        private static ClsCommonRecordset _codeMstRs;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private STClsTblCodeMst()
            : base(STClsTblCodeMstEntity.TBL_NAME)
        {
            try
            {
                // コードからの名称取得はテーブルのレコード数が多く取得時間がかかるため
                // Singletonクラス内で、テーブルレコードをフィールドにセットして保持する。
                if (_codeMstRs == null)
                {
                    // Any failure of this query is caught below and rethrown with a rebuilt
                    // message, so callers never see the raw exception type at the top level.
                    _codeMstRs = Conn.SQLSelect(STClsTblCodeMstSql.SELECT_ALL);
                }
            }
            catch (Exception ex)
            {
                // The message starts with the location as type name, a dot and method name; inside
                // a constructor the reported method name is ".ctor".
                String strExceptionMassage = "発生場所：" +
                    MethodInfo.GetCurrentMethod().DeclaringType.Name +
                    "." +
                    MethodInfo.GetCurrentMethod().Name +
                    System.Environment.NewLine;
                // Appends the trailing "行 N" text of the stack trace, which is the line number
                // part of the last frame when the runtime formats it that way; without such an
                // ending the match is empty and only a blank line is added.
                strExceptionMassage +=
                    Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value +
                    System.Environment.NewLine;
                strExceptionMassage += "エラー種類：" +
                    ex.GetType().Name +
                    System.Environment.NewLine;
                strExceptionMassage += "--------------------------------------------------" +
                    System.Environment.NewLine;
                strExceptionMassage += ex.Message;
                // The original exception is kept as the inner exception, so its full stack trace
                // is still reachable even though the message is rebuilt.
                throw new Exception(strExceptionMassage, ex);
            }
        }

        /// <summary>
        /// インスタンス生成メソッド
        /// </summary>
        /// <returns></returns>
        internal static STClsTblCodeMst GetInstance()
        {
            String strExceptionMassage;
            try
            {
                // Creates the instance the same way CheckInstance does; the difference is that a
                // failure here is wrapped a second time with this method's name.
                if (_clsInstance == null)
                {
                    _clsInstance = new STClsTblCodeMst();
                }

                return _clsInstance;
            }
            catch (Exception ex)
            {
                strExceptionMassage = "発生場所：" +
                    MethodInfo.GetCurrentMethod().DeclaringType.Name +
                    "." +
                    MethodInfo.GetCurrentMethod().Name +
                    System.Environment.NewLine;
                strExceptionMassage +=
                    Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value +
                    System.Environment.NewLine;
                strExceptionMassage += "エラー種類：" +
                    ex.GetType().Name +
                    System.Environment.NewLine;
                strExceptionMassage += "--------------------------------------------------" +
                    System.Environment.NewLine;
                strExceptionMassage += ex.Message;
                throw new Exception(strExceptionMassage, ex);
            }
        }

        /// <summary>
        /// Singletonクラスの廃棄
        /// </summary>
        internal static void DoDispose()
        {
            try
            {
                if (_clsInstance != null)
                {
                    // Dispose comes from the base table class; the field is then set to null so
                    // the next GetInstance or lookup builds a new object.
                    _clsInstance.Dispose();
                    GC.ReRegisterForFinalize(_clsInstance);
                    _clsInstance = null;
                }
            }
            catch (Exception ex)
            {
                String strExceptionMassage = "発生場所：" +
                    MethodInfo.GetCurrentMethod().DeclaringType.Name +
                    "." +
                    MethodInfo.GetCurrentMethod().Name +
                    System.Environment.NewLine;
                strExceptionMassage +=
                    Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value +
                    System.Environment.NewLine;
                strExceptionMassage += "エラー種類：" +
                    ex.GetType().Name +
                    System.Environment.NewLine;
                strExceptionMassage += "--------------------------------------------------" +
                    System.Environment.NewLine;
                strExceptionMassage += ex.Message;
                throw new Exception(strExceptionMassage, ex);
            }
        }

        /// <summary>
        /// 名称取得(テーブル内容名称)
        /// </summary>
        /// <param name="cdGroupNo">コードグループNo</param>
        /// <param name="id">テーブルのID</param>
        /// <returns></returns>
        internal static string GetNaiyo(int cdGroupNo, int id)
        {
            // Ensures the cached recordset has been loaded before its rows are read below.
            CheckInstance();

            String naiyo = "";

            // Linear scan over every row with no early exit, so the cost grows with the table and
            // a later duplicate overrides an earlier one.
            foreach (DataRow dr in _codeMstRs.Table.Rows)
            {
                // The (int) casts unbox, so they only succeed when these columns hold boxed Int32
                // values; any other stored type throws InvalidCastException.
                if ((int)dr[STClsTblCodeMstEntity.COL_CD_GROUP_NO] == cdGroupNo &&
                    (int)dr[STClsTblCodeMstEntity.COL_ID] == id)
                {
                    naiyo = dr[STClsTblCodeMstEntity.COL_NAIYO].ToString();
                }
            }

            // Returns an empty string when no row matches, so callers cannot tell a missing row
            // from a row whose text is empty.
            return naiyo;
        }

        /// <summary>
        /// IDの取得
        /// </summary>
        /// <param name="cdGroupNo">コードグループNo</param>
        /// <param name="naiyo">テーブルの内容</param>
        /// <returns>IDの取得</returns>
        internal static int GetIdFromNaiyo(int cdGroupNo, string naiyo)
        {
            CheckInstance();

            // Sentinel returned when no row in the group has matching text.
            int id = -1;

            foreach (DataRow dr in _codeMstRs.Table.Rows)
            {
                // The text comparison is ordinal and case-sensitive; a null naiyo never matches,
                // so it yields -1.
                if ((int)dr[STClsTblCodeMstEntity.COL_CD_GROUP_NO] == cdGroupNo &&
                    dr[STClsTblCodeMstEntity.COL_NAIYO].ToString().Equals(naiyo))
                {
                    // Example: if group 6 holds two rows with the same text and IDs 1 and 3 in
                    // that order, the result is 3.
                    id = (int)dr[STClsTblCodeMstEntity.COL_ID];
                }
            }

            return id;
        }

        /// <summary>
        /// 名称取得(表示名称)
        /// </summary>
        /// <param name="cdGroupNo">コードグループNo</param>
        /// <param name="id">テーブルのID</param>
        /// <returns></returns>
        internal static string GetDispNaiyo(int cdGroupNo, int id)
        {
            // Same scan and fallback as GetNaiyo, but reads the display text column.
            CheckInstance();

            String naiyo = "";

            foreach (DataRow dr in _codeMstRs.Table.Rows)
            {
                if ((int)dr[STClsTblCodeMstEntity.COL_CD_GROUP_NO] == cdGroupNo &&
                    (int)dr[STClsTblCodeMstEntity.COL_ID] == id)
                {
                    naiyo = dr[STClsTblCodeMstEntity.COL_DISP_NAIYO].ToString();
                }
            }

            return naiyo;
        }

        /// <summary>
        /// 名称取得(略称)
        /// </summary>
        /// <param name="cdGroupNo">コードグループNo</param>
        /// <param name="id">テーブルのID</param>
        /// <returns></returns>
        internal static string GetDispShortNaiyo(int cdGroupNo, int id)
        {
            // Same scan and fallback as GetNaiyo, but reads the short text column.
            CheckInstance();

            String naiyo = "";

            foreach (DataRow dr in _codeMstRs.Table.Rows)
            {
                if ((int)dr[STClsTblCodeMstEntity.COL_CD_GROUP_NO] == cdGroupNo &&
                    (int)dr[STClsTblCodeMstEntity.COL_ID] == id)
                {
                    naiyo = dr[STClsTblCodeMstEntity.COL_SHORT_NAIYO].ToString();
                }
            }

            return naiyo;
        }

        /// <summary>
        /// コンボボックス設定
        /// </summary>
        /// <param name="comboBox">コンボボックス</param>
        /// <param name="cdGroupNo">コードグループNo</param>
        internal static void SetComboBox(ref ComboBox comboBox, int cdGroupNo)
        {
            //静的クラスのインスタンス生成チェック
            CheckInstance();

            // The filter is a DataTable.Select expression; with cdGroupNo 6 it is the group column
            // name, an equals sign and 6.
            DataTable dt = _codeMstRs.Table;
            StringBuilder sb = new StringBuilder();
            sb.Append(STClsTblCodeMstEntity.COL_CD_GROUP_NO);
            sb.Append("=");
            sb.Append(cdGroupNo);

            DataRow[] drs = dt.Select(sb.ToString());
            // Clone copies only the schema and ImportRow then copies each selected row, so the
            // bound table is independent of the cache and edits through the control do not reach
            // it.
            DataTable selDt = dt.Clone();
            foreach (DataRow dr in drs)
            {
                selDt.ImportRow(dr);
            }

            // DropDownList lets the user pick only from the list, not type free text.
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            // BeginUpdate and EndUpdate bracket the changes so the control does not repaint after
            // each one.
            comboBox.BeginUpdate();
            // Items show the display text column and report the ID column as SelectedValue.
            comboBox.ValueMember = STClsTblCodeMstEntity.COL_ID;
            comboBox.DisplayMember = STClsTblCodeMstEntity.COL_DISP_NAIYO;
            comboBox.DataSource = selDt;
            // Binding a data source selects the first item, so the index is reset to -1 afterwards
            // to start with nothing selected.
            comboBox.SelectedIndex = -1;
            comboBox.EndUpdate();
        }

        /// <summary>
        /// コンボボックス用データテーブル取得
        /// </summary>
        /// <param name="cdGroupNo">コードグループNo</param>
        /// <returns></returns>
        internal static DataTable GetComboBox(int cdGroupNo)
        {
            CheckInstance();

            DataTable dt = _codeMstRs.Table;
            StringBuilder sb = new StringBuilder();
            sb.Append(STClsTblCodeMstEntity.COL_CD_GROUP_NO);
            sb.Append("=");
            sb.Append(cdGroupNo);

            DataRow[] drs = dt.Select(sb.ToString());
            // Same filtering and copying as SetComboBox; an unknown group yields an empty table
            // with the full schema rather than null.
            DataTable selDt = dt.Clone();
            foreach (DataRow dr in drs)
            {
                selDt.ImportRow(dr);
            }

            return selDt;
        }

        /// <summary>
        /// インスタンス生成チェック
        /// </summary>
        private static void CheckInstance()
        {
            // Unlike GetInstance, a failure here is not wrapped again, so callers receive the
            // constructor's wrapped exception directly.
            if (_clsInstance == null)
            {
                _clsInstance = new STClsTblCodeMst();
            }
        }
    }
}
