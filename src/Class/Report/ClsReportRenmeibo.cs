/*
 * Builds and prints the 連名簿 report for one billing month, packing up to five grouped entries of
 * one municipality onto each page. The constructor resolves the billing month and its era name,
 * year and month, reads the institution code and name, and then calls CreateWorkTableData. That
 * method groups the month's TBL_RENMEIBO rows and writes one line per page to a CSV file. It
 * imports the file into a SQLite work table and precomputes per-municipality entry counts, amount
 * totals and page counts into dictionaries. EventPrintPage then prints one work-table row per
 * call, numbering pages within each municipality and printing the totals on each municipality's
 * last page. PrintEnd rewinds for another run, and Dispose drops the work table.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing.Printing;
using System.Reflection;
using System.Text.RegularExpressions;
using KentanFutan.Class;

using KentanFutanLibrary.Class.Error;
using KentanFutanLibrary.Class.Static;

namespace KentanFutan.Class.Report
{
    /// <summary>
    /// 連名簿クラスです。
    /// 継承クラス：AClsReport
    /// </summary>
    internal sealed class ClsReportRenmeibo : Abstract.AClsReport
    {
        /// <summary>
        /// ワークテーブル情報
        /// </summary>
        private const string PCST_TABLE_WORK = "WRK_REPORT_RENMEIBO";

        /// <summary>
        /// Work-table rows ordered by SEQ, one per printed page. It is assigned only at the very
        /// end of CreateWorkTableData, so it stays null when the month has no entries or a totals
        /// or page query comes back empty, and CheckPrint then refuses to print. EventPrintPage
        /// advances it one row per page and PrintEnd rewinds it.
        /// </summary>
        private KentanFutanLibrary.Class.ClsCommonRecordset _clsRs = null;

        /// <summary>
        /// 請求年月。
        /// </summary>
        private readonly string _strSeikyuYm = null;

        /// <summary>
        /// 請求年月。（10号用紙の内容）
        /// </summary>
        private readonly string _strSeikyuGengo = null;
        /// <summary>
        /// Era year as text, right-aligned in two characters, e.g. year 3 becomes " 3". It is
        /// written into every work-table row as 請求年月_年.
        /// </summary>
        private readonly string _strSeikyuYear = null;
        /// <summary>
        /// Month from the era split, right-aligned the same way, e.g. 4 becomes " 4" and 11 stays
        /// "11".
        /// </summary>
        private readonly string _strSeikyuMonth = null;

        /// <summary>
        /// 医療機関コード。
        /// </summary>
        private readonly string _strIryokikanCd = null;

        /// <summary>
        /// 医療機関名称。
        /// </summary>
        private readonly string _strIryokikanName = null;

        /// <summary>
        /// Column names of the work table, read back after CREATE TABLE. CreateWorkTableData sizes
        /// each CSV line from its length and writes SEQ to its last index, and EventPrintPage walks
        /// it to fill the report controls. It is set to null whenever the table is dropped.
        /// </summary>
        private string[] _aryStrColumnWork = null;

        /// <summary>
        /// 市町村件数情報。
        /// </summary>
        private Dictionary<string, int> _dicSkcsCnt = null;

        /// <summary>
        /// 市町村一部負担金額情報。
        /// </summary>
        private Dictionary<string, long> _dicSkcsIcbFtnGk = null;

        /// <summary>
        /// 市町村窓口負担額情報。
        /// </summary>
        private Dictionary<string, long> _dicSkcsMadoFtnGk = null;

        /// <summary>
        /// 市町村ページ数情報。
        /// </summary>
        private Dictionary<string, int> _dicPage = null;

        /// <summary>
        /// 現在ページ。
        /// </summary>
        private int _intPage = 0;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="paramSeikyuYm">
        /// 請求年月指定
        ///  - [NULL] システム情報テーブルの請求年月で取得
        ///  - [YYYYMM] 請求年月をそのまま出力
        /// </param>
        /// <exception cref="なし"></exception>
        internal ClsReportRenmeibo(string paramSeikyuYm = null) : base("連名簿")
        {
            // Steps run in a fixed order: resolve the billing month, validate it as a date, derive
            // era name, year and month, read institution code and name, and only then build the
            // work table, because CreateWorkTableData copies all of these fields into every row.
            try
            {
                // 請求年月。
                if (SClsCommonUtil.IsNullValue(paramSeikyuYm))
                {
                    // No argument given, so the billing month is taken from the system information
                    // table.
                    this._strSeikyuYm = Singleton.Table.STClsTblSysInfo.GetSeikyuYm();
                }
                else
                {
                    // Only exactly six digits are accepted as given; anything else, e.g. "2021-4"
                    // or "20214", falls back to the current month instead of failing.
                    if (Regex.IsMatch(paramSeikyuYm, "^\\d{6}$"))
                    {
                        this._strSeikyuYm = paramSeikyuYm;
                    }
                    else
                    {
                        this._strSeikyuYm = DateTime.Now.ToString("yyyyMM");
                    }
                }

                // Logs the report title together with the month actually chosen, which can differ
                // from the argument because of the fallback above.
                Log.Output("{0}出力対象[請求年月:{1}]", new string[] { this.ReportTitle, this._strSeikyuYm }, false);

                // 請求年月のチェック。
                DateTime tmdSeikyuYm = DateTime.MinValue;
                // Builds "YYYY/MM/01" from the six characters and parses it, e.g. "202104" gives
                // 2021/04/01, while "202113" fails to parse and throws. A value from the system
                // table shorter than six characters makes Substring throw, which the catch below
                // also wraps.
                if (!DateTime.TryParse(string.Format("{0}/{1}/01", this._strSeikyuYm.Substring(0, 4), this._strSeikyuYm.Substring(4, 2)), out tmdSeikyuYm) || SClsCommonUtil.IsEmptyDate(tmdSeikyuYm))
                {
                    throw new ExCommonSystem("請求年月日付変換に失敗。", this._strSeikyuYm);
                }

                // 和暦変換。
                string strWarekimei = Wareki.ConvWarekiJapanese(tmdSeikyuYm);
                // An empty era string from Wareki.ConvWarekiJapanese stops construction.
                if (SClsCommonUtil.IsNullValue(strWarekimei))
                {
                    throw new ExCommonSystem("和暦変換に失敗。[{0}]", paramSeikyuYm);
                }

                // 和暦分割。
                string strGengo = null;
                int intYear = 0, intMonth = 0;
                // SplitWareki fills era name, year and month from the era string. Its month is
                // used in both branches below, but its era and year only for months up to 201904.
                if (!SClsCommonUtil.SplitWareki(strWarekimei, ref strGengo, ref intYear, ref intMonth))
                {
                    throw new ExCommonSystem("和暦分割に失敗。[{0}]", strWarekimei);
                }

                // Months after 201904 are forced to 令和 with year = Gregorian year − 2018, e.g.
                // "202104" gives 2021 − 2018 = 3, stored as " 3". A month of 201904 or earlier
                // keeps the era and year from the split.
                if (int.Parse(this._strSeikyuYm) > 201904)
                {
                    // 元号格納。
                    this._strSeikyuGengo = string.Format("令和");
                    // 年を格納。
                    this._strSeikyuYear = string.Format("{0,2}", (int.Parse(this._strSeikyuYm.Substring(0, 4)) - 2018).ToString("0"));
                }
                else
                {
                    // 和暦分をセット。
                    this._strSeikyuGengo = strGengo;
                    this._strSeikyuYear = string.Format("{0,2}", intYear.ToString("0"));
                }

                // Right-aligns the month to two characters in both branches, e.g. 4 → " 4".
                this._strSeikyuMonth = string.Format("{0,2}", intMonth.ToString("0"));

                // 医療機関コード。
                this._strIryokikanCd = Singleton.Table.STClsTblSysInfo.GetIryokikanCd();

                // 医療機関名称。
                this._strIryokikanName = Singleton.Table.STClsTblSysInfo.GetIryokikanName();

                // Must run last, because it reads every field set above. It leaves _clsRs, the
                // dictionaries and the work table ready for printing.
                this.CreateWorkTableData();
            }
            catch (Exception ex)
            {
                // Each method wraps failures the same way. The message holds the location as
                // class.method, the trailing 行 text matched from the stack trace, the exception
                // type, a rule line and the original message. The original exception is kept as
                // InnerException, so nested calls stack one header per level.
                string strErrorMsg = ("発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + System.Environment.NewLine);
                strErrorMsg += (Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + System.Environment.NewLine);
                strErrorMsg += ("エラー種類：" + ex.GetType().Name + System.Environment.NewLine);
                strErrorMsg += ("--------------------------------------------------" + System.Environment.NewLine);
                strErrorMsg += (ex.Message);
                throw new Exception(strErrorMsg, ex);
            }
        }

        /// <summary>
        /// リソースを破棄します。
        /// </summary>
        internal void Dispose()
        {
            try
            {
                // Drops the work table and clears the cached column list before base.Dispose
                // releases the base class's resources. When the table no longer exists, only the
                // column list is cleared.
                this.OperationWorkTable(true);

                base.Dispose();
            }
            catch (Exception ex)
            {
                string strErrorMsg = ("発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + System.Environment.NewLine);
                strErrorMsg += (Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + System.Environment.NewLine);
                strErrorMsg += ("エラー種類：" + ex.GetType().Name + System.Environment.NewLine);
                strErrorMsg += ("--------------------------------------------------" + System.Environment.NewLine);
                strErrorMsg += (ex.Message);
                throw new Exception(strErrorMsg, ex);
            }
        }

        /// <summary>
        /// 印刷処理が可能かを判定します。
        /// 派生クラス : AClsReport
        /// </summary>
        /// <returns>
        /// true  : 可能
        /// false : 不可能
        /// </returns>
        protected override bool CheckPrint()
        {
            try
            {
                // Printing is allowed only when the work-table recordset was built and holds at
                // least one row. Every early return in CreateWorkTableData leaves it null, which
                // makes this false.
                return (this._clsRs != null && this._clsRs.RecordCount > 0);
            }
            catch (Exception ex)
            {
                string strErrorMsg = ("発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + System.Environment.NewLine);
                strErrorMsg += (Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + System.Environment.NewLine);
                strErrorMsg += ("エラー種類：" + ex.GetType().Name + System.Environment.NewLine);
                strErrorMsg += ("--------------------------------------------------" + System.Environment.NewLine);
                strErrorMsg += (ex.Message);
                throw new Exception(strErrorMsg, ex);
            }
        }

        /// <summary>
        /// 印刷ページを呼び出します。
        /// 派生クラス : AClsReport
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void EventPrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                // Each call prints exactly one work-table row, i.e. one page with up to five
                // entries of a single municipality. The design resource is loaded on every call,
                // before any control text is set.
                this.LoadReportDesignResource("RtpRenmeibo");


                object objValue = null;

                // 各コントロールに値を設定。
                foreach (string strColumnName in this._aryStrColumnWork)
                {
                    if (strColumnName.Equals("SEQ"))
                    {
                        // SEQ は不要。
                        continue;
                    }

                    objValue = this._clsRs.Value(strColumnName);

                    string strValue = null;
                    // A null value prints as empty text.
                    if (SClsCommonUtil.IsNullValue(objValue))
                    {
                        strValue = string.Empty;
                    }
                    else
                    {
                        // Amount columns of every slot, e.g. 一部負担金③, are matched by prefix. They
                        // must parse as a non-negative long or the page fails, and they print with
                        // thousands separators, e.g. 12345 → "12,345".
                        if (strColumnName.StartsWith("一部負担金") || strColumnName.StartsWith("窓口負担額"))
                        {
                            long lngValue = -1;
                            if (!long.TryParse(objValue.ToString(), out lngValue) || lngValue < 0)
                            {
                                throw new ExCommonSystem("数値変換に失敗。[{0}]", strColumnName);
                            }

                            strValue = lngValue.ToString("#,##0");
                        }
                        else
                        {
                            strValue = objValue.ToString();
                        }
                    }

                    this.PrintCtrl.SetText(strColumnName, strValue);
                }

                // The current row's municipality code keys the page total and the three totals
                // dictionaries, so it must be read before MoveNext.
                objValue = this._clsRs.Value("市町村コード");
                if (SClsCommonUtil.IsNullValue(objValue))
                {
                    throw new ExCommonSystem("市町村コードが不明。");
                }
                string strSkcsCd = objValue.ToString();
                // Page number within the municipality. It restarts at 1 because _intPage is reset
                // to 0 when a municipality's last page is printed below.
                this._intPage++;
                this.PrintCtrl.SetText("現ページ", this._intPage.ToString("#,##0"));
                // Total pages come from _dicPage, the municipality's row count in the work table.
                // A code missing from it makes the indexer throw KeyNotFoundException.
                this.PrintCtrl.SetText("総ページ", this._dicPage[strSkcsCd].ToString("#,##0"));


                // Moves to the next row now, so this page can tell whether it is the last one
                // overall or the last of its municipality.
                this._clsRs.MoveNext();

                // フラグ初期化
                bool blnChgSkcs = false;

                // 終了判定
                if (this._clsRs.EOF)
                {
                    // No rows are left, so this is the final page and it also closes the last
                    // municipality.
                    e.HasMorePages = false;

                    blnChgSkcs = true;
                }
                else
                {
                    objValue = this._clsRs.Value("市町村コード");
                    if (SClsCommonUtil.IsNullValue(objValue))
                    {
                        throw new ExCommonSystem("次レコードの市町村コードが不明。");
                    }
                    string strNextSkcsCd = objValue.ToString();
                    // A different code on the next row makes this page the municipality's last.
                    // HasMorePages stays true either way, so the print loop calls back for the
                    // next row.
                    blnChgSkcs = !strSkcsCd.Equals(strNextSkcsCd);
                    e.HasMorePages = true;
                }

                // On a municipality's last page, its count and both amount totals are printed and
                // the page counter is reset. Example: 7 entries in A and 2 in B print as A 1/2,
                // then A 2/2 with 件数合計 7, then B 1/1 with 件数合計 2.
                if (blnChgSkcs)
                {
                    // 市町村合計
                    this.PrintCtrl.SetText("件数合計", this._dicSkcsCnt[strSkcsCd].ToString("#,##0"));
                    this.PrintCtrl.SetText("一部負担金合計", this._dicSkcsIcbFtnGk[strSkcsCd].ToString("#,##0"));
                    this.PrintCtrl.SetText("窓口負担額合計", this._dicSkcsMadoFtnGk[strSkcsCd].ToString("#,##0"));

                    this._intPage = 0;
                }

                // 帳票印刷
                this.PrintCtrl.PrintPage(e.Graphics);

                //印刷枚数加算、制御
                this.PageCnt += 1;
            }
            catch (Exception ex)
            {
                string strErrorMsg = ("発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + System.Environment.NewLine);
                strErrorMsg += (Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + System.Environment.NewLine);
                strErrorMsg += ("エラー種類：" + ex.GetType().Name + System.Environment.NewLine);
                strErrorMsg += ("--------------------------------------------------" + System.Environment.NewLine);
                strErrorMsg += (ex.Message);
                throw new Exception(strErrorMsg, ex);
            }
        }

        /// <summary>
        /// 印刷処理終了時に外部から呼び出されます。
        /// 派生クラス : AClsReport
        /// </summary>
        protected override void PrintEnd()
        {
            try
            {
                if (this._clsRs != null && this._clsRs.RecordCount > 0)
                {
                    // Rewinds so a later print run starts again at the first row. This is done
                    // only when the recordset exists and has rows.
                    this._clsRs.MoveFirst();
                }

                // Resets the in-municipality page number, so the next run starts at page 1 even if
                // the previous run stopped partway through a municipality.
                this._intPage = 0;
            }
            catch (Exception ex)
            {
                string strErrorMsg = ("発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + System.Environment.NewLine);
                strErrorMsg += (Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + System.Environment.NewLine);
                strErrorMsg += ("エラー種類：" + ex.GetType().Name + System.Environment.NewLine);
                strErrorMsg += ("--------------------------------------------------" + System.Environment.NewLine);
                strErrorMsg += (ex.Message);
                throw new Exception(strErrorMsg, ex);
            }
        }

        /// <summary>
        /// ワークテーブルを操作します。
        /// </summary>
        /// <param name="paramDrop">
        /// 削除処理の場合は、true。
        /// 作成処理の場合は、false。
        /// </param>
        private void OperationWorkTable(bool paramDrop = false)
        {
            try
            {
                // Creation always drops first by calling itself with true, so the create branch
                // below normally finds no table.
                if (!paramDrop)
                {
                    // 作成処理の場合は、削除を先に行う。
                    this.OperationWorkTable(true);
                }

                string strSql = null;

                if (paramDrop)
                {
                    // The DROP is issued only when the table exists. The cached column list is
                    // cleared in both cases.
                    if (this.Conn.IsTable(PCST_TABLE_WORK))
                    {
                        strSql = "DROP TABLE " + PCST_TABLE_WORK;
                        this.Conn.SQLExecute(strSql);
                    }
                    this._aryStrColumnWork = null;
                }
                else
                {
                    // The table can still exist here only if the drop above did not remove it,
                    // which leads to the 処理不正 exception.
                    if (!this.Conn.IsTable(PCST_TABLE_WORK))
                    {
                        strSql = string.Empty;
                        // Layout is eight header columns, then five slots ①–⑤ of twenty columns
                        // each in the same order, then SEQ as INTEGER PRIMARY KEY: 8 + 5 × 20 + 1
                        // = 109 columns. CreateWorkTableData fills CSV cells by these positions,
                        // so any change here must be mirrored there. Slot ① is NOT NULL (except
                        // 被保険者証番号①) because every page holds at least one entry; slots ②–⑤ may be
                        // empty.
                        strSql += " CREATE TABLE {0} (";

                        // 請求年月_年号
                        strSql += "   請求年月_年号 TEXT NOT NULL DEFAULT NULL,";
                        // 請求年月_年
                        strSql += "   請求年月_年 TEXT NOT NULL DEFAULT NULL,";
                        // 請求年月_月
                        strSql += "   請求年月_月 TEXT NOT NULL DEFAULT NULL,";
                        // 医療機関名称
                        strSql += "   医療機関名称 TEXT NOT NULL DEFAULT NULL,";
                        // 医療機関等コード
                        strSql += "   医療機関等コード TEXT NOT NULL DEFAULT NULL,";
                        // 市町村名
                        strSql += "   市町村名 TEXT NOT NULL DEFAULT NULL,";
                        // 市町村コード
                        strSql += "   市町村コード TEXT NOT NULL DEFAULT NULL,";
                        // ヘッダ行
                        strSql += "   ヘッダ行 TEXT NOT NULL DEFAULT NULL,";

                        // 受給者証番号①
                        strSql += "   受給者証番号① TEXT NOT NULL DEFAULT NULL,";
                        // 保険者番号①
                        strSql += "   保険者番号① TEXT NOT NULL DEFAULT NULL,";
                        // 被保険者証記号①
                        strSql += "   被保険者証記号① TEXT NOT NULL DEFAULT NULL,";
                        // 被保険者証番号①
                        strSql += "   被保険者証番号① TEXT DEFAULT NULL,";
                        // 氏名①
                        strSql += "   氏名① TEXT NOT NULL DEFAULT NULL,";
                        // 性別コード①
                        strSql += "   性別コード① TEXT NOT NULL DEFAULT NULL,";
                        // 性別①
                        strSql += "   性別① TEXT NOT NULL DEFAULT NULL,";
                        // 生年月日_年号コード①
                        strSql += "   生年月日_年号コード① TEXT NOT NULL DEFAULT NULL,";
                        // 生年月日_年号①
                        strSql += "   生年月日_年号① TEXT NOT NULL DEFAULT NULL,";
                        // 生年月日①
                        strSql += "   生年月日① TEXT NOT NULL DEFAULT NULL,";
                        // 診療年月_年号コード①
                        strSql += "   診療年月_年号コード① TEXT NOT NULL DEFAULT NULL,";
                        // 診療年月_年号①
                        strSql += "   診療年月_年号① TEXT NOT NULL DEFAULT NULL,";
                        // 診療年月_年①
                        strSql += "   診療年月_年① TEXT NOT NULL DEFAULT NULL,";
                        // 診療年月_月①
                        strSql += "   診療年月_月① TEXT NOT NULL DEFAULT NULL,";
                        // 入外区分_コード①
                        strSql += "   入外区分_コード① TEXT NOT NULL DEFAULT NULL,";
                        // 入外区分①
                        strSql += "   入外区分① TEXT NOT NULL DEFAULT NULL,";
                        // 一部負担金①
                        strSql += "   一部負担金① TEXT NOT NULL DEFAULT NULL,";
                        // 処方箋発行①
                        strSql += "   処方箋発行① TEXT NOT NULL DEFAULT NULL,";
                        // 窓口負担額①
                        strSql += "   窓口負担額① TEXT NOT NULL DEFAULT NULL,";
                        // データ行①
                        strSql += "   データ行① TEXT NOT NULL DEFAULT NULL,";

                        // 受給者証番号②
                        strSql += "   受給者証番号② TEXT DEFAULT NULL,";
                        // 保険者番号②
                        strSql += "   保険者番号② TEXT DEFAULT NULL,";
                        // 被保険者証記号②
                        strSql += "   被保険者証記号② TEXT DEFAULT NULL,";
                        // 被保険者証番号②
                        strSql += "   被保険者証番号② TEXT DEFAULT NULL,";
                        // 氏名②
                        strSql += "   氏名② TEXT DEFAULT NULL,";
                        // 性別コード②
                        strSql += "   性別コード② TEXT DEFAULT NULL,";
                        // 性別②
                        strSql += "   性別② TEXT DEFAULT NULL,";
                        // 生年月日_年号コード②
                        strSql += "   生年月日_年号コード② TEXT DEFAULT NULL,";
                        // 生年月日_年号②
                        strSql += "   生年月日_年号② TEXT DEFAULT NULL,";
                        // 生年月日②
                        strSql += "   生年月日② TEXT DEFAULT NULL,";
                        // 診療年月_年号コード②
                        strSql += "   診療年月_年号コード② TEXT DEFAULT NULL,";
                        // 診療年月_年号②
                        strSql += "   診療年月_年号② TEXT DEFAULT NULL,";
                        // 診療年月_年②
                        strSql += "   診療年月_年② TEXT DEFAULT NULL,";
                        // 診療年月_月②
                        strSql += "   診療年月_月② TEXT DEFAULT NULL,";
                        // 入外区分_コード②
                        strSql += "   入外区分_コード② TEXT DEFAULT NULL,";
                        // 入外区分②
                        strSql += "   入外区分② TEXT DEFAULT NULL,";
                        // 一部負担金②
                        strSql += "   一部負担金② TEXT DEFAULT NULL,";
                        // 処方箋発行②
                        strSql += "   処方箋発行② TEXT DEFAULT NULL,";
                        // 窓口負担額②
                        strSql += "   窓口負担額② TEXT DEFAULT NULL,";
                        // データ行②
                        strSql += "   データ行② TEXT DEFAULT NULL,";

                        // 受給者証番号③
                        strSql += "   受給者証番号③ TEXT DEFAULT NULL,";
                        // 保険者番号③
                        strSql += "   保険者番号③ TEXT DEFAULT NULL,";
                        // 被保険者証記号③
                        strSql += "   被保険者証記号③ TEXT DEFAULT NULL,";
                        // 被保険者証番号③
                        strSql += "   被保険者証番号③ TEXT DEFAULT NULL,";
                        // 氏名③
                        strSql += "   氏名③ TEXT DEFAULT NULL,";
                        // 性別コード③
                        strSql += "   性別コード③ TEXT DEFAULT NULL,";
                        // 性別③
                        strSql += "   性別③ TEXT DEFAULT NULL,";
                        // 生年月日_年号コード③
                        strSql += "   生年月日_年号コード③ TEXT DEFAULT NULL,";
                        // 生年月日_年号③
                        strSql += "   生年月日_年号③ TEXT DEFAULT NULL,";
                        // 生年月日③
                        strSql += "   生年月日③ TEXT DEFAULT NULL,";
                        // 診療年月_年号コード③
                        strSql += "   診療年月_年号コード③ TEXT DEFAULT NULL,";
                        // 診療年月_年号③
                        strSql += "   診療年月_年号③ TEXT DEFAULT NULL,";
                        // 診療年月_年③
                        strSql += "   診療年月_年③ TEXT DEFAULT NULL,";
                        // 診療年月_月③
                        strSql += "   診療年月_月③ TEXT DEFAULT NULL,";
                        // 入外区分_コード③
                        strSql += "   入外区分_コード③ TEXT DEFAULT NULL,";
                        // 入外区分③
                        strSql += "   入外区分③ TEXT DEFAULT NULL,";
                        // 一部負担金③
                        strSql += "   一部負担金③ TEXT DEFAULT NULL,";
                        // 処方箋発行③
                        strSql += "   処方箋発行③ TEXT DEFAULT NULL,";
                        // 窓口負担額③
                        strSql += "   窓口負担額③ TEXT DEFAULT NULL,";
                        // データ行③
                        strSql += "   データ行③ TEXT DEFAULT NULL,";

                        // 受給者証番号④
                        strSql += "   受給者証番号④ TEXT DEFAULT NULL,";
                        // 保険者番号④
                        strSql += "   保険者番号④ TEXT DEFAULT NULL,";
                        // 被保険者証記号④
                        strSql += "   被保険者証記号④ TEXT DEFAULT NULL,";
                        // 被保険者証番号④
                        strSql += "   被保険者証番号④ TEXT DEFAULT NULL,";
                        // 氏名④
                        strSql += "   氏名④ TEXT DEFAULT NULL,";
                        // 性別コード④
                        strSql += "   性別コード④ TEXT DEFAULT NULL,";
                        // 性別④
                        strSql += "   性別④ TEXT DEFAULT NULL,";
                        // 生年月日_年号コード④
                        strSql += "   生年月日_年号コード④ TEXT DEFAULT NULL,";
                        // 生年月日_年号④
                        strSql += "   生年月日_年号④ TEXT DEFAULT NULL,";
                        // 生年月日④
                        strSql += "   生年月日④ TEXT DEFAULT NULL,";
                        // 診療年月_年号コード④
                        strSql += "   診療年月_年号コード④ TEXT DEFAULT NULL,";
                        // 診療年月_年号④
                        strSql += "   診療年月_年号④ TEXT DEFAULT NULL,";
                        // 診療年月_年④
                        strSql += "   診療年月_年④ TEXT DEFAULT NULL,";
                        // 診療年月_月④
                        strSql += "   診療年月_月④ TEXT DEFAULT NULL,";
                        // 入外区分_コード④
                        strSql += "   入外区分_コード④ TEXT DEFAULT NULL,";
                        // 入外区分④
                        strSql += "   入外区分④ TEXT DEFAULT NULL,";
                        // 一部負担金④
                        strSql += "   一部負担金④ TEXT DEFAULT NULL,";
                        // 処方箋発行④
                        strSql += "   処方箋発行④ TEXT DEFAULT NULL,";
                        // 窓口負担額④
                        strSql += "   窓口負担額④ TEXT DEFAULT NULL,";
                        // データ行④
                        strSql += "   データ行④ TEXT DEFAULT NULL,";

                        // 受給者証番号⑤
                        strSql += "   受給者証番号⑤ TEXT DEFAULT NULL,";
                        // 保険者番号⑤
                        strSql += "   保険者番号⑤ TEXT DEFAULT NULL,";
                        // 被保険者証記号⑤
                        strSql += "   被保険者証記号⑤ TEXT DEFAULT NULL,";
                        // 被保険者証番号⑤
                        strSql += "   被保険者証番号⑤ TEXT DEFAULT NULL,";
                        // 氏名⑤
                        strSql += "   氏名⑤ TEXT DEFAULT NULL,";
                        // 性別コード⑤
                        strSql += "   性別コード⑤ TEXT DEFAULT NULL,";
                        // 性別⑤
                        strSql += "   性別⑤ TEXT DEFAULT NULL,";
                        // 生年月日_年号コード⑤
                        strSql += "   生年月日_年号コード⑤ TEXT DEFAULT NULL,";
                        // 生年月日_年号⑤
                        strSql += "   生年月日_年号⑤ TEXT DEFAULT NULL,";
                        // 生年月日⑤
                        strSql += "   生年月日⑤ TEXT DEFAULT NULL,";
                        // 診療年月_年号コード⑤
                        strSql += "   診療年月_年号コード⑤ TEXT DEFAULT NULL,";
                        // 診療年月_年号⑤
                        strSql += "   診療年月_年号⑤ TEXT DEFAULT NULL,";
                        // 診療年月_年⑤
                        strSql += "   診療年月_年⑤ TEXT DEFAULT NULL,";
                        // 診療年月_月⑤
                        strSql += "   診療年月_月⑤ TEXT DEFAULT NULL,";
                        // 入外区分_コード⑤
                        strSql += "   入外区分_コード⑤ TEXT DEFAULT NULL,";
                        // 入外区分⑤
                        strSql += "   入外区分⑤ TEXT DEFAULT NULL,";
                        // 一部負担金⑤
                        strSql += "   一部負担金⑤ TEXT DEFAULT NULL,";
                        // 処方箋発行⑤
                        strSql += "   処方箋発行⑤ TEXT DEFAULT NULL,";
                        // 窓口負担額⑤
                        strSql += "   窓口負担額⑤ TEXT DEFAULT NULL,";
                        // データ行⑤
                        strSql += "   データ行⑤ TEXT DEFAULT NULL,";

                        // ファイル通番：管理用
                        strSql += "   SEQ INTEGER NOT NULL PRIMARY KEY DEFAULT 0";

                        // Closes the column list; SEQ, the last column, is written without a
                        // trailing comma.
                        strSql += " )";

                        // The work-table name replaces the {0} placeholder in the CREATE TABLE
                        // text.
                        strSql = string.Format(strSql, PCST_TABLE_WORK);
                        this.Conn.SQLExecute(strSql);

                        // Reads back the column names. Their order is used positionally by the CSV
                        // writer and the print loop, with SEQ expected at the end.
                        this._aryStrColumnWork = this.Conn.GetColumns(PCST_TABLE_WORK);
                        if (this._aryStrColumnWork == null || this._aryStrColumnWork.Length < 1)
                        {
                            throw new ExCommonSystem("列情報取得に失敗。");
                        }
                    }
                    else
                    {
                        // Reached only when the table survived the drop above.
                        throw new ExCommonSystem("処理不正。[{0}]", paramDrop ? bool.TrueString : bool.FalseString);
                    }
                }
            }
            catch (Exception ex)
            {
                string strErrorMsg = ("発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + System.Environment.NewLine);
                strErrorMsg += (Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + System.Environment.NewLine);
                strErrorMsg += ("エラー種類：" + ex.GetType().Name + System.Environment.NewLine);
                strErrorMsg += ("--------------------------------------------------" + System.Environment.NewLine);
                strErrorMsg += (ex.Message);
                throw new Exception(strErrorMsg, ex);
            }
        }

        /// <summary>
        /// ワークテーブルを作成します。
        /// </summary>
        private void CreateWorkTableData()
        {
            // Local recordset reused for the three queries below. The finally closes whichever one
            // it holds last, while the final work-table recordset goes to the field instead.
            KentanFutanLibrary.Class.ClsCommonRecordset clsRs = null;
            try
            {
                object objValue = null;
                string tmpBirthday = null;
                string strSql, strShinDD;

                //連名簿デ－タの読み込み
                this.OperationWorkTable();
                // After the work table is rebuilt, the month's entries are selected. The inner
                // query groups TBL_RENMEIBO rows sharing recipient number, insurer, insured symbol
                // and number, name, sex, birth, visit month, NYUGAIKBCD and SHOHOIRYOKIKANCD, and
                // sums their two amounts. Repeated rows for one entry therefore print as a single
                // line with combined amounts.
                strSql = string.Empty;
                strSql += " SELECT";
                strSql += "   RENMEI.*,";
                // The municipality code is '0' followed by the first two characters of the
                // recipient number, e.g. a number starting "34" gives "034". The same expression
                // joins TBL_SKCS_MST below and keys the totals query later.
                strSql += "   '0'||SUBSTR(RENMEI.JYUKYUSHASHONO, 1, 2) AS SKCSCD,";
                strSql += "   SKCS.SKCSNAME,";
                strSql += "   CODE_SEIBT.SHORTNAIYO AS SEIBT_NAIYO,";
                strSql += "   CODE_BIRTH.SHORTNAIYO AS BIRTH_GENGO,";
                strSql += "   CODE_SHINRYO.SHORTNAIYO AS SHINRYO_GENGO,";
                strSql += "   CODE_NYUGAI.NAIYO AS NYUGAI_NAIYO";
                strSql += " FROM";
                strSql += "   (SELECT";
                strSql += "     JYUKYUSHASHONO,";
                strSql += "     HOKENSHANO,";
                strSql += "     HIHOKENSHASHOKIGO,";
                strSql += "     HIHOKENSHASHONO,";
                strSql += "     JYUKYUSHANAME,";
                strSql += "     SEIBTCD,";
                strSql += "     SHINRYOYM,";
                strSql += "     SHINRYONENGOCD,";
                strSql += "     BIRTHYMD,";
                strSql += "     BIRTHNENGOCD,";
                strSql += "     NYUGAIKBCD,";
                strSql += "     SHOHOIRYOKIKANCD,";
                strSql += "     SUM(ICBFTNGK) AS ICBFTNGK,";
                strSql += "     SUM(MADOFTNGK) AS MADOFTNGK";
                strSql += "   FROM";
                strSql += "     TBL_RENMEIBO";
                strSql += "   WHERE";
                strSql += "     SEIKYUYM = @SEIKYUYM";
                strSql += "   GROUP BY";
                strSql += "     JYUKYUSHASHONO,";
                strSql += "     HOKENSHANO,";
                strSql += "     HIHOKENSHASHOKIGO,";
                strSql += "     HIHOKENSHASHONO,";
                strSql += "     JYUKYUSHANAME,";
                strSql += "     SEIBTCD,";
                strSql += "     BIRTHYMD,";
                strSql += "     BIRTHNENGOCD,";
                strSql += "     SHINRYOYM,";
                strSql += "     SHINRYONENGOCD,";
                strSql += "     SEIKYUYM,";
                strSql += "     SEIKYUNENGOCD,";
                strSql += "     NYUGAIKBCD,";
                strSql += "     SHOHOIRYOKIKANCD";
                strSql += "   ) AS RENMEI,";
                strSql += "   TBL_SKCS_MST AS SKCS,";
                strSql += "   TBL_CODE_MST AS CODE_SEIBT,";
                strSql += "   TBL_CODE_MST AS CODE_BIRTH,";
                strSql += "   TBL_CODE_MST AS CODE_SHINRYO,";
                strSql += "   TBL_CODE_MST AS CODE_NYUGAI";
                strSql += " WHERE";
                // The comma joins are inner joins. An entry without a matching municipality, or
                // without a code-master row in any of the four groups, is left out of the pages.
                strSql += "   '0'||SUBSTR(RENMEI.JYUKYUSHASHONO, 1, 2) = SKCS.SKCSCD";
                strSql += "   AND (CODE_SEIBT.CDGROUPNO = 4 AND RENMEI.SEIBTCD = CODE_SEIBT.ID)";
                strSql += "   AND (CODE_BIRTH.CDGROUPNO = 5 AND RENMEI.BIRTHNENGOCD = CODE_BIRTH.ID)";
                strSql += "   AND (CODE_SHINRYO.CDGROUPNO = 6 AND RENMEI.SHINRYONENGOCD = CODE_SHINRYO.ID)";
                strSql += "   AND (CODE_NYUGAI.CDGROUPNO = 3 AND RENMEI.NYUGAIKBCD = CODE_NYUGAI.ID)";
                strSql += " ORDER BY";
                // Sorting by recipient number keeps all entries of one municipality together,
                // because the code comes from its leading characters. The page-break logic below
                // depends on each code appearing in one unbroken run.
                strSql += "   RENMEI.JYUKYUSHASHONO";

                // The billing month is bound as the @SEIKYUYM parameter.
                clsRs = this.Conn.SQLSelect(strSql, new SQLiteParameter[] { new SQLiteParameter("@SEIKYUYM", this._strSeikyuYm) });

                // No entries, so the method returns with _clsRs still null and CheckPrint reports
                // nothing to print; the work table exists but stays empty.
                if (clsRs == null || clsRs.RecordCount < 1)
                {
                    return;
                }

                // Entry counts per municipality, later printed as 件数合計.
                this._dicSkcsCnt = new Dictionary<string, int>();
                // Rows are staged in a CSV file in WorkDir named after the work table, then loaded
                // with Conn.CsvImport once the stream is closed.
                string strWorkFilePath = WorkDir + PCST_TABLE_WORK + ".csv";
                var sw = SClsCommonFile.FileOpenWrite(strWorkFilePath, false, true, false);
                try
                {
                    List<string> lstText = new List<string>();


                    // One buffer holds the whole current page, with one cell per work-table
                    // column. It is cleared to empty strings between pages, so unused slots are
                    // written as empty cells.
                    string[] aryStrTmp = new string[this._aryStrColumnWork.Length];
                    for (int i = 0; i < aryStrTmp.Length; i++)
                    {
                        aryStrTmp[i] = string.Empty;
                    }

                    // Municipality code of the previous entry. It is null until the first entry,
                    // so the first entry never triggers a page break.
                    string strCurSkcsCd = null;

                    // 市町村データ件数
                    int intSkcsNumber = 1;
                    // Running page number over the whole report, written into the SEQ cell.
                    int intAllCnt = 0;
                    // Entries counted so far for the current municipality.
                    int intSkcsCnt = 0;

                    // Each pass places one entry into the next free slot of the buffered page.
                    clsRs.MoveFirst();
                    while (!clsRs.EOF)
                    {
                        objValue = clsRs.Value("SKCSCD");

                        if (SClsCommonUtil.IsNullValue(objValue))
                        {
                            throw new ExCommonSystem("市町村番号が不明。");
                        }
                        string strNextSkcsCd = objValue.ToString();

                        // 市町村が変わっているか
                        bool blnIsChangedSkcs = !SClsCommonUtil.IsNullValue(strCurSkcsCd) && !strNextSkcsCd.Equals(strCurSkcsCd);
                        // intSkcsNumber is the slot about to be filled (1–5), so reaching 6 means
                        // the current page is full.
                        bool blnChangeFile = intSkcsNumber > 5;

                        //市町村が変わるか、5件超えた場合は改ページ
                        if (blnIsChangedSkcs || blnChangeFile)
                        {
                            // A page break gives the buffered page the next SEQ and queues it as
                            // one CSV line. Example: 7 entries in municipality A, then 2 in B,
                            // give SEQ 1 (A, slots 1–5), SEQ 2 (A, slots 1–2) and SEQ 3 (B, slots
                            // 1–2).
                            intAllCnt++;
                            // 項目ループ終了後処理

                            // 全体通しでの件数
                            aryStrTmp[aryStrTmp.Length - 1] = intAllCnt.ToString("0");

                            lstText.Add(string.Join(",", aryStrTmp));

                            // Buffered pages are written out every 500 lines to keep the list
                            // small. Each flushed block ends with NewLine, so a later Write starts
                            // on a new line.
                            if (lstText != null && lstText.Count >= 500)
                            {
                                // ファイル出力。
                                sw.Write(string.Join(Environment.NewLine, lstText.ToArray()) + Environment.NewLine);
                                lstText.Clear();
                            }

                            // Clears every cell, so slots not filled on the next page stay empty.
                            // The header cells are rewritten by each entry anyway.
                            for (int i = 0; i < aryStrTmp.Length; i++)
                            {
                                aryStrTmp[i] = string.Empty;
                            }
                            // The next entry goes into slot 1.
                            intSkcsNumber = 1;

                            // Only a municipality change closes the count; a full page within the
                            // same municipality keeps counting. Dictionary.Add throws on a
                            // repeated code, which the sort order keeps from happening.
                            if (blnIsChangedSkcs)
                            {
                                this._dicSkcsCnt.Add(strCurSkcsCd, intSkcsCnt);
                                intSkcsCnt = 0;
                            }
                        }
                        // Counts this entry for its municipality.
                        intSkcsCnt++;

                        // 列番
                        int intColumn = 0;

                        // 保険者固定情報
                        // 請求年月_年号
                        aryStrTmp[intColumn++] = this._strSeikyuGengo;
                        // 請求年月_年
                        aryStrTmp[intColumn++] = this._strSeikyuYear;
                        // 請求年月_月
                        aryStrTmp[intColumn++] = this._strSeikyuMonth;
                        // 医療機関名称
                        aryStrTmp[intColumn++] = this._strIryokikanName;
                        // 医療機関等コード
                        aryStrTmp[intColumn++] = this._strIryokikanCd;
                        // 市町村名
                        objValue = clsRs.Value("SKCSNAME");
                        // Header cells 0–7 are overwritten by every entry. All entries on one page
                        // share a municipality, so the values agree.
                        aryStrTmp[intColumn++] = (objValue).ToString();
                        // 市町村コード
                        aryStrTmp[intColumn++] = (strNextSkcsCd);
                        // ヘッダ行
                        aryStrTmp[intColumn++] = (this._strSeikyuYm + this._strIryokikanCd + strNextSkcsCd);

                        // データ項目の並びなので列番はズラしておく。
                        intColumn = intColumn + ((intSkcsNumber - 1) * 20);

                        // 連名簿情報
                        // 受給者証番号
                        string strJyushonom = string.Empty;
                        // After the eight header cells, the index jumps to the slot's block of
                        // twenty: slot n starts at 8 + (n − 1) × 20, e.g. slot 3 starts at cell
                        // 48. The cells below follow the table's slot column order, starting with
                        // the recipient number, which is also kept for the data line.
                        objValue = clsRs.Value(Singleton.Table.STClsTblRenmeiboEntity.COL_JYUKYUSHASHO_NO);
                        if (SClsCommonUtil.IsNullValue(objValue))
                        {
                            aryStrTmp[intColumn++] = string.Empty;
                        }
                        else
                        {
                            strJyushonom = objValue.ToString();
                            aryStrTmp[intColumn++] = strJyushonom;
                        }

                        // 保険者番号
                        string strHokenshano = string.Empty;
                        // Insurer number, shown in its cell and kept for the data line.
                        objValue = clsRs.Value(Singleton.Table.STClsTblRenmeiboEntity.COL_HOKENSHA_NO);
                        if (SClsCommonUtil.IsNullValue(objValue))
                        {
                            aryStrTmp[intColumn++] = string.Empty;
                        }
                        else
                        {
                            strHokenshano = objValue.ToString();
                            aryStrTmp[intColumn++] = strHokenshano;
                        }


                        // 被保険者証記号
                        string strHihokenshashokicho = string.Empty;
                        objValue = clsRs.Value(Singleton.Table.STClsTblRenmeiboEntity.COL_HI_HOKENSHASHO_KIGO);
                        if (SClsCommonUtil.IsNullValue(objValue))
                        {
                            aryStrTmp[intColumn++] = string.Empty;
                        }
                        else
                        {
                            strHihokenshashokicho = objValue.ToString();
                            aryStrTmp[intColumn++] = strHihokenshashokicho;
                        }
                        // For the data line, the symbol is followed by twenty '0' characters and
                        // cut to twenty. For example, "AB12" becomes "AB12" plus sixteen zeros,
                        // and a null symbol becomes twenty zeros.
                        strHihokenshashokicho += SClsCommonUtil.StringRepeat(20, "0");
                        strHihokenshashokicho = strHihokenshashokicho.Substring(0, 20);
                        strHihokenshashokicho = strHihokenshashokicho.PadRight(20);

                        // 被保険者番号
                        string strHihokenshano = string.Empty;
                        objValue = clsRs.Value(Singleton.Table.STClsTblRenmeiboEntity.COL_HI_HOKENSHASHO_NO);
                        if (SClsCommonUtil.IsNullValue(objValue))
                        {
                            aryStrTmp[intColumn++] = string.Empty;
                        }
                        else
                        {
                            strHihokenshano = objValue.ToString();
                            aryStrTmp[intColumn++] = strHihokenshano;
                        }
                        // The insured number gets the same twenty-character zero padding as the
                        // symbol above, before being reduced to ten digits further down.
                        strHihokenshano += SClsCommonUtil.StringRepeat(20, "0");
                        strHihokenshano = strHihokenshano.Substring(0, 20);
                        strHihokenshano = strHihokenshano.PadRight(20);

                        // 氏名
                        objValue = clsRs.Value(Singleton.Table.STClsTblRenmeiboEntity.COL_JYUKYUSHA_NAME);
                        // A null name becomes empty text.
                        aryStrTmp[intColumn++] = (SClsCommonUtil.IsNullValue(objValue) ? string.Empty : objValue.ToString());

                        // 性別
                        string strBirSeibt = string.Empty;
                        objValue = clsRs.Value(Singleton.Table.STClsTblRenmeiboEntity.COL_SEIBT_CD);
                        aryStrTmp[intColumn++] = (SClsCommonUtil.IsNullValue(objValue) ? string.Empty : objValue.ToString());
                        // The sex code goes both to its cell and to the data line.
                        strBirSeibt = (SClsCommonUtil.IsNullValue(objValue) ? string.Empty : objValue.ToString());

                        // 性別名称
                        objValue = clsRs.Value("SEIBT_NAIYO");
                        aryStrTmp[intColumn++] = (SClsCommonUtil.IsNullValue(objValue) ? string.Empty : objValue.ToString());

                        // 生年月日(年号)
                        string strBirGeneco = string.Empty;
                        objValue = clsRs.Value(Singleton.Table.STClsTblRenmeiboEntity.COL_BIRTH_NENGO_CD);
                        // The birth era code goes to its cell and to the data line. It is also
                        // passed to ConvDateToWarekiZeroSuppress below, where codes 0 and 9 take
                        // the Gregorian digits directly.
                        if (SClsCommonUtil.IsNullValue(objValue))
                        {
                            aryStrTmp[intColumn++] = string.Empty;
                        }
                        else
                        {
                            strBirGeneco = objValue.ToString();
                            aryStrTmp[intColumn++] = strBirGeneco;
                        }

                        objValue = clsRs.Value("BIRTH_GENGO");
                        aryStrTmp[intColumn++] = (SClsCommonUtil.IsNullValue(objValue) ? string.Empty : objValue.ToString());

                        string strbirYY = string.Empty;
                        string strbirMM = string.Empty;
                        string strbirDD = string.Empty;
                        string strbirDD_all = string.Empty;

                        // 生年月日
                        objValue = clsRs.Value(Singleton.Table.STClsTblRenmeiboEntity.COL_BIRTH_YMD);
                        // A null birth date leaves its cell empty and leaves the birth year, month
                        // and day parts of the data line empty.
                        if (SClsCommonUtil.IsNullValue(objValue))
                        {
                            aryStrTmp[intColumn++] = string.Empty; // 生年月日
                                                                   // birthは項目なし
                        }
                        else
                        {
                            //20190501以降作成分のみ、年を令和の年で出力する処理を入れる。
                            if (int.Parse(objValue.ToString()) > 20190430)
                            {
                                // Dates after 20190430 are shown with a 令和 year of Gregorian year
                                // − 2018. Example 20210705: year 3 gives " " and "3", month "07"
                                // gives " 7", day "05" gives " 5". The cell gets " 3. 7. 5" and
                                // strbirYY gets " 3".
                                tmpBirthday = objValue.ToString();
                                int birthYear = int.Parse(tmpBirthday.Substring(0, 4)) - 2018;

                                string strBirth1, strBirth2;

                                //令和の年が2桁のとき
                                if (birthYear > 9)
                                {
                                    // A two-digit era year is split into its two characters, e.g.
                                    // 12 → "1" and "2".
                                    strBirth1 = birthYear.ToString().Substring(0, 1);
                                    strBirth2 = birthYear.ToString().Substring(1, 1);
                                }
                                else
                                {
                                    strBirth1 = " ".ToString();
                                    strBirth2 = birthYear.ToString();
                                }

                                // Characters 4–5 are the month and 6–7 the day. A leading '0' in
                                // each is turned into a space, so each part stays two characters
                                // wide.
                                string strbirYY_1 = tmpBirthday.Substring(4, 1).ToString().Replace('0', ' ');
                                string strbirYY_2 = tmpBirthday.Substring(5, 1);
                                string strbirMM_1 = tmpBirthday.Substring(6, 1).ToString().Replace('0', ' ');
                                string strbirMM_2 = tmpBirthday.Substring(7, 1);
                                // 生年月日（請求上は和暦6桁）
                                aryStrTmp[intColumn++] = string.Format("{0}{1}.{2}{3}.{4}{5}", strBirth1, strBirth2, strbirYY_1, strbirYY_2, strbirMM_1, strbirMM_2);
                                strbirYY = string.Format("{0}{1}", strBirth1, strBirth2);
                            }
                            else
                            {
                                // Earlier dates go through ConvDateToWarekiZeroSuppress with the
                                // entry's era code, giving right-aligned parts such as " 5. 3. 9".
                                aryStrTmp[intColumn++] = this.ConvDateToWarekiZeroSuppress(objValue.ToString(), '.', strBirGeneco);
                                strbirYY = this.ConvDateToWarekiZeroSuppress(objValue.ToString(), '.', strBirGeneco);
                            }

                            // Takes the first two characters of the era date, trims them and
                            // zero-pads them to two digits, e.g. " 3. 7. 5" → "03". Month and day
                            // for the data line come from the Gregorian digits, e.g. "07" and
                            // "05".
                            strbirYY = "00" + strbirYY.ToString().Substring(0, 2).Trim(); // 生年の2桁のみ、前の0は不要
                            strbirYY = strbirYY.Substring(strbirYY.Length - 2, 2);
                            strbirMM = objValue.ToString().Substring(4, 2); // 生年月
                            strbirDD = objValue.ToString().Substring(6, 2); // 生年月日（日）
                        }

                        // 診療年月（年号）
                        string strShinGeneco = "0";
                        // When the visit era code is null, its cell is left empty while the data
                        // line uses "0".
                        objValue = clsRs.Value(Singleton.Table.STClsTblRenmeiboEntity.COL_SHINRYO_NENGO_CD);
                        if (SClsCommonUtil.IsNullValue(objValue))
                        {
                            aryStrTmp[intColumn++] = string.Empty;
                        }
                        else
                        {
                            strShinGeneco = objValue.ToString();
                            aryStrTmp[intColumn++] = strShinGeneco;
                        }

                        objValue = clsRs.Value("SHINRYO_GENGO");
                        aryStrTmp[intColumn++] = (SClsCommonUtil.IsNullValue(objValue) ? string.Empty : objValue.ToString());

                        // Visit year and month default to "00" in the data line when the visit
                        // month is null.
                        string strShinYY = "00";
                        string strShinMM = "00";

                        // 診療年月
                        objValue = clsRs.Value(Singleton.Table.STClsTblRenmeiboEntity.COL_SHINRYO_YM);
                        if (SClsCommonUtil.IsNullValue(objValue))
                        {
                            aryStrTmp[intColumn++] = string.Empty;
                            aryStrTmp[intColumn++] = string.Empty;
                        }
                        else
                        {
                            // The out overload converts the six-digit visit month into era year
                            // and month. For a six-digit value, strShinDD comes back null and is
                            // not used.
                            this.ConvDateToWarekiZeroSuppress(objValue.ToString(), out strShinYY, out strShinMM, out strShinDD);

                            //20190501以降作成分のみ、年を令和の年で出力する処理を入れる。
                            if (int.Parse(objValue.ToString()) > 201904)
                            {
                                // Visit months after 201904 replace the year with the 令和 year,
                                // e.g. 202106 → 3. The cell receives that unpadded text "3".
                                int shinYoyaku = int.Parse(objValue.ToString().Substring(0, 4)) - 2018;
                                strShinYY = shinYoyaku.ToString();
                            }

                            aryStrTmp[intColumn++] = (strShinYY);
                            aryStrTmp[intColumn++] = (strShinMM);
                        }
                        // For the data line, year and month are trimmed and zero-padded to two
                        // digits, e.g. "3" → "03" and " 6" → "06".
                        strShinYY = "00" + strShinYY.Trim();
                        strShinYY = strShinYY.Substring(strShinYY.Length - 2, 2);
                        strShinMM = "00" + strShinMM.Trim();
                        strShinMM = strShinMM.Substring(strShinMM.Length - 2, 2);

                        // 入外区分（コード）
                        string strNyugaiKbCd = "0";
                        // When the inpatient/outpatient code is null, its cell stays empty while
                        // the data line uses "0".
                        objValue = clsRs.Value(Singleton.Table.STClsTblRenmeiboEntity.COL_NYUGAI_KB_CD);
                        if (SClsCommonUtil.IsNullValue(objValue))
                        {
                            aryStrTmp[intColumn++] = string.Empty;
                        }
                        else
                        {
                            strNyugaiKbCd = objValue.ToString();
                            aryStrTmp[intColumn++] = strNyugaiKbCd;
                        }

                        // 入外区分（名称）
                        objValue = clsRs.Value("NYUGAI_NAIYO");
                        aryStrTmp[intColumn++] = (SClsCommonUtil.IsNullValue(objValue) ? string.Empty : objValue.ToString());
                        // 一部負担金
                        long lngIchiFutanGaku = 0;
                        // A null amount counts as 0, and a non-numeric one throws. The cell gets
                        // plain digits and the data line an eight-digit zero-padded form, e.g.
                        // 1500 → "00001500".
                        objValue = clsRs.Value(Singleton.Table.STClsTblRenmeiboEntity.COL_ICB_FTN_GK);
                        if (!SClsCommonUtil.IsNullValue(objValue) && !long.TryParse(objValue.ToString(), out lngIchiFutanGaku))
                        {
                            throw new ExCommonSystem("数値変換に失敗。[{0}]", Singleton.Table.STClsTblRenmeiboEntity.COL_ICB_FTN_GK);
                        }
                        aryStrTmp[intColumn++] = lngIchiFutanGaku.ToString("0");
                        string strIchiFutanGaku = lngIchiFutanGaku.ToString(SClsCommonUtil.StringRepeat(8, "0"));

                        // 処方箋発行
                        string strShohosenhakko = string.Empty;
                        objValue = clsRs.Value(Singleton.Table.STClsTblRenmeiboEntity.COL_SHOHO_IRYO_KIKAN_CD);
                        // The prescribing institution value goes to its cell and to the end of the
                        // data line.
                        aryStrTmp[intColumn++] = (SClsCommonUtil.IsNullValue(objValue) ? string.Empty : objValue.ToString());
                        strShohosenhakko = (SClsCommonUtil.IsNullValue(objValue) ? string.Empty : objValue.ToString());

                        // 窓口負担額
                        objValue = clsRs.Value(Singleton.Table.STClsTblRenmeiboEntity.COL_MADO_FTN_GK);
                        long lngMadoFutanGaku = 0;
                        // Handled like the partial payment: null becomes 0, the cell gets plain
                        // digits, and the data line gets eight zero-padded digits.
                        if (!SClsCommonUtil.IsNullValue(objValue) && !long.TryParse(objValue.ToString(), out lngMadoFutanGaku))
                        {
                            throw new ExCommonSystem("数値変換に失敗。[{0}]", Singleton.Table.STClsTblRenmeiboEntity.COL_MADO_FTN_GK);
                        }
                        aryStrTmp[intColumn++] = (lngMadoFutanGaku).ToString("0");
                        string strMadoFutanGaku = lngMadoFutanGaku.ToString(SClsCommonUtil.StringRepeat(8, "0"));

                        // Keeps only the digits of the padded symbol and number, then fixes each
                        // to ten characters. Example: "AB12" padded to twenty becomes "12" plus
                        // sixteen zeros once the letters are removed, and is cut to "1200000000".
                        Regex regNumberOnly = new Regex(@"[^0-9]");
                        string strHihokenshashokichoNumberOnly = regNumberOnly.Replace(strHihokenshashokicho, "").PadRight(10, '0');
                        string strHihokenshanoNumberOnly = regNumberOnly.Replace(strHihokenshano, "").PadRight(10, '0');
                        strHihokenshashokichoNumberOnly = strHihokenshashokichoNumberOnly.Substring(0, 10);
                        // The data line joins, in this order: recipient number, insurer number,
                        // ten-digit symbol, ten-digit number, sex code, birth era code, birth
                        // year, month and day, visit era code, visit year and month,
                        // inpatient/outpatient code, both eight-digit amounts and the prescribing
                        // institution value. Only the padded parts have a fixed width.
                        strHihokenshanoNumberOnly = strHihokenshanoNumberOnly.Substring(0, 10);

                        // 行内容
                        aryStrTmp[intColumn++] = (
                            strJyushonom + strHokenshano + strHihokenshashokichoNumberOnly + strHihokenshanoNumberOnly + strBirSeibt +
                            strBirGeneco + strbirYY + strbirMM + strbirDD + strShinGeneco + strShinYY + strShinMM + strNyugaiKbCd +
                            strIchiFutanGaku + strMadoFutanGaku + strShohosenhakko
                        );

                        // ブレイク比較値更新
                        strCurSkcsCd = strNextSkcsCd;
                        // The next entry goes to the next slot. The check at the top of the loop
                        // breaks the page before a sixth slot would be used.
                        intSkcsNumber++;

                        // Advances to the next grouped entry; the loop ends at EOF.
                        clsRs.MoveNext();
                    }
                    // 項目ループ終了後処理

                    // 全体通しでの件数
                    intAllCnt++;
                    // The loop writes a page only when the next entry forces a break, so the last
                    // buffered page gets its SEQ and is queued here. There is always such a page,
                    // because at least one entry was read.
                    aryStrTmp[aryStrTmp.Length - 1] = intAllCnt.ToString("0");

                    lstText.Add(string.Join(",", aryStrTmp));
                    // Records the count for the last municipality, which no break closed.
                    this._dicSkcsCnt.Add(strCurSkcsCd, intSkcsCnt);

                    // Writes the remaining queued lines; no newline follows the last one.
                    sw.Write(string.Join(Environment.NewLine, lstText.ToArray()));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // ファイルを閉じる
                    SClsCommonUtil.CloseStream(ref sw);
                }


                // ワークテーブルにCSVを登録。
                this.Conn.CsvImport(strWorkFilePath);


                #region 合計計算
                // At this point the stream has been closed in the finally and the CSV imported
                // into the work table. Totals are summed directly from TBL_RENMEIBO for the
                // billing month, grouped by the first two characters of the recipient number and
                // keyed by the same '0'-prefixed code used for the pages.
                strSql = string.Empty;
                strSql += " SELECT";
                strSql += "   '0'||SUBSTR({0}, 1, 2) AS 市町村コード,";
                strSql += "   SUM({1}) AS 一部負担金計,";
                strSql += "   SUM({2}) AS 窓口負担額計";
                strSql += " FROM";
                strSql += "   {3}";
                strSql += " WHERE";
                strSql += "   {4} = @SEIKYUYM";
                strSql += " GROUP BY";
                strSql += "   SUBSTR({0}, 1, 2)";
                strSql += " ORDER BY";
                strSql += "   SUBSTR({0}, 1, 2)";

                // Table and column names come from the entity definitions; only the month is bound
                // as a parameter.
                strSql = string.Format(strSql,
                    Singleton.Table.STClsTblRenmeiboEntity.COL_JYUKYUSHASHO_NO,
                    Singleton.Table.STClsTblRenmeiboEntity.COL_ICB_FTN_GK,
                    Singleton.Table.STClsTblRenmeiboEntity.COL_MADO_FTN_GK,
                    Singleton.Table.STClsTblRenmeiboEntity.TBL_NAME,
                    Singleton.Table.STClsTblRenmeiboEntity.COL_SEIKYU_YM
                );
                clsRs = this.Conn.SQLSelect(strSql, new SQLiteParameter[] { new SQLiteParameter("@SEIKYUYM", this._strSeikyuYm) });

                // An early return here leaves _clsRs null, so nothing is printed.
                if (clsRs == null || clsRs.RecordCount < 1)
                {
                    return;
                }

                this._dicSkcsIcbFtnGk = new Dictionary<string, long>();
                this._dicSkcsMadoFtnGk = new Dictionary<string, long>();

                clsRs.MoveFirst();
                while (!clsRs.EOF)
                {
                    objValue = clsRs.Value("市町村コード");
                    if (SClsCommonUtil.IsNullValue(objValue))
                    {
                        throw new ExCommonSystem("市町村コードが不明。");
                    }
                    string strSkcscd = objValue.ToString();
                    objValue = clsRs.Value("一部負担金計");
                    long lngIcbFtnGk = -1;
                    // Each total must be present and non-negative. A group whose amounts are all
                    // null sums to NULL in SQL and throws here.
                    if (SClsCommonUtil.IsNullValue(objValue) || !long.TryParse(objValue.ToString(), out lngIcbFtnGk) || lngIcbFtnGk < 0)
                    {
                        throw new ExCommonSystem("一部負担金計が不明。[{0}]", strSkcscd);
                    }
                    objValue = clsRs.Value("窓口負担額計");
                    long lngMadoFtnGk = -1;
                    if (SClsCommonUtil.IsNullValue(objValue) || !long.TryParse(objValue.ToString(), out lngMadoFtnGk) || lngMadoFtnGk < 0)
                    {
                        throw new ExCommonSystem("窓口負担額計が不明。[{0}]", strSkcscd);
                    }

                    // Keys are unique because the query groups by code. EventPrintPage looks them
                    // up on a municipality's last page.
                    this._dicSkcsIcbFtnGk.Add(strSkcscd, lngIcbFtnGk);
                    this._dicSkcsMadoFtnGk.Add(strSkcscd, lngMadoFtnGk);

                    clsRs.MoveNext();
                }
                #endregion

                #region ページ数カウント
                // Pages per municipality equal its row count in the work table, e.g. 7 entries → 2
                // rows → 総ページ 2.
                strSql = "SELECT {0}, COUNT(*) AS 最大ページ FROM {1} GROUP BY {0} ORDER BY {0}";
                strSql = string.Format(strSql,
                      "市町村コード",
                      PCST_TABLE_WORK
                );
                clsRs = this.Conn.SQLSelect(strSql);
                if (clsRs == null || clsRs.RecordCount < 1)
                {
                    return;
                }

                this._dicPage = new Dictionary<string, int>();
                clsRs.MoveFirst();
                while (!clsRs.EOF)
                {
                    objValue = clsRs.Value("市町村コード");
                    if (SClsCommonUtil.IsNullValue(objValue))
                    {
                        throw new ExCommonSystem("市町村コードが不明。");
                    }
                    string strSkcscd = objValue.ToString();

                    objValue = clsRs.Value("最大ページ");
                    int intMaxPage = -1;
                    // COUNT(*) per group is at least 1, so any missing, non-numeric or smaller
                    // value is treated as an error.
                    if (SClsCommonUtil.IsNullValue(objValue) || !int.TryParse(objValue.ToString(), out intMaxPage) || intMaxPage < 1)
                    {
                        throw new ExCommonSystem("ページ数が不明。[{0}]", strSkcscd);
                    }

                    // Stored for EventPrintPage, which reads it on every page of that
                    // municipality.
                    this._dicPage.Add(strSkcscd, intMaxPage);

                    clsRs.MoveNext();
                }
                #endregion



                // ワークテーブルを取得する。
                strSql = string.Format(
                    "SELECT * FROM {0} ORDER BY SEQ",
                    PCST_TABLE_WORK
                );
                // The final recordset, ordered by SEQ as the CSV was written, is kept in the field
                // and stays open for printing. The finally closes only the local page-count
                // recordset.
                this._clsRs = this.Conn.SQLSelect(strSql);
            }
            catch (Exception ex)
            {
                // Errors from OperationWorkTable and ConvDateToWarekiZeroSuppress arrive already
                // wrapped and are wrapped once more here; the constructor then adds one more
                // header.
                string strErrorMsg = ("発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + System.Environment.NewLine);
                strErrorMsg += (Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + System.Environment.NewLine);
                strErrorMsg += ("エラー種類：" + ex.GetType().Name + System.Environment.NewLine);
                strErrorMsg += ("--------------------------------------------------" + System.Environment.NewLine);
                strErrorMsg += (ex.Message);
                throw new Exception(strErrorMsg, ex);
            }
            finally
            {
                SClsCommonUtil.CloseRecordset(ref clsRs);
            }
        }

        /// <summary>
        /// 指定された日付を和暦に変換したものを分離して返します。
        /// ※0は削除された結果を返します。
        /// </summary>
        /// <param name="paramDate">
        /// 変換対象の日付
        /// ※フォーマット「YYYY」「YYYYMM」「YYYYMMDD」のみ可
        /// </param>
        /// <param name="paramSplit">
        /// 和暦を分割する際のセパレータ。
        /// </param>
        /// <param name="strBirthNengo">
        /// 生年月日の和暦コードが取れた時に渡してね
        /// </param>
        /// <returns>結果作成に成功した場合は、変換された和暦・失敗した場合は、Exception</returns>
        private string ConvDateToWarekiZeroSuppress(string paramDate, char paramSplit = '.', string strBirthNengo = null)
        {
            // Turns a YYYY, YYYYMM or YYYYMMDD string into era parts joined by paramSplit, each
            // right-aligned to two characters. For example, a date in era year 5, month 3, day 9
            // gives " 5. 3. 9".
            try
            {
                // 引数チェック。
                if (SClsCommonUtil.IsNullValue(paramDate) || !Regex.IsMatch(paramDate, @"^\d+$") || paramSplit.Equals("\0"))
                {
                    // Null, empty or non-digit input is rejected.
                    throw new ExCommonParameter();
                }

                string strSplit = paramSplit.ToString();

                // 指定日付のフォーマット可否をチェック。
                // 和暦表示形式を取得。
                string strWarekiFormat = null;
                // The input length chooses the return format. Shorter inputs are completed to
                // eight digits below only so that they can be parsed.
                if (Regex.IsMatch(paramDate, @"^\d{8}$"))
                {
                    strWarekiFormat = "YYYYMMDD";
                }
                else if (Regex.IsMatch(paramDate, @"^\d{6}$"))
                {
                    strWarekiFormat = "YYYYMM";
                    // A YYYYMM value is completed with today's day, capped at the month's last day,
                    // and a YYYY value with today's month and day, only so that it can be parsed as
                    // a date. Only the requested parts are returned.
                    paramDate = paramDate + Math.Min(DateTime.Now.Day, DateTime.DaysInMonth(int.Parse(paramDate.Substring(0, 4)), int.Parse(paramDate.Substring(4, 2)))).ToString("00");
                }
                else if (Regex.IsMatch(paramDate, @"^\d{4}$"))
                {
                    strWarekiFormat = "YYYY";
                    paramDate = paramDate + DateTime.Now.ToString("MMdd");
                }
                else
                {
                    // Any other length, e.g. five or seven digits, is rejected.
                    throw new ExCommonSystem("変換不可値です。[{0}]", paramDate);
                }

                // 指定日付の日付チェック。
                DateTime tmdDate = DateTime.MinValue;
                // The eight digits are parsed as YYYY/MM/DD, so an impossible date such as month
                // 13 throws.
                if (!DateTime.TryParse(string.Join("/", new string[] { paramDate.Substring(0, 4), paramDate.Substring(4, 2), paramDate.Substring(6, 2) }), out tmdDate) || SClsCommonUtil.IsEmptyDate(tmdDate))
                {
                    throw new ExCommonSystem("日付仮変換に失敗。[{0}]", paramDate);
                }

                // 和暦変換。
                string strWarekimei = Wareki.ConvWarekiJapanese(tmdDate);
                // Era conversion must succeed even on the branch below that does not use its
                // result.
                if (SClsCommonUtil.IsNullValue(strWarekimei))
                {
                    throw new ExCommonSystem("和暦変換に失敗。", paramDate);
                }

                // 和暦分割。
                string strGengo = null;
                int intYear = 0, intMonth = 0, intDay = 0;

                // For era codes 0 and 9, the Gregorian digits are used as they are. The eight
                // digits are cut into two-character pieces, e.g. "19850315" → "19", "85", "03",
                // "15", giving year 85, month 3 and day 15. A non-numeric code makes int.Parse
                // throw.
                if (!SClsCommonUtil.IsNullValue(strBirthNengo) && (int.Parse(strBirthNengo)== 0 || int.Parse(strBirthNengo) == 9))
                {
                    string[] tmpArray = SClsCommonUtil.StringLengthSplit(paramDate, 2);
                    intYear = int.Parse(tmpArray[1]);
                    intMonth = int.Parse(tmpArray[2]);
                    intDay = int.Parse(tmpArray[3]);
                }
                else
                {
                    // Otherwise the era string is split into era name, year, month and day; only
                    // the three numbers are used.
                    if (!SClsCommonUtil.SplitWareki(strWarekimei, ref strGengo, ref intYear, ref intMonth, ref intDay))
                    {
                        throw new ExCommonSystem("和暦分割に失敗。[{0}]", paramDate);
                    }
                }


                // Each number is right-aligned to two characters, e.g. 7 → " 7", while 12 stays
                // "12".
                string strRecYear = string.Format("{0,2}", intYear.ToString("0"));
                string strRecMonth = string.Format("{0,2}", intMonth.ToString("0"));
                string strRecDay = string.Format("{0,2}", intDay.ToString("0"));

                // Only the parts present in the input are returned: three for YYYYMMDD, two for
                // YYYYMM and the year alone for YYYY.
                switch (strWarekiFormat)
                {
                    case "YYYYMMDD":
                        return string.Join(strSplit, new string[] { strRecYear, strRecMonth, strRecDay });
                    case "YYYYMM":
                        return string.Join(strSplit, new string[] { strRecYear, strRecMonth });
                    case "YYYY":
                        return strRecYear;
                    default:
                        throw new ExCommonSystem("返却フォーマットが不明。");
                }
            }
            catch (Exception ex)
            {
                string strErrorMsg = ("発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + System.Environment.NewLine);
                strErrorMsg += (Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + System.Environment.NewLine);
                strErrorMsg += ("エラー種類：" + ex.GetType().Name + System.Environment.NewLine);
                strErrorMsg += ("--------------------------------------------------" + System.Environment.NewLine);
                strErrorMsg += (ex.Message);
                throw new Exception(strErrorMsg, ex);
            }
        }

        /// <summary>
        /// 指定された日付を和暦に変換したものを分離して返します。
        /// ※0は削除された結果を返します。
        /// </summary>
        /// <param name="paramDate">
        /// 変換対象の日付
        /// ※フォーマット「YYYY」「YYYYMM」「YYYYMMDD」のみ可
        /// </param>
        /// <param name="resultYear">
        /// 結果を格納する。
        /// </param>
        /// <param name="resultMonth">
        /// 結果を格納する。
        /// </param>
        /// <param name="resultDay">
        /// 結果を格納する。
        /// </param>
        /// <param name="paramSplit">
        /// 和暦を分割する際のセパレータ。
        /// </param>
        private void ConvDateToWarekiZeroSuppress(string paramDate, out string resultYear, out string resultMonth, out string resultDay, char paramSplit = '.')
        {
            try
            {
                // All three outs start as null, so parts missing from a shorter input come back
                // null, e.g. resultDay for a six-digit value. C# also requires every out to be
                // assigned before a normal return.
                resultYear = null;
                resultMonth = null;
                resultDay = null;

                // 引数チェック。
                if (SClsCommonUtil.IsNullValue(paramDate) || !Regex.IsMatch(paramDate, @"^\d+$") || paramSplit.Equals("\0"))
                {
                    throw new ExCommonParameter();
                }

                // 和暦取得。
                string strWareki = this.ConvDateToWarekiZeroSuppress(paramDate, paramSplit);
                if (SClsCommonUtil.IsNullValue(strWareki))
                {
                    throw new ExCommonSystem("和暦変換に失敗。", paramDate);
                }

                // 和暦を分解。
                string[] aryStrWareki = strWareki.Split(new char[] { paramSplit });
                if (aryStrWareki == null || aryStrWareki.Length < 1)
                {
                    throw new ExCommonSystem("和暦分割に失敗。", paramDate);
                }

                // 結果を格納する。
                switch (aryStrWareki.Length)
                {
                    // The pieces fill year, month and day in order and keep their right-alignment,
                    // e.g. " 4".
                    case 1:
                        resultYear = aryStrWareki[0];
                        break;
                    case 2:
                        resultYear = aryStrWareki[0];
                        resultMonth = aryStrWareki[1];
                        break;
                    case 3:
                        resultYear = aryStrWareki[0];
                        resultMonth = aryStrWareki[1];
                        resultDay = aryStrWareki[2];
                        break;
                    default:
                        throw new ExCommonSystem("結果作成に失敗。", paramDate);
                }
            }
            catch (Exception ex)
            {
                // Errors from the inner conversion are already wrapped and gain a second location
                // header here.
                string strErrorMsg = ("発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + System.Environment.NewLine);
                strErrorMsg += (Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + System.Environment.NewLine);
                strErrorMsg += ("エラー種類：" + ex.GetType().Name + System.Environment.NewLine);
                strErrorMsg += ("--------------------------------------------------" + System.Environment.NewLine);
                strErrorMsg += (ex.Message);
                throw new Exception(strErrorMsg, ex);
            }
        }
    }
}
