/*
 * Declares the logical name of a property used in a view, and may be repeated on one property. It
 * validates its arguments like the table attribute, but it also refuses AUTOINCREMENT. It keeps
 * only the name: the column type is checked and then not stored. Failures are rethrown wrapped
 * with the location, the exception type and the original message.
 */
using System;
using System.Reflection;
using System.Text.RegularExpressions;
using KentanFutan.EnumInternal;
using KentanFutanLibrary.Class.Error;
using KentanFutanLibrary.Class.Static;

namespace KentanFutan.Class.Attrib {
    /// <summary>
    /// ビュー内で使用するフィールド情報属性クラス。
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = false)]
    internal sealed class ATClsFieldView : Attribute {
        /// <summary>
        /// インスタンス化
        /// </summary>
        /// <param name="paramJPName">論理名</param>
        /// <param name="paramType">データ型</param>
        internal ATClsFieldView(string paramJPName, SQLiteColumnType paramType)
            : this() {
            try {
                // A null or empty name, the UNKNOWN type or any enum value below 1 raises
                // ExCommonParameter, which the catch below wraps.
                if (SClsCommonUtil.IsNullValue(paramJPName)
                    || paramType == SQLiteColumnType.UNKNOWN || (int)paramType < 1) {
                    throw new ExCommonParameter();
                }
                // AUTOINCREMENT is refused here along with BLOB and NULL, and the error message
                // names the refused member.
                SQLiteColumnType[] wCst = {
                    SQLiteColumnType.BLOB, SQLiteColumnType.NULL, SQLiteColumnType.AUTOINCREMENT
                };
                foreach (SQLiteColumnType wType in wCst) {
                    if (paramType.Equals(wType)) {
                        throw new ExCommonSystem("指定不可の型です。[{0}]", Enum.GetName(typeof(SQLiteColumnType), paramType));
                    }
                }
                // Only the name is assigned; paramType takes part in validation alone.
                JPName = paramJPName;
            } catch (Exception ex) {
                string wErr = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + System.Environment.NewLine;
                wErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + System.Environment.NewLine;
                wErr += "エラー種類：" + ex.GetType().Name + System.Environment.NewLine;
                wErr += "--------------------------------------------------" + System.Environment.NewLine;
                wErr += ex.Message;
                throw new Exception(wErr, ex);
            }
        }
        /// <summary>
        /// インスタンス化
        /// </summary>
        private ATClsFieldView() {
            // Only the name needs a default, because this attribute holds no other state.
            try {
                JPName = null;
            } catch (Exception ex) {
                string wErr = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + System.Environment.NewLine;
                wErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + System.Environment.NewLine;
                wErr += "エラー種類：" + ex.GetType().Name + System.Environment.NewLine;
                wErr += "--------------------------------------------------" + System.Environment.NewLine;
                wErr += ex.Message;
                throw new Exception(wErr, ex);
            }
        }
        /// <summary>
        /// 論理名
        /// </summary>
        public string JPName { get; private set; }
    }
}
