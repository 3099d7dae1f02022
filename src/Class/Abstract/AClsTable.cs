/*
 * Base class for classes that work on one named table over the shared SQLite connection. The
 * constructor accepts the table only after the connection confirms it exists, and RecordCount
 * counts its rows with a validated COUNT(*) query. Dispose releases nothing.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Text.RegularExpressions;

using KentanFutan.Class.Singleton;

using KentanFutanLibrary.Class.Error;
using KentanFutanLibrary.Class.Static;

namespace KentanFutan.Class.Abstract
{
    /// <summary>
    /// 県単独管理 共通テーブル抽象クラス
    /// </summary>
    /// <remarks>県単独管理に於ける共通テーブルの抽象クラス</remarks>
    internal abstract class AClsTable : IDisposable
    {
        /// <summary>
        /// テーブル名プロパティ
        /// </summary>
        /// <remarks>テーブル名情報をセットする</remarks>
        protected string Table { get; private set; }

        /// <summary>
        /// データベース接続プロパティ
        /// </summary>
        /// <remarks>データベース接続情報をセットする</remarks>
        protected STClsSQLiteConnect Conn { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="paramTable">[IN]テーブル名</param>
        /// <remarks>県単独管理に於ける共通テーブルのコンストラクタ</remarks>
        protected AClsTable(string paramTable)
        {
            try
            {
                // データベース接続管理クラス
                this.Conn = STClsSQLiteConnect.GetInstance();

                // 引数妥当性チェック (テーブル名不備、存在確認不可)
                if ((SClsCommonUtil.IsNullValue(paramTable)) ||
                    (this.Conn.IsTable(paramTable) == false))
                {
                    // An empty name or a table that IsTable cannot find both end here, and the
                    // catch then wraps the error.
                    throw new ExCommonParameter(null);
                }

                // テーブル名
                this.Table = paramTable;

            }
            catch (Exception exc)
            {
                String Msg = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name
                    + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                Msg += Regex.Match(exc.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                Msg += "エラー種類：" + exc.GetType().Name + Environment.NewLine;
                Msg += "--------------------------------------------------" + Environment.NewLine;
                Msg += exc.Message;

                throw new Exception(Msg, exc);
            }
        }

        /// <summary>
        /// 資源解放
        /// </summary>
        /// <remarks>資源の解放をする</remarks>
        public void Dispose()
        {
        }

        /// <summary>
        /// レコードカウント取得プロパティ
        /// </summary>
        /// <remarks>該当テーブルのレコードカウント情報を取得する</remarks>
        protected long RecordCount
        {
            get
            {
                KentanFutanLibrary.Class.ClsCommonRecordset Rec = null;

                try
                {
                    // 総数取得用
                    Rec = this.Conn.SQLSelect("SELECT COUNT(*) FROM " + this.Table);
                    // COUNT(*) always yields exactly one row. A null result or zero rows is
                    // reported as an unknown count, and more than one row as a failed count.
                    if (Rec == null || Rec.RecordCount < 1)
                    {
                        throw new ExCommonSystem("レコード件数が不明。");
                    }
                    else if (Rec.RecordCount != 1)
                    {
                        throw new ExCommonSystem("レコード件数取得に失敗。");
                    }
                    // The first column is parsed through its string form, so "42" gives 42; a
                    // null, non-numeric or negative value is rejected.
                    object oCnt = Rec.Value(0);
                    long lCnt = -1;
                    if (SClsCommonUtil.IsNullValue(oCnt) ||
                        (long.TryParse(oCnt.ToString(), out lCnt) == false) ||
                        (lCnt < 0))
                    {
                        throw new ExCommonSystem("レコード件数結果が不正。");
                    }

                    return lCnt;
                }
                catch (Exception exc)
                {
                    // Every error, including the ExCommonSystem cases above, is rewrapped with the
                    // getter's origin and type name.
                    String Msg = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name
                        + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                    Msg += Regex.Match(exc.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                    Msg += "エラー種類：" + exc.GetType().Name + Environment.NewLine;
                    Msg += "--------------------------------------------------" + Environment.NewLine;
                    Msg += exc.Message;

                    throw new Exception(Msg, exc);
                }
                finally
                {
                    // Runs on success and on failure, so the recordset is closed even when a
                    // validation exception is thrown.
                    SClsCommonUtil.CloseRecordset(ref Rec);
                }
            }
        }
    }
}
