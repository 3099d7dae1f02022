/*
 * Builds a one-page summary report for one billing month and prints it through the base report
 * class. The constructor settles the month, splits it into era name, era year and month text, and
 * runs two queries. One query returns per-municipality payment totals, kept in _clsRs. The other
 * counts distinct persons, kept in _intCntSum. EventPrintPage reads _clsRs to its end and prints
 * totals, municipality names, facility and destination fields. PrintEnd rewinds that cursor so a
 * later pass can read it again, and Dispose closes it. Each method rethrows any exception as a new
 * Exception whose message holds the method name, source line, type and original message.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing.Printing;
using KentanFutan.Class.Singleton.Table;
using KentanFutanLibrary.Class;
using KentanFutanLibrary.Class.Error;
using KentanFutanLibrary.Class.Static;
using Musashi.RprtNET;

namespace KentanFutan.Class.Report {

  /// <summary>
  /// 帳票総括表クラス
  /// </summary>
  internal sealed class ClsReportSoukatsuhyo : Abstract.AClsReport {
    #region private変数

    /// <summary>
    /// Grouped rows from the constructor's query. Its cursor is shared state: EventPrintPage moves
    /// it to EOF, PrintEnd moves it back to the first row, and Dispose closes it.
    /// </summary>
    ClsCommonRecordset _clsRs;

    #endregion

    #region 定数

    /// <summary> 件数計 </summary>
    private readonly int _intCntSum;

    /// <summary> 請求年月年号 </summary>
    private readonly string _strSeikyuGengo;
    /// <summary> 請求年月年 </summary>
    private readonly string _strSeikyuYear;
    /// <summary> 請求年月月 </summary>
    private readonly string _strSeikyuMonth;

    #endregion

    #region コンストラクタ・デストラクタ

    ///-----------------------------------------------------------------------
    /// <summary>
    ///     コンストラクタ</summary>
    /// <param name="paramSeikyuYm">
    ///     出力対象の請求年月</param>
    ///-----------------------------------------------------------------------
    internal ClsReportSoukatsuhyo(string paramSeikyuYm = null)
      : base("総括票") {

      // 件数計ダミー
      this._intCntSum = -1;

      // The readonly fields can only be set here, so any failure below rethrows and no half-built
      // report object is returned.
      try {
        // A null or empty month falls back to the system-info month. A value that is not exactly
        // six digits falls back to the current month. Six digits that form no real month, such as
        // "202413", pass this check but fail the date parse below.
        if (SClsCommonUtil.IsNullValue(paramSeikyuYm)) {
          // 引数なしの場合

          // 請求年月を取得
          paramSeikyuYm = STClsTblSysInfo.GetSeikyuYm();

        } else if (!System.Text.RegularExpressions.Regex.IsMatch(
            paramSeikyuYm, "^\\d{6}$")) {
          // 不正な引数の場合(現在年月)

          // 請求年月を取得
          paramSeikyuYm = DateTime.Now.ToString("yyyyMM");

        }
        // The title and the chosen month fill the {0} and {1} placeholders of the log line.
        Log.Output("{0}出力対象[請求年月:{1}]",
            new string[] {
              this.ReportTitle,
              paramSeikyuYm
            }, false);

        // 請求年月日付を取得
        DateTime dtSeikyuYmd = new DateTime();
        // Turns "yyyyMM" into "yyyy/MM/01" for parsing; for example "202405" becomes "2024/05/01".
        // A failed parse or an empty date stops construction with ExCommonSystem.
        if (!DateTime.TryParse(string.Format("{0}/{1}/01",
            paramSeikyuYm.Substring(0, 4), paramSeikyuYm.Substring(4, 2)), out dtSeikyuYmd)
            || SClsCommonUtil.IsEmptyDate(dtSeikyuYmd)) {

          // コンバートに失敗した場合
          throw new ExCommonSystem("請求年月日付変換に失敗。", paramSeikyuYm);
        }

        // 請求年月和暦を取得
        string strSeikyuWareki = Wareki.ConvWarekiJapanese(dtSeikyuYmd, false);
        // The era string from the converter is needed for the split below, so an empty result is
        // treated as an error.
        if (SClsCommonUtil.IsNullValue(strSeikyuWareki)) {

          // 変換に失敗した場合
          throw new ExCommonSystem("和暦変換に失敗。[{0}]", paramSeikyuYm);
        }

        // 和暦分割
        string strGengo = null;
        // SplitWareki fills the era name, era year and month through ref and returns false when
        // the string cannot be split.
        int intYear = 0;
        int intMonth = 0;
        if (!SClsCommonUtil.SplitWareki(strSeikyuWareki,
            ref strGengo, ref intYear, ref intMonth)) {
          throw new ExCommonSystem("和暦分割に失敗。[{0}]", strSeikyuWareki);
        }

        // 20190501 以降
        if (int.Parse(paramSeikyuYm) > 201904) {
          // 令和で固定
          this._strSeikyuGengo = string.Format("令和");
          // 元号改正時に対応する変更箇所
          this._strSeikyuYear = string.Format("{0,2}",
              (int.Parse((paramSeikyuYm).Substring(0, 4)) - 2018).ToString("0"));
        } else {
          // Only months up to 201904 use the split era name and year. Later months get a fixed era
          // name and a year of Gregorian year minus 2018. For example "202405" gives 2024 - 2018 =
          // 6, padded by "{0,2}" to " 6".
          this._strSeikyuGengo = strGengo;
          this._strSeikyuYear = string.Format("{0,2}", intYear.ToString("0"));
        }
        // The month always comes from the split result and is right-aligned to width 2, so 5
        // prints as " 5".
        this._strSeikyuMonth = string.Format("{0,2}", intMonth.ToString("0"));

        // ==============================
        // DB接続
        // ==============================
        string strBuff = string.Empty;
        // The SQL is a template whose {n} placeholders become table and column names at the
        // string.Format call. Only the month is bound as a parameter.
        strBuff += " SELECT";
        strBuff += "   SKCS.{0} AS 市町村名,";
        strBuff += "   SUM(RENMEI.{1}) AS 一部負担金計,";
        strBuff += "   SUM(RENMEI.{2}) AS 窓口負担額計";
        strBuff += " FROM";
        strBuff += "   {3} AS RENMEI,";
        strBuff += "   {4} AS SKCS";
        strBuff += " WHERE";
        strBuff += "   RENMEI.{5} = @SeikyuYm";
        // The first two characters of the recipient certificate number, with '0' prepended, must
        // equal the municipality code; "12…" is matched against "012". Rows with no matching
        // master entry drop out of this inner join. Grouping and ordering by the same two
        // characters give one row per code in ascending order.
        strBuff += "   AND '0'||SUBSTR(RENMEI.{6}, 1, 2) = SKCS.{7}";
        strBuff += " GROUP BY";
        strBuff += "   SUBSTR(RENMEI.{6}, 1, 2)";
        strBuff += " ORDER BY";
        strBuff += "   SUBSTR(RENMEI.{6}, 1, 2)";
        // The array order must match the placeholder numbers; {6}, the certificate-number column,
        // is used three times in the template.
        strBuff = string.Format(strBuff,
            new string[] {
              "SkcsLargeName",
              "IcbFtnGk",
              "MadoFtnGk",
              "TBL_RENMEIBO",
              "TBL_SKCS_MST",
              "SeikyuYm",
              STClsTblRenmeiboEntity.COL_JYUKYUSHASHO_NO,
              "SkcsCd"
            }
        );

        // レコードセットオブジェクトの生成
        _clsRs = Conn.SQLSelect(strBuff,
            new SQLiteParameter[] {
              new SQLiteParameter("@SeikyuYm", paramSeikyuYm)
            });

        // 件数カウント
        this._intCntSum = GetSumCount(paramSeikyuYm);


      } catch (Exception ex) {
        #region 独自エラー

        // エラー内容格納ワーク
        string strErr = string.Empty;
        // エラー場所
        strErr =
            "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name
            + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
        // 発生行
        strErr += System.Text.RegularExpressions.Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
        // エラー種類
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        // 線
        strErr += "--------------------------------------------------" + Environment.NewLine;
        // 詳細
        strErr += ex.Message;
        // The regex keeps only a trailing "行 N" from the stack trace, so the text is empty when
        // the trace does not end that way. The original exception is kept as InnerException.
        throw new Exception(strErr, ex);

        #endregion
      }
    }

    ///----------------------------------------------------------------------------
    /// <summary>
    ///     デストラクタ</summary>
    ///----------------------------------------------------------------------------
    internal new void Dispose() {
      // Declared with new rather than override, so a call through a base-class reference runs the
      // base Dispose and not this one.
      try {
        // The recordset is closed before the base class cleans up.
        SClsCommonUtil.CloseRecordset(ref _clsRs);

        // 基底クラスの処理
        base.Dispose();
      } catch (Exception ex) {
        #region 独自エラー

        // エラー内容格納ワーク
        string strErr = string.Empty;
        // エラー場所
        strErr =
            "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name
            + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
        // 発生行
        strErr += System.Text.RegularExpressions.Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
        // エラー種類
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        // 線
        strErr += "--------------------------------------------------" + Environment.NewLine;
        // 詳細
        strErr += ex.Message;
        throw new Exception(strErr, ex);

        #endregion
      }
    }

    #endregion

    #region 独自メソッド

    ///----------------------------------------------------------------------------
    /// <summary>
    ///     件数計を取得する</summary>
    /// <param name="paramSeikyuYm">
    ///     対象の請求年月</param>
    /// <returns>
    ///     件数計</returns>
    ///----------------------------------------------------------------------------
    private int GetSumCount(string paramSeikyuYm) {
      // Held outside the try so the finally block can close it on both success and failure.
      ClsCommonRecordset cls = null;

      try {
        #region エラーチェック

        // A null or empty month is rejected with ExCommonParameter before any query runs.
        if (SClsCommonUtil.IsNullValue(paramSeikyuYm)) {
          throw new ExCommonParameter(null);
        }

        #endregion

        #region クエリ作成

        String strBuf = string.Empty;
        // The inner query groups by person, insurance, birth, treatment, billing,
        // inpatient/outpatient and facility columns, so each distinct combination yields one row
        // with CNT = 1. The outer SUM counts those combinations; five detail rows that share all
        // grouped values count as 1.
        strBuf += " SELECT";
        strBuf += "   SUM(CNT) AS CNT_SUM";
        strBuf += " FROM";
        strBuf += "   (SELECT";
        strBuf += "     1 AS CNT";
        strBuf += "   FROM";
        strBuf += "     {0}";
        strBuf += "   WHERE";
        // 請求年月
        strBuf += "     SEIKYUYM = @SeikyuYm";
        // 一人分のレコードセットが取れるように処理
        strBuf += "   GROUP BY";
        strBuf += "     JYUKYUSHASHONO,";
        strBuf += "     HOKENSHANO,";
        strBuf += "     HIHOKENSHASHOKIGO,";
        strBuf += "     HIHOKENSHASHONO,";
        strBuf += "     JYUKYUSHANAME,";
        strBuf += "     SEIBTCD,";
        strBuf += "     BIRTHYMD,";
        strBuf += "     BIRTHNENGOCD,";
        strBuf += "     SHINRYOYM,";
        strBuf += "     SHINRYONENGOCD,";
        strBuf += "     SEIKYUYM,";
        strBuf += "     SEIKYUNENGOCD,";
        strBuf += "     NYUGAIKBCD,";
        strBuf += "     SHOHOIRYOKIKANCD)";
        strBuf = string.Format(strBuf,
            new string[] {
              "TBL_RENMEIBO"
            }
        );
        #endregion

        #region DB接続

        // レコードセットオブジェクトの生成
        cls = Conn.SQLSelect(strBuf,
            new SQLiteParameter[] {
              new SQLiteParameter("@SeikyuYm", paramSeikyuYm)
            });

        // An aggregate SUM with no GROUP BY returns exactly one row even when nothing matches;
        // that row then holds NULL.
        if (cls == null || cls.RecordCount != 1) {
          // 検索に失敗した場合
          throw new ExCommonSystem("市町村件数計取得に失敗。");
        }

        #endregion

        // If the sum is NULL (no rows for the month), the check short-circuits and -1 is returned,
        // and later printed as "-1". If a non-null value does not parse, TryParse sets intCnt to
        // 0.
        int intCnt = -1;
        object value = cls.Value(0);
        if (!SClsCommonUtil.IsNullValue(value)
            && int.TryParse(value.ToString(), out intCnt)) {
        }
        return intCnt;

      } catch (Exception ex) {
        #region 独自エラー

        // エラー内容格納ワーク
        string strErr = string.Empty;
        // エラー場所
        strErr =
            "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name
            + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
        // 発生行
        strErr += System.Text.RegularExpressions.Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
        // エラー種類
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        // 線
        strErr += "--------------------------------------------------" + Environment.NewLine;
        // 詳細
        strErr += ex.Message;
        throw new Exception(strErr, ex);

        #endregion
      } finally {
        // Closes the count recordset whether the query succeeded or threw.
        SClsCommonUtil.CloseRecordset(ref cls);
      }
    }
    #endregion

    #region 継承メソッド

    ///----------------------------------------------------------------------------
    /// <summary>
    ///     印刷対象データの存在を確認する</summary>
    /// <returns>
    ///     印刷対象のデータがある場合は true</returns>
    ///----------------------------------------------------------------------------
    protected override bool CheckPrint() {
      // Printing goes ahead only when the grouped query produced at least one row; a null
      // recordset or zero rows returns false.
      try {
        // データが取得できていなければ false
        return this._clsRs != null && this._clsRs.RecordCount > 0;
      } catch (Exception ex) {
        #region 独自エラー

        // エラー内容格納ワーク
        string strErr = string.Empty;
        // エラー場所
        strErr =
            "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name
            + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
        // 発生行
        strErr += System.Text.RegularExpressions.Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
        // エラー種類
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        // 線
        strErr += "--------------------------------------------------" + Environment.NewLine;
        // 詳細
        strErr += ex.Message;
        throw new Exception(strErr, ex);

        #endregion
      }
    }

    ///----------------------------------------------------------------------------
    /// <summary>
    ///     印刷イベント</summary>
    /// <param name="sender">
    ///     イベント発生源</param>
    /// <param name="e">
    ///     PrintPageEventArgs</param>
    ///----------------------------------------------------------------------------
    protected override void EventPrintPage(object sender, PrintPageEventArgs e) {
      // Every field is filled on each call, and the page is always the last one.
      try {
        // 帳票設計情報ファイルの取得
        LoadReportDesignResource("RtpSoukatsuhyo");

        // 請求年月年号の印字
        this.PrintCtrl.SetText("請求年月_年号", this._strSeikyuGengo);

        // 請求年月年の印字
        this.PrintCtrl.SetText("請求年月_年", this._strSeikyuYear);

        // 請求年月月の印字
        this.PrintCtrl.SetText("請求年月_月", this._strSeikyuMonth);

        // 医療機関コードの編集と印字
        string strIryokikanCd = STClsTblSysInfo.GetIryokikanCdWide();
        // The facility code must be exactly 10 characters; anything else aborts the page.
        if (SClsCommonUtil.IsNullValue(strIryokikanCd) || strIryokikanCd.Length != 10) {
          throw new ExCommonSystem("医療機関コードが正しくありません。");
        }
        // Each character goes into its own box, named 医療機関等コード1 through 医療機関等コード10.
        for (int i = 0; i < strIryokikanCd.Length; i++) {
          this.PrintCtrl.SetText("医療機関等コード" + (i + 1).ToString("0"), strIryokikanCd.Substring(i, 1));
        }

        // 医療機関名称の印字
        this.PrintCtrl.SetText("医療機関名称", STClsTblSysInfo.GetIryokikanName());

        // 内訳票
        Object obj = null;
        // Each row value must fit an int, but the running totals are long so that adding many
        // municipalities cannot overflow.
        long lngIcbFtnGkSum = 0;
        long lngMadoFtnGkSum = 0;
        List<string> listCity = new List<string>();
        // Reads the shared cursor to EOF, so a second print pass sees no rows until PrintEnd has
        // rewound it. Any null, non-integer or negative amount, or a null name, aborts the whole
        // page.
        while (!this._clsRs.EOF) {
          // 一部負担金計
          obj = this._clsRs.Value("一部負担金計");
          int intIcbFtnGk = -1;
          if (SClsCommonUtil.IsNullValue(obj)
              || !int.TryParse(obj.ToString(), out intIcbFtnGk) || intIcbFtnGk < 0) {
            throw new ExCommonSystem("一部負担金が不正。");
          }
          lngIcbFtnGkSum += intIcbFtnGk;

          // 窓口負担額計
          obj = this._clsRs.Value("窓口負担額計");
          int intMadoFtnGk = -1;
          if (SClsCommonUtil.IsNullValue(obj)
              || !int.TryParse(obj.ToString(), out intMadoFtnGk) || intMadoFtnGk < 0) {
            throw new ExCommonSystem("窓口負担額が不正。");
          }
          lngMadoFtnGkSum += intMadoFtnGk;

          // 提出市町村名
          obj = this._clsRs.Value("市町村名");
          if (SClsCommonUtil.IsNullValue(obj)) {
            throw new ExCommonSystem("市町村名が不明。");
          }
          // Names are trimmed and stored in query order, which is ascending municipality code.
          listCity.Add(obj.ToString().Trim());

          // 次のレコード
          this._clsRs.MoveNext();
        }
        // 件数総計
        this.PrintCtrl.SetText("件数総計", this._intCntSum.ToString("#,##0"));
        // 一部負担金総計
        this.PrintCtrl.SetText("一部負担金総計", lngIcbFtnGkSum.ToString("#,##0"));
        // 窓口負担額総計
        this.PrintCtrl.SetText("窓口負担額総計", lngMadoFtnGkSum.ToString("#,##0"));
        // 提出市町村
        for (int i = 0; i < listCity.Count; i++) {
          // Fills a grid with three cells per row: index i goes to row i / 3 and column i % 3. For
          // example, i = 4 lands in row 1, column 1.
          int rem = 0;
          int div = Math.DivRem(i, 3, out rem);
          this.PrintCtrl.SetTableCellText("提出市町村", div, rem, listCity[i]);
        }
        // 提出市町村数
        this.PrintCtrl.SetText("提出市町村数", listCity.Count.ToString("#,##0"));

        // システムバージョン
        string[] strArray = STClsTblSysInfo.GetVersion().Split('.');
        // Only the first three dot-separated parts of the version are printed. A version with
        // fewer than three parts throws here, and the catch below wraps that.
        string strVersion = strArray[0] + "." + strArray[1] + "." + strArray[2];
        this.PrintCtrl.SetText("システムバージョン", strVersion);

        // 提出先
        List<string> listSend = new List<string>();
        // The destination line is built from postal code, address, organisation name and
        // department name, in that order.
        string[] strBuffer = new string[] 
        { 
          STClsTblSysInfo.GetKokuhoZipCode(),
          STClsTblSysInfo.GetKokuhoAddress(),
          STClsTblSysInfo.GetKokuhoDanName(),
          STClsTblSysInfo.GetKokuhoKaNamePrint()
        };
        // Each missing piece prints as "？", so the line always has four parts.
        foreach (string str in strBuffer) {
          // Parts are joined with a full-width space.
          listSend.Add(SClsCommonUtil.IsNullValue(str) ? "？" : str);
        }
        this.PrintCtrl.SetText("提出先", string.Join("　", listSend.ToArray()));

        // 印刷の実行
        e.HasMorePages = false;
        // HasMorePages is false, so this call draws the only page, and the page counter rises by
        // one each time.
        this.PrintCtrl.PrintPage(e.Graphics);
        this.PageCnt++;

      } catch (Exception ex) {
        #region 独自エラー

        // エラー内容格納ワーク
        string strErr = string.Empty;
        // エラー場所
        strErr =
            "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name
            + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
        // 発生行
        strErr += System.Text.RegularExpressions.Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
        // エラー種類
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        // 線
        strErr += "--------------------------------------------------" + Environment.NewLine;
        // 詳細
        strErr += ex.Message;
        throw new Exception(strErr, ex);

        #endregion
      }
    }

    ///----------------------------------------------------------------------------
    /// <summary>
    ///     印刷終了後の処理</summary>
    ///----------------------------------------------------------------------------
    protected override void PrintEnd() {
      // Without the rewind, the loop in EventPrintPage would start at EOF on a later pass, such as
      // preview followed by printing, and print zero totals and no municipalities.
      try {
        // DBを先頭から読み込む
        // 印刷プレビューエラー再現対応
        if (this._clsRs != null && this._clsRs.RecordCount > 0) {
          // MoveFirst is only called when rows exist, which matches the CheckPrint condition.
          this._clsRs.MoveFirst();
        }

      } catch (Exception ex) {
        #region 独自エラー

        // エラー内容格納ワーク
        string strErr = string.Empty;
        // エラー場所
        strErr =
            "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name
            + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
        // 発生行
        strErr += System.Text.RegularExpressions.Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
        // エラー種類
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        // 線
        strErr += "--------------------------------------------------" + Environment.NewLine;
        // 詳細
        strErr += ex.Message;
        throw new Exception(strErr, ex);

        #endregion
      }
    }
    #endregion
  }
}
