/*
 * Queries the fee table through the inherited DoSelect and DoCount. JyokenSearch returns a copy of
 * the single row that matches SkcsCd, JigyoCd, NyugaiKbCd, the prefecture code read from the
 * system-info table, and a month inside the StartDt–EndDt range. The two Exist checks only count
 * matches. GetInstance creates the instance lazily, and its constructor takes the system-info
 * singleton once. DoDispose drops the instance so the next GetInstance builds a new one, and every
 * exception leaves a method wrapped in a new Exception with the original kept as the inner
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using KentanFutanLibrary.Class.Error;
using KentanFutanLibrary.Class.Static;

using KentanFutan.Class.Abstract;
using KentanFutan.Class.Static;
using KentanFutan.Class.Table;
using KentanFutan.Class.Table.Entity;

namespace KentanFutan.Class.Table.Master {
  /// <summary>
  /// STClsMasterTableFtngkMst クラス
  /// </summary>
  internal sealed class STClsMasterTableFtngkMst : AClsMasterTable<ClsEntityTableFtngkMst> {

    /// <summary>
    /// クラスインスタンス
    /// </summary>
    private static STClsMasterTableFtngkMst _clsInstance;

    /// <summary>
    /// STClsMasterTableSysInfoクラスインスタンス
    /// </summary>
    private readonly STClsMasterTableSysInfo _clsMstSysInfo;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    private STClsMasterTableFtngkMst() {
      try {
        // Fetched once here; a failure in the system-info GetInstance comes out of this
        // constructor wrapped, and so out of GetInstance.
        _clsMstSysInfo = STClsMasterTableSysInfo.GetInstance();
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
    internal static STClsMasterTableFtngkMst GetInstance() {
      try {
        // The constructor, and with it the system-info lookup, runs only on the first call, or on
        // the first call after DoDispose.
        if (null == _clsInstance) {
          _clsInstance = new STClsMasterTableFtngkMst();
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
          // The disposed object is re-registered for finalization, and the field is then cleared
          // so GetInstance starts over.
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
    /// 保険者番号、事業所番号、日付条件で料金マスタから抽出 
    /// </summary>
    /// <param name="paramSkcsCd">保険者番号</param>
    /// <param name="paramJigyoCd">事業所番号</param>
    /// <param name="paramNyugaiKb">入外区分</param>
    /// <param name="paramShinryoYm">診療年月</param>
    /// <returns>ClsEntityTableFtngkMst</returns>
    internal ClsEntityTableFtngkMst JyokenSearch(string paramSkcsCd, string paramJigyoCd, int paramNyugaiKb, string paramShinryoYm) {
      try {
        // Both codes are required because they become quoted literals in the filter; an empty one
        // throws ExCommonParameter.
        if (SClsCommonUtil.IsNullValue(paramSkcsCd) || SClsCommonUtil.IsNullValue(paramJigyoCd)) {
          throw new ExCommonParameter(null);
        }

        // A missing treatment month is not an error: there is nothing to test against the period,
        // so the caller gets null.
        if (SClsCommonUtil.IsNullValue(paramShinryoYm)) {
          return null;
        }

        #region システム情報から県コードを取得
        // The prefecture code is read from the system-info row on every call rather than passed
        // in; a missing row or an empty KenCd is a system error.
        ClsEntityTableSysInfo clsEntityTableSysInfo = _clsMstSysInfo.DoSelectOne();
        if (null == clsEntityTableSysInfo) {
          throw new ExCommonSystem("システム情報が存在しません。");
        }
        string strKenCd = clsEntityTableSysInfo.KenCd;
        if (SClsCommonUtil.IsNullValue(strKenCd)) {
          throw new ExCommonSystem("県コードが不明。");
        }
        #endregion

        #region 条件作成
        // Index {11} appears twice, so the month string feeds both StartDt <= month and EndDt >=
        // month; with month '202404' the tail reads StartDt <= '202404' AND EndDt >= '202404'.
        // GenbutuFlg is fixed at 1, and every string value has its single quotes doubled.
        string strWhere = string.Format("{0} = '{1}' AND {2} = '{3}' AND {4} = '{5}' AND {6} = {7} AND {8} = {9} AND {10} <= '{11}' AND {12} >= '{11}'"
                                      , "KenCd"
                                      , strKenCd.Replace("'", "''")
                                      , "SkcsCd"
                                      , paramSkcsCd.Replace("'", "''")
                                      , "JigyoCd"
                                      , paramJigyoCd.Replace("'", "''")
                                      , "NyugaiKbCd"
                                      , paramNyugaiKb.ToString("0")
                                      , "GenbutuFlg"
                                      , "1"
                                      , "StartDt"
                                      , paramShinryoYm.Replace("'", "''")
                                      , "EndDt");
        #endregion

        List<ClsEntityTableFtngkMst> lstEntity = DoSelect(strWhere);
        // When no row is in force for that month, the method returns null.
        if (null == lstEntity || lstEntity.Count < 1) {
          return null;
        }
        // More than one row for the same key and month is a data error, reported with the full
        // filter.
        if (1 != lstEntity.Count) {
          throw new ExCommonSystem("複数データが存在。[{0}]", strWhere);
        }

        // The caller receives the Clone() result, not the element of the selected list.
        return (ClsEntityTableFtngkMst)lstEntity[0].Clone();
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
    /// 料金マスタ存在チェック処理（SkcsCdの下2桁が同じのものが存在するかCheck）
    /// </summary>
    /// <param name="paramSkcsCd">保険者番号</param>
    /// <returns>true：存在する、false：存在しない</returns>
    internal bool ExistSkcsCdCheck(string paramSkcsCd) {
      try {
        if (SClsCommonUtil.IsNullValue(paramSkcsCd)) {
          throw new ExCommonParameter(null);
        }

        #region 条件作成
        // SQL SUBSTR counts from 1, so this compares the two characters at positions 2 and 3 of
        // SkcsCd with the whole parameter. For SkcsCd '123456' that slice is '23', so only the
        // parameter '23' matches it, and a longer parameter matches no row.
        string strWhere = string.Format("SUBSTR({0}, 2, 2) = '{1}'", "SkcsCd", paramSkcsCd.Replace("'", "''"));
        #endregion

        // Only the number of matching rows is needed, so DoCount is used instead of loading rows;
        // any count above zero gives true.
        long lngCnt = base.DoCount(strWhere);

        return (0 < lngCnt) ? true : false;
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
    /// 料金マスタ存在チェック処理（JigyoCdのが同じものが存在するかCheck）
    /// </summary>
    /// <param name="paramJigyoCd">事業所番号</param>
    /// <returns>true：存在する、false：存在しない</returns>
    internal bool ExistJigyoCdCheck(string paramJigyoCd) {
      try {
        if (SClsCommonUtil.IsNullValue(paramJigyoCd)) {
          throw new ExCommonParameter(null);
        }

        #region 条件作成
        // Requires an exact match on the full JigyoCd, with single quotes doubled.
        string strWhere = string.Format("{0} = '{1}'", "JigyoCd", paramJigyoCd.Replace("'", "''"));
        #endregion

        // Counts matches rather than selecting them; a count of zero gives false.
        long lngCnt = base.DoCount(strWhere);

        return (0 < lngCnt) ? true : false;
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
