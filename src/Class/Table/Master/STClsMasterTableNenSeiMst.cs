/*
 * Converts dates between Western-calendar digit strings and era-based text or digits, using era
 * rows keyed by ShinryoNengoCd. Each row holds a Seireki year offset and a StartDate–EndDate
 * range. GetNengo finds the era whose range contains a date. GetWarekiYM subtracts the offset,
 * GetWarekiYMD adds the era name from the code table and the day, and GetSeirekiYMD and
 * GetSeirekiYM add the offset back. When GetWarekiYMD gets no era code, it asks GetNengo and then
 * the system-info row for one.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using KentanFutanLibrary.Class.Error;
using KentanFutanLibrary.Class.Static;

using KentanFutan.Class.Abstract;
using KentanFutan.Class.Static;
using KentanFutan.Class.Static.Flag;
using KentanFutan.Class.Table;
using KentanFutan.Class.Table.Entity;

namespace KentanFutan.Class.Table.Master {
  /// <summary>
  /// STClsMasterTableNenSeiMst クラス
  /// </summary>
  internal sealed class STClsMasterTableNenSeiMst : AClsMasterTable<ClsEntityTableNenSeiMst> {

    /// <summary>
    /// クラスインスタンス
    /// </summary>
    private static STClsMasterTableNenSeiMst _clsInstance;

    /// <summary>
    /// STClsMasterTableSysInfoクラス
    /// </summary>
    private readonly STClsMasterTableSysInfo _clsSysInfo;

    /// <summary>
    /// STClsMasterTableCodeMstクラス
    /// </summary>
    private readonly STClsMasterTableCodeMst _clsCodeMst;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    private STClsMasterTableNenSeiMst() {
      try {
        // Both references are taken once, so this instance keeps using whichever code-table and
        // system-info instances existed when it was built.
        _clsCodeMst = STClsMasterTableCodeMst.GetInstance();
        _clsSysInfo = STClsMasterTableSysInfo.GetInstance();
      } catch (Exception ex) {
        string strMessage = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + System.Environment.NewLine;
        strMessage += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + System.Environment.NewLine;
        strMessage += "エラー種類：" + ex.GetType().Name + System.Environment.NewLine;
        strMessage += "--------------------------------------------------" + System.Environment.NewLine;
        strMessage += ex.Message;
        throw new Exception(strMessage, ex);
      }
    }

    /// <summary>
    /// インスタンス取得処理
    /// </summary>
    /// <returns>インスタンス</returns>
    internal static STClsMasterTableNenSeiMst GetInstance() {
      try {
        if (null == _clsInstance) {
          // Built on the first call, or on the first call after DoDispose cleared the field.
          _clsInstance = new STClsMasterTableNenSeiMst();
        }
        return _clsInstance;
      } catch (Exception ex) {
        string strMessage = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + System.Environment.NewLine;
        strMessage += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + System.Environment.NewLine;
        strMessage += "エラー種類：" + ex.GetType().Name + System.Environment.NewLine;
        strMessage += "--------------------------------------------------" + System.Environment.NewLine;
        strMessage += ex.Message;
        throw new Exception(strMessage, ex);
      }
    }

    /// <summary>
    /// 破棄処理
    /// </summary>
    internal static void DoDispose() {
      try {
        if (null != _clsInstance) {
          _clsInstance.Dispose();
          // The disposed object is re-registered for finalization and the field cleared, so
          // GetInstance starts over.
          GC.ReRegisterForFinalize(_clsInstance);
          _clsInstance = null;
        }
      } catch (Exception ex) {
        string strMessage = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + System.Environment.NewLine;
        strMessage += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + System.Environment.NewLine;
        strMessage += "エラー種類：" + ex.GetType().Name + System.Environment.NewLine;
        strMessage += "--------------------------------------------------" + System.Environment.NewLine;
        strMessage += ex.Message;
        throw new Exception(strMessage, ex);
      }
    }

    /// <summary>
    /// 西暦セットから和暦年を算出して和暦年月を取得
    /// </summary>
    /// <param name="paramNengo">診療年号コード</param>
    /// <param name="paramSeirekiYm">西暦年月</param>
    /// <returns>和暦</returns>
    internal string GetWarekiYM(int paramNengo, string paramSeirekiYm = null) {
      try {
        // Null or empty input yields an empty string rather than an error.
        if (SClsCommonUtil.IsNullValue(paramSeirekiYm)) {
          return string.Empty;
        }
        // Exactly six digits, year then month, are required; anything else, such as '2024-5',
        // throws ExCommonParameter.
        if (!Regex.IsMatch(paramSeirekiYm, @"^\d{6}$")) {
          throw new ExCommonParameter(null);
        }
        // For '202405' this gives year 2024 and month 5; the parse drops leading zeros.
        int intYear = int.Parse(paramSeirekiYm.Substring(0, 4));
        int intMonth = int.Parse(paramSeirekiYm.Substring(4, 2));
        #region 条件作成
        string strWhere = string.Format("{0} = {1}", "ShinryoNengoCd", paramNengo.ToString("0"));
        #endregion

        List<ClsEntityTableNenSeiMst> lstEntity = DoSelect(strWhere);
        // If the era code has no row, no offset is subtracted and the Western year is shown as is;
        // two or more rows for one code throw.
        if (null != lstEntity && 1 <= lstEntity.Count) {
          if (1 != lstEntity.Count) {
            throw new ExCommonSystem("年号データが複数存在。[{0}]", paramNengo.ToString("0"));
          }
          // The era year is the Western year minus Seireki; with a Seireki of 2000, 2024 becomes
          // 24.
          intYear -= lstEntity[0].Seireki;
        }

        // {0,2} right-aligns each number in two characters padded with a space, so year 24 and
        // month 5 give '24年 5月'. A longer number is not cut off.
        return string.Format("{0}年{1}月", string.Format("{0,2}", intYear.ToString("0")), string.Format("{0,2}", intMonth.ToString("0")));
      } catch (Exception ex) {
        string strMessage = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + System.Environment.NewLine;
        strMessage += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + System.Environment.NewLine;
        strMessage += "エラー種類：" + ex.GetType().Name + System.Environment.NewLine;
        strMessage += "--------------------------------------------------" + System.Environment.NewLine;
        strMessage += ex.Message;
        throw new Exception(strMessage, ex);
      }
    }

    /// <summary>
    /// 西暦年月日セットから年号を算出
    /// </summary>
    /// <param name="paramSeirekiYmd">西暦年月日</param>
    /// <returns>年号</returns>
    internal int GetNengo(string paramSeirekiYmd) {
      try {
        // An empty date gives -1, the same value as a date no era covers.
        if (SClsCommonUtil.IsNullValue(paramSeirekiYmd)) {
          return -1;
        }

        #region 条件作成
        // Era codes 0 and 9 are left out of the search. A null StartDate becomes '00000000' and a
        // null EndDate becomes '99999999'. Taking the last eight characters of the prefixed value
        // left-pads short values; for example, StartDate '190501' becomes '00190501'. The date is
        // then compared as text against that range, inclusive at both ends.
        string strWhere = string.Format("{0} <> 0 AND {0} <> 9 AND ('{1}' BETWEEN SUBSTR('00000000'||IFNULL({2}, '00000000'), -8, 8) AND SUBSTR('99999999'||IFNULL({3}, '99999999'), -8, 8))",
                                      "ShinryoNengoCd",
                                      paramSeirekiYmd.Replace("'", "''"),
                                      "StartDate",
                                      "EndDate");
        #endregion

        List<ClsEntityTableNenSeiMst> lstEntity = DoSelect(strWhere);
        if (null == lstEntity || lstEntity.Count < 1) {
          return -1;
        }
        // More than one era covering the same date is reported with the filter.
        if (1 != lstEntity.Count) {
          throw new ExCommonSystem("複数レコードを抽出。[{0}]", strWhere);
        }

        return lstEntity[0].ShinryoNengoCd;
      } catch (Exception ex) {
        string strMessage = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + System.Environment.NewLine;
        strMessage += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + System.Environment.NewLine;
        strMessage += "エラー種類：" + ex.GetType().Name + System.Environment.NewLine;
        strMessage += "--------------------------------------------------" + System.Environment.NewLine;
        strMessage += ex.Message;
        throw new Exception(strMessage, ex);
      }
    }

    /// <summary>
    /// 西暦年月日セットから和暦年月日を算出して年月日を取得
    /// </summary>
    /// <param name="paramSeirekiYmd">西暦年月日</param>
    /// <param name="paramNengo">年号（-1の場合は、西暦年月日で検索して年号を求めて処理を行う）</param>
    /// <returns>和暦</returns>
    internal string GetWarekiYMD(string paramSeirekiYmd, int paramNengo = -1) {
      try {
        // Fewer than eight characters cannot hold year, month and day, so the method returns empty
        // instead of failing.
        if (SClsCommonUtil.IsNullValue(paramSeirekiYmd) || paramSeirekiYmd.Length < 8) {
          return string.Empty;
        }
        // Only digits are accepted, and the length is not capped; only the first eight characters
        // are used below.
        if (!Regex.IsMatch(paramSeirekiYmd, @"^\d{1,}$")) {
          throw new ExCommonParameter(null);
        }
        // A negative era code means unknown. The code is first looked up from the date; if
        // GetNengo still finds nothing, the Nengo of the system-info row is used.
        paramNengo = (paramNengo < 0) ? GetNengo(paramSeirekiYmd) : paramNengo;
        paramNengo = (paramNengo < 0) ? _clsSysInfo.DoSelectOne().Nengo : paramNengo;

        // The era name text comes from code-table group BIRTHYMD_NENGO. If GetNaiyo returns null,
        // string concatenation treats it as empty, so the result starts with the year.
        string strBirthYmdNengoText = this._clsCodeMst.GetNaiyo(int.Parse(SClsFlagCdBunrui.BIRTHYMD_NENGO.Value), paramNengo);
        // The first six characters, year and month, go through GetWarekiYM with the resolved code.
        string strWarekiYM = GetWarekiYM(paramNengo, paramSeirekiYmd.Substring(0, 6));
        // The day is the seventh and eighth characters, parsed and padded to two places. For
        // '20240507' with Seireki 2000 the result is the era text followed by '24年 5月 7日'.
        return strBirthYmdNengoText + strWarekiYM + 
          string.Format("{0,2}", (int.Parse(paramSeirekiYmd.Substring(6, 2))).ToString("0")) + 
          "日";
      } catch (Exception ex) {
        string strMessage = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + System.Environment.NewLine;
        strMessage += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + System.Environment.NewLine;
        strMessage += "エラー種類：" + ex.GetType().Name + System.Environment.NewLine;
        strMessage += "--------------------------------------------------" + System.Environment.NewLine;
        strMessage += ex.Message;
        throw new Exception(strMessage, ex);
      }
    }

    /// <summary>
    /// 年号と和暦年月日セットから西暦年月日を算出して年月日を取得
    /// </summary>
    /// <param name="paramNengo">年号</param>
    /// <param name="paramWarekiYMD">和暦年月日</param>
    /// <param name="paramAddSlash">年月日の間に、/ をはさむか否か</param>
    /// <returns>西暦</returns>
    internal string GetSeirekiYMD(int paramNengo, string paramWarekiYMD, bool paramAddSlash = false) {
      try {
        // Six characters are needed for a two-digit era year, month and day; shorter or empty
        // input gives an empty string.
        if (SClsCommonUtil.IsNullValue(paramWarekiYMD) || paramWarekiYMD.Length < 6) {
          return string.Empty;
        }

        #region 条件作成
        string strWhere = string.Format("{0} = {1}", "ShinryoNengoCd", paramNengo.ToString("0"));
        #endregion

        List<ClsEntityTableNenSeiMst> lstEntity = DoSelect(strWhere);
        // An unknown era code also gives an empty string rather than an error.
        if (null == lstEntity || lstEntity.Count < 1) {
          return string.Empty;
        }
        if (1 != lstEntity.Count) {
          throw new ExCommonSystem("複数レコードを抽出。[{0}]", strWhere);
        }

        int intSeirekiYear = -1;
        // The first two characters must parse as a non-negative integer; TryParse accepts a sign,
        // so '-1' parses but fails the second test.
        if (!int.TryParse(paramWarekiYMD.Substring(0, 2), out intSeirekiYear) || 0 > intSeirekiYear) {
          throw new ExCommonSystem("和暦年取得に失敗。[{0}}]", paramWarekiYMD);
        }
        // Adding Seireki turns the era year back into a Western year; for example, 24 + 2000 =
        // 2024.
        intSeirekiYear += lstEntity[0].Seireki;

        // The year is zero-padded to four digits, while month and day are copied unchanged.
        // '240507' with Seireki 2000 gives '20240507', or '2024/05/07' when paramAddSlash is true.
        return string.Join((paramAddSlash) ? "/" : string.Empty, intSeirekiYear.ToString("0000"), paramWarekiYMD.Substring(2, 2), paramWarekiYMD.Substring(4, 2));
      } catch (Exception ex) {
        string strMessage = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + System.Environment.NewLine;
        strMessage += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + System.Environment.NewLine;
        strMessage += "エラー種類：" + ex.GetType().Name + System.Environment.NewLine;
        strMessage += "--------------------------------------------------" + System.Environment.NewLine;
        strMessage += ex.Message;
        throw new Exception(strMessage, ex);
      }
    }


    /// <summary>
    /// 年号と和暦年月セットから西暦年月を算出して年月日を取得
    /// </summary>
    /// <param name="paramNengo">年号</param>
    /// <param name="paramWarekiYM">和暦年月</param>
    /// <param name="paramAddSlash">年月の間に、/ をはさむか否か</param>
    /// <returns>西暦</returns>
    internal string GetSeirekiYM(int paramNengo, string paramWarekiYM, bool paramAddSlash = false) {
      try {
        // Four characters are needed for a two-digit era year and month.
        if (SClsCommonUtil.IsNullValue(paramWarekiYM) || paramWarekiYM.Length < 4) {
          return string.Empty;
        }

        // Day '01' is appended so the full-date conversion can be reused; '2405' becomes '240501',
        // which converts to '20240501'.
        string strSeirekiYMD = GetSeirekiYMD(paramNengo, paramWarekiYM.Substring(0, 4) + "01");
        // Any empty result from GetSeirekiYMD, such as for an unknown era code, is passed on as
        // empty.
        if (SClsCommonUtil.IsNullValue(strSeirekiYMD)) {
          return string.Empty;
        }

        // Only year and month are kept, '2024' and '05', joined as '2024/05' when a slash is
        // requested.
        return string.Join((paramAddSlash) ? "/" : string.Empty, strSeirekiYMD.Substring(0, 4), strSeirekiYMD.Substring(4, 2));
      } catch (Exception ex) {
        string strMessage = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + System.Environment.NewLine;
        strMessage += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + System.Environment.NewLine;
        strMessage += "エラー種類：" + ex.GetType().Name + System.Environment.NewLine;
        strMessage += "--------------------------------------------------" + System.Environment.NewLine;
        strMessage += ex.Message;
        throw new Exception(strMessage, ex);
      }
    }
  }
}
