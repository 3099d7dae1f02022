/*
 * Provides the single shared accessor for the SkcsMst table. All querying comes from the inherited
 * AClsMasterTable members; this class only creates and releases its one instance.
 */
using System;
using System.Text.RegularExpressions;

using KentanFutan.Class.Static;
using KentanFutan.Class.Table.Entity;
using KentanFutan.Class.Abstract;
using KentanFutanLibrary.Class.Error;
using KentanFutanLibrary.Class.Static;
using System.Data.SQLite;
using System.Linq.Expressions;
using System.Windows.Forms;
using KentanFutanLibrary.EnumCommon;

namespace KentanFutan.Class.Table.Master {
	internal sealed class STClsMasterTableSkcsMst : AClsMasterTable<ClsEntityTableSkcsMst> {
		
		/// <summary>
		/// Holds the instance from its creation in GetInstance until DoDispose clears it.
		/// </summary>
		private static STClsMasterTableSkcsMst		_clsInstance;
		
		
		private STClsMasterTableSkcsMst() {

		}
		
		
		/// <summary>
		/// Creates the instance on the first call or after DoDispose, then returns that same object
		/// on every later call.
		/// </summary>
		internal static STClsMasterTableSkcsMst GetInstance() {

			string	errInfo;
			
			try {
				
				if (_clsInstance == null) {
					_clsInstance = new STClsMasterTableSkcsMst();
				}
				return _clsInstance;

			} catch (Exception ex) {
				// Rethrows as a new Exception and keeps the original as InnerException. The
				// message carries the class and method name, the matched stack-trace tail, the
				// exception type and the message.
				errInfo	= "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
				errInfo	= errInfo + Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
				errInfo	= errInfo + "エラー種類：" + ex.GetType().Name + Environment.NewLine;
				errInfo	= errInfo + "--------------------------------------------------" + Environment.NewLine;
				errInfo	= errInfo + ex.Message;
				throw new Exception(errInfo, ex);
			}
			
		}
		
		
		/// <summary>
		/// Disposes the instance, re-registers it for finalization and clears the field; it does
		/// nothing when there is no instance.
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
		
		
	}
}
