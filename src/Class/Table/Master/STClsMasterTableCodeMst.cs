/*
 * Looks up rows of the code table through the inherited DoSelect, by group number plus ID or plus
 * text, and fills a ComboBox with the rows of one group. GetInstance creates one instance on first
 * use and hands it out. DoDispose tears it down, so the next GetInstance builds a fresh one. Each
 * lookup builds a WHERE string, treats zero rows as not found and more than one row as an error.
 * Every method wraps any exception in a new Exception that names the class and method and keeps
 * the original as the inner exception.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using KentanFutanLibrary.Class;
using KentanFutanLibrary.Class.Error;
using KentanFutanLibrary.Class.Static;

using KentanFutan.Class.Abstract;
using KentanFutan.Class.Static;
using KentanFutan.Class.Table;
using KentanFutan.Class.Table.Entity;

namespace KentanFutan.Class.Table.Master {
  /// <summary>
  /// STClsMasterTableCodeMst クラス
  /// </summary>
  internal sealed class STClsMasterTableCodeMst : AClsMasterTable<ClsEntityTableCodeMst> {

    /// <summary>
    /// クラスインスタンス
    /// </summary>
    private static STClsMasterTableCodeMst _clsInstance;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    private STClsMasterTableCodeMst() {
    }

    /// <summary>
    /// インスタンス取得処理
    /// </summary>
    /// <returns>インスタンス</returns>
    internal static STClsMasterTableCodeMst GetInstance() {
      try {
        // The instance is created on the first call only; later calls return the same object until
        // DoDispose clears the field.
        if (null == _clsInstance) {
          _clsInstance = new STClsMasterTableCodeMst();
        }
        return _clsInstance;
      } catch (Exception ex) {
        // The rethrown message joins the declaring type and method name, the text the regex finds
        // at the very end of the trimmed stack trace (empty when nothing matches), the exception
        // type name, a separator and the original message; every method in these classes ends with
        // the same pattern.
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
          // Puts the disposed object back on the finalization queue, so its finalizer can still
          // run when it is collected.
          GC.ReRegisterForFinalize(_clsInstance);
          // Clearing the field makes the next GetInstance construct a new instance instead of
          // returning the disposed one.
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
    /// コードマスタテーブルクラス内容取得（CdGroupNo と ID で対象の内容を取得）
    /// </summary>
    /// <param name="paramCdGroupNo">コードグループ番号</param>
    /// <param name="paramId">ID</param>
    /// <param name="paramShort">短縮名要否（true：短縮名、false：標準名）</param>
    /// <returns>Naiyo</returns>
    internal string GetNaiyo(int paramCdGroupNo, int paramId, bool paramShort = false) {
      try {
        // The group number goes through the shared IsNullValue helper; a value it reports as empty
        // ends in ExCommonParameter, which the catch below wraps.
        if (SClsCommonUtil.IsNullValue(paramCdGroupNo)) {
          throw new ExCommonParameter(null);
        }
        // Both values are integers formatted with "0", so they go in unquoted; for example, group
        // 5 and ID 2 give "CdGroupNo = 5 AND Id = 2".
        string strWhere = string.Format("{0} = {1} AND {2} = {3}", "CdGroupNo", paramCdGroupNo.ToString("0"), "Id", paramId.ToString("0"));

        List<ClsEntityTableCodeMst> lstEntityCodeMst = this.DoSelect(strWhere);
        // No matching row is not an error here: the caller gets null.
        if (null == lstEntityCodeMst || lstEntityCodeMst.Count < 1) {
          return null;
        }
        // More than one row for the same group and ID is treated as a data error and reported with
        // the WHERE text.
        if (1 != lstEntityCodeMst.Count) {
          throw new ExCommonSystem("複数レコードを抽出。[{0}]", strWhere);
        }
        // paramShort chooses ShortNaiyo instead of Naiyo from the single matching row.
        return (paramShort) ? lstEntityCodeMst[0].ShortNaiyo : lstEntityCodeMst[0].Naiyo;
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
    /// コードマスタテーブルクラス表示用内容取得（CdGroupNo と ID で対象の内容を取得）
    /// </summary>
    /// <param name="paramCdGroupNo">コードグループ番号</param>
    /// <param name="paramId">ID</param>
    /// <returns>DispNaiyo</returns>
    internal string GetDispNaiyo(int paramCdGroupNo, int paramId) {
      try {
        // Uses the same group-and-ID filter as GetNaiyo, but skips the group number check and
        // returns DispNaiyo.
        string strWhere = string.Format("{0} = {1} AND {2} = {3}", "CdGroupNo", paramCdGroupNo.ToString("0"), "Id", paramId.ToString("0"));

        List<ClsEntityTableCodeMst> lstEntityCodeMst = this.DoSelect(strWhere);
        if (null == lstEntityCodeMst || lstEntityCodeMst.Count < 1) {
          return null;
        }
        if (1 != lstEntityCodeMst.Count) {
          throw new ExCommonSystem("複数レコードを抽出。[{0}]", strWhere);
        }
        return lstEntityCodeMst[0].DispNaiyo;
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
    /// コードマスタテーブルクラス内容取得（CdGroupNo と Naiyo から ID を取得）
    /// </summary>
    /// <param name="paramCdGroupNo">コードグループ番号</param>
    /// <param name="paramNaiyo">内容</param>
    /// <param name="paramShort">短縮名要否（true：短縮名、false：標準名）</param>
    /// <returns>ID</returns>
    internal int GetIdFromNaiyo(int paramCdGroupNo, string paramNaiyo, bool paramShort = false) {
      try {
        if (SClsCommonUtil.IsNullValue(paramNaiyo)) {
          throw new ExCommonParameter(null);
        }
        // paramShort switches the compared column between ShortNaiyo and Naiyo. Single quotes in
        // the text are doubled so it stays one SQL literal; for example, a'b becomes 'a''b'.
        string strWhere = string.Format("{0} = {1} AND {2} = '{3}'", "CdGroupNo", paramCdGroupNo.ToString("0"), (paramShort) ? "ShortNaiyo" : "Naiyo", paramNaiyo.Replace("'", "''"));

        List<ClsEntityTableCodeMst> lstEntityCodeMst = this.DoSelect(strWhere);
        if (null == lstEntityCodeMst || lstEntityCodeMst.Count < 1) {
          // -1 signals that no row matched.
          return -1;
        }
        // Two or more rows with the same text in one group cannot map to one ID, so this throws;
        // unlike the other lookups, the message leaves out the filter.
        if (1 < lstEntityCodeMst.Count) {
          throw new ExCommonSystem("複数レコードが存在。");
        }

        return lstEntityCodeMst[0].Id;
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
    /// コードマスタテーブルクラス情報で指定された ComboBox に設定処理（CdGroupNo を指定することにより、対象のコード群を一括設定が可能）
    /// </summary>
    /// <param name="prmretComboBox">ComboBoxオブジェクト</param>
    /// <param name="paramCdGroupNo">コードグループ番号</param>
    /// <param name="paramIsNotNull">空白行を追加するか否か</param>
    internal void SetComboBox(ref ComboBox prmretComboBox, int paramCdGroupNo, bool paramIsNotNull = true) {
      // Declared outside the try so the finally block can dispose it whichever way the method
      // exits.
      ClsCommonDataSourceConvert oClsCommonDataSourceConvert = null;

      try {
        if (null == prmretComboBox) {
          throw new ExCommonParameter(null);
        }

        string strWhere = string.Format("{0} = {1}", "CdGroupNo", paramCdGroupNo.ToString("0"));
        List<ClsEntityTableCodeMst> clsEntityTableCodeMstList = DoSelect(strWhere);
        // With no rows the method returns early and leaves the ComboBox untouched.
        if (null == clsEntityTableCodeMstList || clsEntityTableCodeMstList.Count < 1) {
          return;
        }
        // Keys are typed as int to match the Id values added below. Each row adds its Id as key
        // and its DispNaiyo as shown text, in the order DoSelect returned them.
        oClsCommonDataSourceConvert = new ClsCommonDataSourceConvert(typeof(int));
        foreach (ClsEntityTableCodeMst clsEntityTableCodeMst in clsEntityTableCodeMstList) {
          oClsCommonDataSourceConvert.Add(clsEntityTableCodeMst.Id, clsEntityTableCodeMst.DispNaiyo);
        }
        // paramIsNotNull is passed straight through to the converter, and the ComboBox reference
        // is passed on by ref as received.
        oClsCommonDataSourceConvert.SetComboBox(ref prmretComboBox, paramIsNotNull);
      } catch (Exception ex) {
        string strMessage = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + System.Environment.NewLine;
        strMessage += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + System.Environment.NewLine;
        strMessage += "エラー種類：" + ex.GetType().Name + System.Environment.NewLine;
        strMessage += "--------------------------------------------------" + System.Environment.NewLine;
        strMessage += ex.Message;
        throw new Exception(strMessage, ex);
      } finally {
        // The converter exists only when rows were found, so this null check covers the early
        // return and any failure before it was created.
        if (null != oClsCommonDataSourceConvert) {
          oClsCommonDataSourceConvert.Dispose();
          GC.ReRegisterForFinalize(oClsCommonDataSourceConvert);
          oClsCommonDataSourceConvert = null;
        }
      }
    }
  }
}
