/*
 * Writes one billing month's rows from the renmeibo table to CSV through the base output class.
 * The constructor stores the month, and CreateCsv queries it in recipient-certificate and sequence
 * order, emits a header of the table's column names, then one row per record in that same column
 * order. It returns false when no row matches, and errors are rethrown with the method name and
 * message.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Text.RegularExpressions;
using KentanFutan.Class.Abstract;
using KentanFutan.Class.Singleton.Table;
using KentanFutanLibrary.Class;
using KentanFutanLibrary.Class.Static;

namespace KentanFutan.Class.Csv {
    /// <summary>
    /// 連名簿CSV作成クラス。
    /// </summary>
    internal sealed class ClsCsvRenmeibo : AClsCsvOutput {
        /// <summary>
        /// 請求年月（西暦YYYYMM）
        /// </summary>
        private readonly string _seikyuYm;
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="paramOutputPath">出力先パス</param>
        /// <param name="paramSeikyuYm">請求年月（西暦YYYYMM）</param>
        internal ClsCsvRenmeibo(string paramOutputPath, string paramSeikyuYm)
            : base("連名簿CSVデータ出力", paramOutputPath) {
            _seikyuYm = paramSeikyuYm;
        }
        /// <summary>
        /// 請求年月の連名簿データをCSVに書き出す。
        /// </summary>
        /// <returns>処理結果（偽：対象データなし）</returns>
        protected override bool CreateCsv() {
            ClsCommonRecordset wRs = null;
            try {
                List<string> wListCol = new List<string>();
                // The column list is read once and drives both the header and every data row, so
                // the fields stay aligned with their headers.
                wListCol.AddRange(Conn.GetColumns(
                    STClsTblRenmeiboEntity.TBL_NAME, false
                ));
                wRs = Conn.SQLSelect(
                    "SELECT * FROM " + STClsTblRenmeiboEntity.TBL_NAME
                    + " WHERE " + STClsTblRenmeiboEntity.COL_SEIKYU_YM + " = @SEIKYUYM"
                    + " ORDER BY " + STClsTblRenmeiboEntity.COL_JYUKYUSHASHO_NO + ", " + STClsTblRenmeiboEntity.COL_SEQ,
                    new SQLiteParameter[] { new SQLiteParameter("@SEIKYUYM", _seikyuYm) });
                // Returning here, before any AddRecord call, means an empty month produces no
                // header either; the finally block still closes the recordset.
                if (wRs == null || wRs.RecordCount < 1) {
                    return false;
                }
                AddRecord(wListCol.ToArray(), true);
                List<string> wListData = new List<string>();
                wRs.MoveFirst();
                while (!wRs.EOF) {
                    // One list is reused for every record, so it is cleared first to keep the
                    // previous record's fields out.
                    wListData.Clear();
                    foreach (string wCol in wListCol) {
                        object wObj = wRs.Value(wCol);
                        // Values flagged by IsNullValue become empty fields rather than text.
                        wListData.Add(SClsCommonUtil.IsNullValue(wObj) ? string.Empty : wObj.ToString());
                    }
                    AddRecord(wListData.ToArray(), true);
                    wRs.MoveNext();
                }
                return true;
            } catch (Exception ex) {
                string wErr = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + System.Environment.NewLine;
                // Appends the trailing "行" marker and digits from the trimmed stack trace, or an
                // empty string when the pattern does not match.
                wErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + System.Environment.NewLine;
                wErr += "エラー種類：" + ex.GetType().Name + System.Environment.NewLine;
                wErr += "--------------------------------------------------" + System.Environment.NewLine;
                wErr += ex.Message;
                // The caught exception is kept as the inner exception.
                throw new Exception(wErr, ex);
            } finally {
                SClsCommonUtil.CloseRecordset(ref wRs);
            }
        }
    }
}
