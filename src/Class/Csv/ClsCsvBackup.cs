/*
 * Writes a backup CSV of the STClsTblRenmeiboEntity table from a recordset that the caller
 * supplies. The constructor passes the title and output path to the base class and keeps the
 * recordset. CreateCsv writes a header row of the table's column names, then one row per record
 * with every value quoted, and closes the recordset when it finishes or fails.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using KentanFutan.Class.Abstract;
using KentanFutan.Class.Singleton.Table;
using KentanFutanLibrary.Class;
using KentanFutanLibrary.Class.Error;
using KentanFutanLibrary.Class.Static;

namespace KentanFutan.Class.Csv {
    /// <summary>
    /// データバックアップ用CSV作成クラス。
    /// </summary>
    internal sealed class ClsCsvBackup : AClsCsvOutput {
        /// <summary>
        /// 対象レコードセット
        /// </summary>
        private ClsCommonRecordset _renmeiboRs;
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="paramOutputPath">出力先パス</param>
        /// <param name="paramSeikyuYm">対象年月</param>
        /// <param name="paramRs">対象情報を含むレコードセット</param>
        internal ClsCsvBackup(string paramOutputPath, string paramSeikyuYm = null, ClsCommonRecordset paramRs = null)
            : base("データバックアップ", paramOutputPath) {
            try {
                // Only the recordset is kept; CreateCsv reads it and then closes it.
                _renmeiboRs = paramRs;
            } catch (Exception ex) {
                string wErr = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + System.Environment.NewLine;
                wErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + System.Environment.NewLine;
                wErr += "エラー種類：" + ex.GetType().Name + System.Environment.NewLine;
                wErr += "--------------------------------------------------" + System.Environment.NewLine;
                wErr += ex.Message;
                throw new Exception(wErr, ex);
            }
        }
        protected override bool CreateCsv() {
            try {
                List<string> wListCol = new List<string>();
                // The column list comes from the table definition, and the same list gives both
                // the header and the order of values in every data row.
                wListCol.AddRange(Conn.GetColumns(
                    STClsTblRenmeiboEntity.TBL_NAME, false
                ));
                // The header row is added with the flag set to true and with the names unquoted;
                // data rows are added with false.
                AddRecord(wListCol.ToArray(), true);
                List<string> wListData = new List<string>();
                // Moves back to the first record, so the whole recordset is written no matter
                // where the caller left its cursor.
                _renmeiboRs.MoveFirst();
                while (!_renmeiboRs.EOF) {
                    wListData.Clear();
                    foreach (string wCol in wListCol) {
                        // Each value is looked up by column name. A value such as 5"A is written
                        // as "5""A", and a null or empty value is written as "".
                        object wObj = _renmeiboRs.Value(wCol);
                        // Each value is wrapped in double quotes, and null or empty becomes "".
                        // Quotes inside a value are doubled.
                        wListData.Add(SClsCommonUtil.IsNullValue(wObj) ? "\"\""
                            : string.Format("{0}{1}{0}",
                            new string[] {
                                SClsCommonInfo.GCST_CHAR_DOUBLEQUOTATION, wObj.ToString().Replace("\"", "\"\"")
                            }
                        ));
                    }
                    AddRecord(wListData.ToArray(), false);
                    _renmeiboRs.MoveNext();
                }
                return true;
            } catch (Exception ex) {
                string wErr = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + System.Environment.NewLine;
                wErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + System.Environment.NewLine;
                wErr += "エラー種類：" + ex.GetType().Name + System.Environment.NewLine;
                wErr += "--------------------------------------------------" + System.Environment.NewLine;
                wErr += ex.Message;
                throw new Exception(wErr, ex);
            } finally {
                // The recordset is closed in finally, so it is released even when writing a row
                // throws.
                SClsCommonUtil.CloseRecordset(ref _renmeiboRs);
            }
        }
    }
}
