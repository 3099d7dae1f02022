/*
 * Keeps one shared accessor for the PassInfo table and updates the password columns of its only
 * row. The code treats the table as holding at most one row and enforces this in DoSelectOne. Each
 * update method follows the same steps. It reads the row through DoSelectOne and starts a
 * transaction when paramInsideTransaction is true. It then changes one column and writes the row
 * with the inherited DoUpdateOne. Its finally block commits on Success and rolls back otherwise.
 * Call GetInstance before any other member; DoDispose drops the instance, so the next GetInstance
 * builds a new one.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Linq;

using System.Data.SQLite;
using System.Linq.Expressions;
using KentanFutan.Class.Static;
using KentanFutan.Class.Table.Entity;
using KentanFutanLibrary.EnumCommon;
using KentanFutanLibrary.Class.Error;
using KentanFutanLibrary.Class.Static;
using KentanFutan.Class.Abstract;

namespace KentanFutan.Class.Table.Master {
	internal sealed class STClsMasterTablePassInfo : AClsMasterTable<ClsEntityTablePassInfo> {
		
		/// <summary>
		/// Created lazily by GetInstance and set back to null by DoDispose; because the constructor
		/// is private, this field is the only way to reach an instance.
		/// </summary>
		private static STClsMasterTablePassInfo		_clsInstance;
		
		
		private STClsMasterTablePassInfo() {
			
		}
		
		
		/// <summary>
		/// Returns the cached instance, creating it on the first call or on the first call after
		/// DoDispose has cleared it.
		/// </summary>
		internal static STClsMasterTablePassInfo GetInstance() {

			string	errInfo;

			try {

				if (_clsInstance == null) {
					_clsInstance = new STClsMasterTablePassInfo();
				}
				return _clsInstance;

			} catch (Exception ex) {
				// Wraps the failure in a new Exception and keeps the original as InnerException.
				// The message holds the class and method name, the stack-trace tail matched by the
				// pattern (empty text when nothing matches), the exception type and the original
				// message. Every method here wraps errors this way.
				errInfo	= "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
				errInfo	= errInfo + Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
				errInfo	= errInfo + "エラー種類：" + ex.GetType().Name + Environment.NewLine;
				errInfo	= errInfo + "--------------------------------------------------" + Environment.NewLine;
				errInfo	= errInfo + ex.Message;
				throw new Exception(errInfo, ex);
			}
		}
		
		
		/// <summary>
		/// Disposes the shared instance, if there is one, and clears the field, so a second call in
		/// a row does nothing.
		/// </summary>
		internal static void DoDispose() {

			string	errInfo;

			try {

				if (_clsInstance != null) {
					_clsInstance.Dispose();
					// Puts the disposed object back on the finalization queue before the field
					// releases it.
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
		/// Reads the table with no filter or order. Returns null when the table is empty and the
		/// row when there is exactly one. Throws ExCommonSystem for two or more rows, so callers
		/// never see more than one row.
		/// </summary>
		private ClsEntityTablePassInfo DoSelectOne() {

			List<ClsEntityTablePassInfo>	src;
			string							errInfo;

			try {

				src	= DoSelect();
				
				if ((src == null) || (src.Count < 1)) {
					return null;
				}
				if (src.Count != 1) {
					throw new ExCommonSystem("レコードが複数存在。");
				}
				
				return src[0];
				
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
		/// Writes paramPassword into MasPassword and returns the result of DoUpdateOne. It uses the
		/// stored row, or a fresh entity from NewInstanceEntity when the table is empty. With
		/// paramInsideTransaction false, the caller owns the transaction and this method neither
		/// commits nor rolls back.
		/// </summary>
		internal FuncResult DoUpdatePasswordMas(string paramPassword, bool paramInsideTransaction=true) {

			ClsEntityTablePassInfo		updPassInfo	= null;
			// Starts as Abnormal, so an exception thrown before DoUpdateOne returns sends the
			// finally block down the rollback branch.
			FuncResult					rc			= FuncResult.Abnormal;
			string						errInfo;

			try {

				updPassInfo	= DoSelectOne();
				if (updPassInfo == null) {
					updPassInfo	= SClsUtil.NewInstanceEntity<ClsEntityTablePassInfo>();
				}

				// The transaction begins after the read, so DoSelectOne runs outside it.
				if (paramInsideTransaction == true) {
					StartTransaction();
				}

				updPassInfo.MasPassword	= paramPassword;

				rc	= DoUpdateOne(updPassInfo);
				
				return rc;
				
			} catch (Exception ex) {
				rc		= FuncResult.Abnormal;
				errInfo	= "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
				errInfo	= errInfo + Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
				errInfo	= errInfo + "エラー種類：" + ex.GetType().Name + Environment.NewLine;
				errInfo	= errInfo + "--------------------------------------------------" + Environment.NewLine;
				errInfo	= errInfo + ex.Message;
				throw new Exception(errInfo, ex);
			} finally {
				// Runs both after a normal return and while a wrapped exception is being rethrown.
				// Only FuncResult.Success commits; the Abnormal set in the catch rolls back.
				if (paramInsideTransaction == true) {
					if (rc != FuncResult.Success) {
						Rollback();
					} else {
						Commit();
					}
				}
				// Disposes the entity whether it came from the table or was newly created.
				SClsUtil.DisposeEntity<ClsEntityTablePassInfo>(ref updPassInfo);
			}
		}
		
		
		/// <summary>
		/// Same flow as DoUpdatePasswordMas, but paramPassword goes into NowPassword.
		/// </summary>
		internal FuncResult DoUpdatePasswordNow(string paramPassword, bool paramInsideTransaction=true) {

			ClsEntityTablePassInfo		updPassInfo	= null;
			FuncResult					rc			= FuncResult.Abnormal;
			string						errInfo;

			try {

				updPassInfo	= DoSelectOne();
				if (updPassInfo == null) {
					updPassInfo	= SClsUtil.NewInstanceEntity<ClsEntityTablePassInfo>();
				}

				if (paramInsideTransaction == true) {
					StartTransaction();
				}

				updPassInfo.NowPassword	= paramPassword;

				rc	= DoUpdateOne(updPassInfo);
				
				return rc;
				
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
					if (rc != FuncResult.Success) {
						Rollback();
					} else {
						Commit();
					}
				}
				SClsUtil.DisposeEntity<ClsEntityTablePassInfo>(ref updPassInfo);
			}
		}
		
		
		/// <summary>
		/// Resets NowPassword to the stored IniPassword. Unlike the other two updates, this one
		/// needs an existing row and throws ExCommonSystem on an empty table, because there is no
		/// IniPassword to copy.
		/// </summary>
		internal FuncResult DoUpdatePasswordNow(bool paramInsideTransaction=true) {

			ClsEntityTablePassInfo		updPassInfo	= null;
			FuncResult					rc			= FuncResult.Abnormal;
			string						errInfo;

			try {

				updPassInfo	= DoSelectOne();
				if (updPassInfo == null) {
					throw new ExCommonSystem("データが存在しません。");
				}

				if (paramInsideTransaction == true) {
					StartTransaction();
				}

				// Only NowPassword changes; IniPassword and MasPassword are written back with
				// their loaded values.
				updPassInfo.NowPassword	= updPassInfo.IniPassword;
				
				rc	= DoUpdateOne(updPassInfo);
				
				return rc;
				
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
					if (rc != FuncResult.Success) {
						Rollback();
					} else {
						Commit();
					}
				}
				SClsUtil.DisposeEntity<ClsEntityTablePassInfo>(ref updPassInfo);
			}
		}
	}
}
