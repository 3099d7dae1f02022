/*
 * Runs queries, restore inserts and range deletes on the Renmeibo table through one shared
 * instance, which also holds the CodeMst, NenSeiMst and SysInfo accessors. Each query builds its
 * filter as text conditions of the form column = 'value' and passes every value through
 * EscapeSqlValue. It joins the conditions with AND and hands them, with an ORDER BY list, to the
 * inherited DoSelect. Write methods open their own transaction when paramInsideTransaction is true
 * and commit or roll back in finally; with false, the caller owns the transaction. _clsNen turns
 * stored SeikyuNengoCd and SeikyuYm pairs into the texts shown in the list box.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Linq;

using System.Data.SQLite;
using System.Linq.Expressions;
using System.Windows.Forms;
using KentanFutan.Class.Static;
using KentanFutan.Class.Table.Entity;
using KentanFutanLibrary.EnumCommon;
using KentanFutanLibrary.Class.Error;
using KentanFutanLibrary.Class.Static;
using KentanFutanLibrary.Class;
using KentanFutan.Class.Abstract;

namespace KentanFutan.Class.Table.Master {
	internal sealed class STClsMasterTableRenmeibo : AClsMasterTable<ClsEntityTableRenmeibo> {

		/// <summary>
		/// Created by GetInstance and cleared by DoDispose; the private constructor makes this
		/// field the only route to an instance.
		/// </summary>
		private static STClsMasterTableRenmeibo		_clsInstance;

		/// <summary>
		/// Fetched once in the constructor and kept for the life of this instance. _clsNen serves
		/// SetListBoxBackupRestore, and _clsSys supplies the SeikyuYM filter in JyokenSearch.
		/// </summary>
		private readonly STClsMasterTableCodeMst	_clsCode;
		private readonly STClsMasterTableNenSeiMst	_clsNen;
		private readonly STClsMasterTableSysInfo	_clsSys;

		
		private STClsMasterTableRenmeibo() {

			string	errInfo;

			try {

				// A failure in any of these GetInstance calls stops construction. It reaches the
				// caller wrapped twice: once in the catch below and again in GetInstance.
				this._clsCode	= STClsMasterTableCodeMst.GetInstance();
				this._clsNen	= STClsMasterTableNenSeiMst.GetInstance();
				this._clsSys	= STClsMasterTableSysInfo.GetInstance();

			} catch (Exception ex) {
				// Wraps the failure in a new Exception and keeps the original as InnerException.
				// The message holds the class and method name, the stack-trace tail matched by the
				// pattern (empty text when none), the exception type and the original message.
				// Every method here does the same.
				errInfo	= "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
				errInfo	= errInfo + Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
				errInfo	= errInfo + "エラー種類：" + ex.GetType().Name + Environment.NewLine;
				errInfo	= errInfo + "--------------------------------------------------" + Environment.NewLine;
				errInfo	= errInfo + ex.Message;
				throw new Exception(errInfo, ex);
			}
		}
		
		
		/// <summary>
		/// Returns the cached instance, creating it, together with its three accessors, on the
		/// first call or after DoDispose.
		/// </summary>
		internal static STClsMasterTableRenmeibo GetInstance() {

			string	errInfo;

			try {

				if (_clsInstance == null) {
					_clsInstance = new STClsMasterTableRenmeibo();
				}
				return _clsInstance;

			} catch (Exception ex) {
				errInfo	= "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
				errInfo	= errInfo + Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
				errInfo	= errInfo + "エラー種類：" + ex.GetType().Name + Environment.NewLine;
				errInfo	= errInfo + "--------------------------------------------------" + Environment.NewLine;
				errInfo	= errInfo + ex.Message;
				throw new Exception(errInfo, ex);
			}
		}
		
		
		/// <summary>
		/// Disposes, re-registers for finalization and clears the shared instance. The next
		/// GetInstance builds a new instance and fetches the accessors again.
		/// </summary>
		internal static void DoDispose() {

			string	errInfo;

			try {

				if (_clsInstance != null) {
					_clsInstance.Dispose();
					GC.ReRegisterForFinalize(_clsInstance);
					_clsInstance	= null;
				}

			} catch (Exception ex) {
				errInfo	= "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
				errInfo	= errInfo + Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
				errInfo	= errInfo + "エラー種類：" + ex.GetType().Name + Environment.NewLine;
				errInfo	= errInfo + "--------------------------------------------------" + Environment.NewLine;
				errInfo	= errInfo + ex.Message;
				throw new Exception(errInfo, ex);
			}
		}
		
		
		/// <summary>
		/// アイテムを表示順に並び替えしたリストに表示してリストにセットする。
		/// </summary>
		internal void SetListBoxBackupRestore(ref ListBox prmretListBox) {

			// Every row, ordered by SeikyuYm; the SetListBoxBackupRestore summary above describes
			// what the list box ends up showing.
			List<ClsEntityTableRenmeibo>		src;
			ClsCommonDataSourceConvert			dst			= null;
			string								dstNengoYm;
			string								dstWarekiYm;
			string								errInfo;

			try {
				
				if (prmretListBox == null) {
					throw new ExCommonParameter();
				}

				// No filter is passed, so every row is read. An empty table returns early and
				// leaves the list box as it was.
				src	= DoSelect(null, "SeikyuYm");
				if ((src == null) || (src.Count < 1)) {
					return;
				}

				// Anonymous types compare by value, so Distinct keeps one entry per SeikyuNengoCd
				// and SeikyuYm pair. For example, rows holding (A, X), (A, X) and (A, Y) give two
				// entries. Equal SeikyuYm values with different codes stay separate.
				var dstQuery	= (from x in
						  		(from a in src
						  		 select new {
								 	SeikyuNengoCd	= a.SeikyuNengoCd,
								 	SeikyuYm		= a.SeikyuYm
								 }).Distinct()
								  orderby x.SeikyuYm
								  select x
							  );
				// src is non-empty at this point, so at least one pair should survive Distinct;
				// this throw guards that expectation.
				if ((dstQuery == null) || (dstQuery.Count() < 1)) {
					throw new ExCommonSystem("DISTINCT失敗。");
				}

				dst	= new ClsCommonDataSourceConvert(null);
				
				foreach (var row in dstQuery) {
					// Each item pairs the GetSeirekiYM text with the GetWarekiYM text of the same
					// pair and is added in SeikyuYm order. The trailing false arguments are passed
					// as given.
					dstNengoYm		= this._clsNen.GetSeirekiYM(row.SeikyuNengoCd, row.SeikyuYm, false);
					dstWarekiYm		= this._clsNen.GetWarekiYM(row.SeikyuNengoCd, row.SeikyuYm);
					dst.Add(dstNengoYm, dstWarekiYm, false);
				}

				// The list box is passed by ref and filled from dst; dst is disposed in finally
				// whether or not this step succeeds.
				dst.SetListBox(ref prmretListBox, false);
				
			} catch (Exception ex) {
				errInfo	= "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
				errInfo	= errInfo + Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
				errInfo	= errInfo + "エラー種類：" + ex.GetType().Name + Environment.NewLine;
				errInfo	= errInfo + "--------------------------------------------------" + Environment.NewLine;
				errInfo	= errInfo + ex.Message;
				throw new Exception(errInfo, ex);
			} finally {
				if (dst != null) {
					dst.Dispose();
					GC.ReRegisterForFinalize(dst);
					dst	= null;
				}
			}
		}
		
		
		/// <summary>
		/// Returns rows that match every supplied filter, ordered by JyukyushashoNo and then
		/// JushinYmd. Empty arguments add no condition. paramDateYm is compared against the column
		/// named by paramSearchColumn. paramSysSeikyuYmOnly adds SeikyuYm equal to the SeikyuYM
		/// stored in SysInfo. For example, number A'B with SearchColumn C and DateYm D gives
		/// JyukyushashoNo = 'A''B' AND C = 'D'.
		/// </summary>
		internal List<ClsEntityTableRenmeibo> JyokenSearch(string paramJyukyushashoNo, string paramDateYm, string paramSearchColumn, bool paramSysSeikyuYmOnly=false) {

			List<string>			jyoken;
			ClsEntityTableSysInfo	sysInfo;
			string					searchSeikyuYm;
			string					strJyoken;
			string					strOrderby;
			string					errInfo;

			try {

				jyoken	= new List<string>();

				if (SClsCommonUtil.IsNullValue(paramJyukyushashoNo) == false) {
					jyoken.Add(string.Format("{0} = '{1}'", "JyukyushashoNo", EscapeSqlValue(paramJyukyushashoNo)));
				}
				
				if (SClsCommonUtil.IsNullValue(paramDateYm) == false) {
					// The column name goes into the text without escaping, so it must be non-empty
					// and must pass IsEntityColumn for ClsEntityTableRenmeibo; otherwise the
					// method throws.
					if ((SClsCommonUtil.IsNullValue(paramSearchColumn) == true) || (SClsUtil.IsEntityColumn<ClsEntityTableRenmeibo>(paramSearchColumn) == false)) {
						throw new ExCommonSystem("検索列名が不明、または存在しません。");
					}
					jyoken.Add(string.Format("{0} = '{1}'", paramSearchColumn, EscapeSqlValue(paramDateYm)));
				}

				// Reads the single SysInfo row and throws when that row or its SeikyuYM is
				// missing, rather than searching without the filter.
				if (paramSysSeikyuYmOnly == true) {
					sysInfo	= this._clsSys.DoSelectOne();
					if (sysInfo == null) {
						throw new ExCommonSystem("請求年月が未登録。");
					}
					searchSeikyuYm	= sysInfo.SeikyuYM;
					if (SClsCommonUtil.IsNullValue(searchSeikyuYm) == true) {
						throw new ExCommonSystem("請求年月が不明。");
					}
					jyoken.Add(string.Format("{0} = '{1}'", "SeikyuYm", EscapeSqlValue(searchSeikyuYm)));
				}

				// With no conditions, null is passed and DoSelect receives no filter, the same
				// form SetListBoxBackupRestore uses to read all rows.
				strJyoken	= ((jyoken == null) || (jyoken.Count < 1)) ? null : string.Join(" AND ", jyoken.ToArray());
				strOrderby	= string.Join(", ", new string[]{"JyukyushashoNo", "JushinYmd"});

				return DoSelect(strJyoken, strOrderby);
				
			} catch (Exception ex) {
				errInfo	= "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
				errInfo	= errInfo + Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
				errInfo	= errInfo + "エラー種類：" + ex.GetType().Name + Environment.NewLine;
				errInfo	= errInfo + "--------------------------------------------------" + Environment.NewLine;
				errInfo	= errInfo + ex.Message;
				throw new Exception(errInfo, ex);
			}
		}
		
		
		/// <summary>
		/// Returns the row for this JyukyushashoNo with the latest JushinYmd, or null when there is
		/// none; an empty argument throws ExCommonParameter.
		/// </summary>
		internal ClsEntityTableRenmeibo JyokenSearch(string paramJyukyushashoNo) {
			
			string							strJyoken;
			List<ClsEntityTableRenmeibo>	src;
			string							errInfo;

			try {
				
				if (SClsCommonUtil.IsNullValue(paramJyukyushashoNo) == true) {
					throw new ExCommonParameter();
				}
				
				strJyoken	= string.Format("{0} = '{1}'", "JyukyushashoNo", EscapeSqlValue(paramJyukyushashoNo));

				// Sorts by JushinYmd descending and passes 1 as the third argument. More than one
				// returned row is still treated as an error below.
				src	= DoSelect(strJyoken, "JushinYmd" + " " + "DESC", 1);
				if ((src == null) || (src.Count < 1)) {
					return null;
				}
				if (src.Count != 1) {
					throw new ExCommonSystem("複数レコードを抽出。[{0}]", strJyoken);
				}

				// The caller receives the object that Clone returns, not the list element itself.
				return (ClsEntityTableRenmeibo)src[0].Clone();
				
			} catch (Exception ex) {
				errInfo	= "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
				errInfo	= errInfo + Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
				errInfo	= errInfo + "エラー種類：" + ex.GetType().Name + Environment.NewLine;
				errInfo	= errInfo + "--------------------------------------------------" + Environment.NewLine;
				errInfo	= errInfo + ex.Message;
				throw new Exception(errInfo, ex);
			}
		}
		
				
		/// <summary>
		/// Returns rows whose SeikyuYm lies between the two bounds inclusive, ordered by SeikyuYm
		/// and then JyukyushashoNo. It returns null, never an empty list, when nothing matches.
		/// </summary>
		internal List<ClsEntityTableRenmeibo> BackupDataSearch(string paramStartYm, string paramEndYm) {

			string							jyoken;
			string							orderBy;
			List<ClsEntityTableRenmeibo>	src;
			string							errInfo;

			try {

				// An empty bound becomes a six-character sentinel, leaving that side open. For
				// example, start empty and end E gives SeikyuYm >= '000000' AND SeikyuYm <= 'E'.
				// The comparison is textual, so it orders correctly only for values of the same
				// length made of digits.
				paramStartYm	= SClsCommonUtil.IsNullValue(paramStartYm) ? "000000" : paramStartYm;
				paramEndYm		= SClsCommonUtil.IsNullValue(paramEndYm) ? "999999" : paramEndYm;
				
				jyoken	= string.Format("{0} >= '{1}' AND {0} <= '{2}'", "SeikyuYm", EscapeSqlValue(paramStartYm), EscapeSqlValue(paramEndYm));
				orderBy	= string.Join(", ", new string[]{"SeikyuYm", "JyukyushashoNo"});
				
				src	= DoSelect(jyoken, orderBy);

				return ((src == null) || (src.Count < 1)) ? null : src;
				
			} catch (Exception ex) {
				errInfo	= "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
				errInfo	= errInfo + Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
				errInfo	= errInfo + "エラー種類：" + ex.GetType().Name + Environment.NewLine;
				errInfo	= errInfo + "--------------------------------------------------" + Environment.NewLine;
				errInfo	= errInfo + ex.Message;
				throw new Exception(errInfo, ex);
			}
		}
		
		
		/// <summary>
		/// Sums MadoFtnGk over the rows that match all the given keys and returns 0 when none
		/// match. The JyukyushashoNo, HokenshaNo and ShinryoYM arguments are required;
		/// HiHokenshashoKigo and HiHokenshashoNo narrow the match only when non-empty.
		/// </summary>
		internal decimal JyokenSearchMadoFtngk(string paramJyukyushashoNo, string paramHokenshaNo,
											    string paramHiHokenshashoKigo, string paramHiHokenshashoNo,
											    int paramNyugaiKb, string paramShinryoYM) {

		    List<string>					jyoken;
			List<ClsEntityTableRenmeibo>	src;
			decimal							sumMadoFtnGk;
			string							errInfo;

			try {
				
				if ((SClsCommonUtil.IsNullValue(paramJyukyushashoNo) == true) || (SClsCommonUtil.IsNullValue(paramHokenshaNo) == true) || (SClsCommonUtil.IsNullValue(paramShinryoYM) == true)) {
					throw new ExCommonParameter();
				}
				
				jyoken	= new List<string>();
				jyoken.Add(string.Format("{0} = '{1}'", "JyukyushashoNo", EscapeSqlValue(paramJyukyushashoNo)));
				jyoken.Add(string.Format("{0} = '{1}'", "HokenshaNo", EscapeSqlValue(paramHokenshaNo)));
				// The integer is formatted with the 0 format, so 1 becomes '1'; it is not escaped
				// because it can hold only digits and a minus sign.
				jyoken.Add(string.Format("{0} = '{1}'", "NyugaiKbCd", paramNyugaiKb.ToString("0")));
				jyoken.Add(string.Format("{0} = '{1}'", "ShinryoYm", EscapeSqlValue(paramShinryoYM)));

				if (SClsCommonUtil.IsNullValue(paramHiHokenshashoKigo) == false) {
					jyoken.Add(string.Format("{0} = '{1}'", "HiHokenshashoKigo", EscapeSqlValue(paramHiHokenshashoKigo)));	
				}
				
				if (SClsCommonUtil.IsNullValue(paramHiHokenshashoNo) == false) {
					jyoken.Add(string.Format("{0} = '{1}'", "HiHokenshashoNo", EscapeSqlValue(paramHiHokenshashoNo)));	
				}

				// No order is passed, since only the total is used.
				src	= DoSelect(string.Join(" AND ", jyoken.ToArray()), null);
				if ((src == null) || (src.Count < 1)) {
					return 0;
				}
				
				sumMadoFtnGk	= 0;
				// For example, matched rows with 1000 and 250 give 1250.
				foreach (ClsEntityTableRenmeibo row in src) {
					sumMadoFtnGk	+= row.MadoFtnGk;
				}
				
				return sumMadoFtnGk;
				
			} catch (Exception ex) {
				errInfo	= "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
				errInfo	= errInfo + Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
				errInfo	= errInfo + "エラー種類：" + ex.GetType().Name + Environment.NewLine;
				errInfo	= errInfo + "--------------------------------------------------" + Environment.NewLine;
				errInfo	= errInfo + ex.Message;
				throw new Exception(errInfo, ex);
			}
		}
		
		
		/// <summary>
		/// Inserts every entity in paramData through one DoInsert call and throws ExCommonParameter
		/// for a null or empty list. The result is not returned. Within its own transaction, only
		/// Success commits; any other result rolls back all of the inserts together.
		/// </summary>
		internal void InsertFukugen(List<ClsEntityTableRenmeibo> paramData, bool paramInsideTransaction=true) {
			
			FuncResult						rc	= FuncResult.Abnormal;
			string							errInfo;

			try {

				if ((paramData == null) || (paramData.Count < 1)) {
					throw new ExCommonParameter();
				}
				
				if (paramInsideTransaction == true) {
					StartTransaction();
				}
				
				// Stays Abnormal if DoInsert throws, which makes finally roll back.
				rc	= DoInsert(paramData.ToArray());
				
			} catch (Exception ex) {
				rc		= FuncResult.Abnormal;
				errInfo	= "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
				errInfo	= errInfo + Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
				errInfo	= errInfo + "エラー種類：" + ex.GetType().Name + Environment.NewLine;
				errInfo	= errInfo + "--------------------------------------------------" + Environment.NewLine;
				errInfo	= errInfo + ex.Message;
				throw new Exception(errInfo, ex);
			} finally {
				if (paramInsideTransaction == true) {
					if (rc == FuncResult.Success) {
						Commit();
					} else {
						Rollback();
					}
				}
			}
		}
		
		
		/// <summary>
		/// レセデータの削除
		/// </summary>
		internal int Delete(string paramStartYm, string paramEndYm, bool paramInsideTransaction=true) {
			
			// Becomes 0 for the empty-bound case or the DoDelete result otherwise; the catch sets
			// it to -1, so finally rolls back on any failure.
			int				rops	= -1;
			string			jyoken;
			string			errInfo;

			try {
				
				// When either bound is empty, nothing is deleted, DoDelete is not called and 0 is
				// returned.
				if (SClsCommonUtil.IsNullValue(paramStartYm) == true || SClsCommonUtil.IsNullValue(paramEndYm) == true) {
					rops	= 0;
				} else {
				
					// Both bounds are inclusive. For example, bounds S and E give SeikyuYm >= 'S'
					// AND SeikyuYm <= 'E'.
					jyoken	= string.Format("{0} >= '{1}' AND {0} <= '{2}'", "SeikyuYm", EscapeSqlValue(paramStartYm), EscapeSqlValue(paramEndYm));
					
					if (paramInsideTransaction == true) {
						StartTransaction();
					}
					
					rops	= DoDelete(jyoken);		
					// A negative DoDelete result is raised as ExCommonSystem with the filter text;
					// the catch then wraps it.
					if (rops < 0) {
						throw new ExCommonSystem("削除に失敗。[{0}]", jyoken);
					}
				}
				
				return rops;				

			} catch (Exception ex) {
				rops	= -1;
				errInfo	= "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
				errInfo	= errInfo + Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
				errInfo	= errInfo + "エラー種類：" + ex.GetType().Name + Environment.NewLine;
				errInfo	= errInfo + "--------------------------------------------------" + Environment.NewLine;
				errInfo	= errInfo + ex.Message;
				throw new Exception(errInfo, ex);
			} finally {
				if (paramInsideTransaction == true) {
					if (rops < 0) {
						Rollback();
					} else {
						Commit();
					}
				}
			}
		}
		
		
		/// <summary>
		/// SQL文字列リテラル用に単一引用符をエスケープする。
		/// </summary>
		private static string EscapeSqlValue(string paramValue) {

			// Each single quote is doubled, so A'B becomes A''B and stays inside the quoted
			// literal; null is returned unchanged.
			return (paramValue == null) ? null : paramValue.Replace("'", "''");
		}
	}
}
