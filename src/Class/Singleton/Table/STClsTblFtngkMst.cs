//----------------------------------------------------------------------
//機能：インスタンスを１つのみ生成する。
//----------------------------------------------------------------------
using System;
using System.Data;
using System.Reflection;
using System.Text.RegularExpressions;
using KentanFutanLibrary.Class;
using KentanFutan.Class.Abstract;
using KentanFutan.Class.Singleton.Sql;

namespace KentanFutan.Class.Singleton.Table {
	/// <summary>
	/// TblFtngkMstテーブル操作クラス。
	/// </summary>
	internal sealed class STClsTblFtngkMst : AClsTable {
		/// <summary>
		/// インスタンス変数。
		/// </summary>
		private static STClsTblFtngkMst _clsInstance;

		/// <summary>
		/// テーブルレコードセット。
		/// </summary>
		private static ClsCommonRecordset _ftngkRs;


		/// <summary>
		/// コンストラクタの初期設定。
		/// </summary>
		private STClsTblFtngkMst() : base(STClsTblFtngkMstEntity.TBL_NAME) {
			// The full-table select runs only while the static recordset is null, and DoDispose
			// clears only the instance, so a later construction reuses any recordset already held
			// instead of querying again.
			try {
				if(_ftngkRs == null) {
					//レコードセットを取得
					_ftngkRs = Conn.SQLSelect(STClsTblFtngkMstSql.SELECT_ALL);
				}
			} catch(Exception e) {
				// Builds a message from the failing class and method, the trailing "行" line-number
				// text of the stack trace (empty when the pattern does not match), the exception
				// type, a separator and the original message, then rethrows with the original
				// exception kept as the inner exception.
				string whereFault = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + System.Environment.NewLine;
				whereFault += Regex.Match(e.StackTrace.Trim(), "行 +\\d{1,}$").Value + System.Environment.NewLine;
				whereFault += "エラー種類：" + e.GetType().Name + System.Environment.NewLine;
				whereFault += "--------------------------------------------------" + System.Environment.NewLine;
				whereFault += e.Message;
				throw new Exception(whereFault, e);
			}
		}


		/// <summary>
		/// インスタンス生成。
		/// </summary>
		/// <returns>新規インスタンス。</returns>
		internal static STClsTblFtngkMst GetInstance() {
			try {
				// Builds the instance on the first call and returns that same object on every
				// later call until DoDispose sets the field back to null.
				if(_clsInstance == null) {
					//インスタンス生成
					_clsInstance = new STClsTblFtngkMst();
				}
				return _clsInstance;
			} catch(Exception e) {
				string whereFault = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + System.Environment.NewLine;
				whereFault += Regex.Match(e.StackTrace.Trim(), "行 +\\d{1,}$").Value + System.Environment.NewLine;
				whereFault += "エラー種類：" + e.GetType().Name + System.Environment.NewLine;
				whereFault += "--------------------------------------------------" + System.Environment.NewLine;
				whereFault += e.Message;
				throw new Exception(whereFault, e);
			}
		}


		/// <summary>
		/// リソース解放。
		/// </summary>
		internal static void DoDispose() {
			try {
				// Dispose runs first, then GC.ReRegisterForFinalize puts the instance back on the
				// finalization queue, and only then is the field cleared, so the next GetInstance
				// or GetDataTable call constructs a fresh instance.
				if(_clsInstance != null) {
					// RAIIリソース解放
					_clsInstance.Dispose();
					// ファイナライズ再登録
					GC.ReRegisterForFinalize(_clsInstance);
					// インスタンス解放
					_clsInstance = null;
				}
			} catch(Exception e) {
				string whereFault = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + System.Environment.NewLine;
				whereFault += Regex.Match(e.StackTrace.Trim(), "行 +\\d{1,}$").Value + System.Environment.NewLine;
				whereFault += "エラー種類：" + e.GetType().Name + System.Environment.NewLine;
				whereFault += "--------------------------------------------------" + System.Environment.NewLine;
				whereFault += e.Message;
				throw new Exception(whereFault, e);
			}
		}


		/// <summary>
		/// テーブルレコードセットを取得。
		/// </summary>
		/// <returns>テーブルレコードセット。</returns>
		internal static DataTable GetDataTable() {
			// 事前チェック
			CheckInstance();

			// CheckInstance guarantees the constructor has run, so the static recordset is loaded,
			// and the returned table is that shared cached object rather than a copy made per
			// call.
			return _ftngkRs.Table;
		}

		/// <summary>
		///条件指定により該当レコードをSELECTし、選択したデータテーブルを返す
		/// </summary>
		/// <param name="skcsCd">計算種別コード</param>
		/// <param name="jigyoCd">事業コード</param>
		/// <param name="nyugaiKb">入外区分</param>
		/// <param name="shinryoYm">診療年月</param>
		/// <param name="Gaku">額</param>
		/// <returns>選択したデータテーブル</returns>
		internal DataTable JyokenSearch(string skcsCd, string jigyoCd, int nyugaiKb, string shinryoYm, int Gaku) {
			ClsCommonRecordset ftngkRs = null;

			// A null or empty billing month skips the query entirely and the method returns null.
			if(string.IsNullOrEmpty(shinryoYm) == false) {
				// Each string argument has its single quotes doubled before being placed into the
				// SQL literal, so "a'b" becomes "a''b"; the two integers are formatted in directly
				// without escaping.
				string sql = string.Format(STClsTblFtngkMstSql.SELECT_JYOKEN, EscapeSql(skcsCd), EscapeSql(jigyoCd), nyugaiKb, EscapeSql(shinryoYm), Gaku);

				try {
					Console.WriteLine("実行SQL：" + sql);

					ftngkRs = Conn.SQLSelect(sql);
					return ftngkRs.Table;
				} catch(Exception e) {
					string whereFault = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + System.Environment.NewLine;
					whereFault += Regex.Match(e.StackTrace.Trim(), "行 +\\d{1,}$").Value + System.Environment.NewLine;
					whereFault += "エラー種類：" + e.GetType().Name + System.Environment.NewLine;
					whereFault += "--------------------------------------------------" + System.Environment.NewLine;
					whereFault += e.Message;
					throw new Exception(whereFault, e);
				} finally {
					// The recordset created for this call is disposed whether the select succeeded
					// or threw, and stays null if SQLSelect itself failed.
					if(ftngkRs != null) {
						ftngkRs.Dispose();
					}
				}
			}
			return null;
		}


		/// <summary>
		/// SQL文字列リテラル用に引用符をエスケープ。
		/// </summary>
		/// <param name="value">値</param>
		/// <returns>エスケープ後の値</returns>
		private static string EscapeSql(string value) {
			// Null is returned unchanged rather than converted to an empty string.
			return value == null ? null : value.Replace("'", "''");
		}


		/// <summary>
		/// インスタンス確認。
		/// </summary>
		private static void CheckInstance() {
			// Creates the instance the same way GetInstance does, but an exception from the
			// constructor reaches the caller without the extra location message.
			if(_clsInstance == null) {
				_clsInstance = new STClsTblFtngkMst();
			}
		}
	}
}
