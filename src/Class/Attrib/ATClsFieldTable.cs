/*
 * Declares SQLite column metadata for a table on a property, and may appear several times on one
 * property. The public constructor first runs the private one, which resets every setting to a
 * blank default: no name, zero lengths, no constraints and the UNKNOWN type. It then checks and
 * stores the logical name and the column type. Length, scale and the constraint flags keep those
 * defaults unless set as named arguments where the attribute is applied. Any failure is rethrown
 * as a plain Exception carrying the location, the exception type and the original message.
 */
using System;
using System.Reflection;
using System.Text.RegularExpressions;
using KentanFutan.EnumInternal;
using KentanFutanLibrary.Class.Error;
using KentanFutanLibrary.Class.Static;

namespace KentanFutan.Class.Attrib {
    /// <summary>
    /// テーブル内で使用するフィールド情報属性クラス。
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = false)]
    internal sealed class ATClsFieldTable : Attribute {
        /// <summary>
        /// インスタンス化
        /// </summary>
        /// <param name="paramJPName">論理名</param>
        /// <param name="paramType">データ型</param>
        internal ATClsFieldTable(string paramJPName, SQLiteColumnType paramType)
            : this() {
            try {
                // A null or empty logical name, the UNKNOWN type, or any enum value below 1 is
                // refused before anything is stored, so a constructed attribute always has a name
                // and a concrete type.
                if (SClsCommonUtil.IsNullValue(paramJPName)
                    || paramType == SQLiteColumnType.UNKNOWN || (int)paramType < 1) {
                    throw new ExCommonParameter();
                }
                // BLOB and NULL are members of the enum but are refused for a table column; a
                // match throws with the member's enum name in the message.
                SQLiteColumnType[] wCst = {
                    SQLiteColumnType.BLOB, SQLiteColumnType.NULL
                };
                foreach (SQLiteColumnType wType in wCst) {
                    if (paramType.Equals(wType)) {
                        throw new ExCommonSystem("指定不可の型です。[{0}]", Enum.GetName(typeof(SQLiteColumnType), paramType));
                    }
                }
                JPName = paramJPName;
                ColumnType = paramType;
            } catch (Exception ex) {
                // The rethrown message lists the declaring class and method, the position fragment
                // matched at the end of the stack trace, the exception type, a separator line and
                // the original message; the original exception is kept as the inner exception.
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
        private ATClsFieldTable() {
            // Defaults applied before the public constructor's checks; ColumnType starts as
            // UNKNOWN and is replaced only after validation passes.
            try {
                JPName = null;
                Length = 0;
                LengthScale = 0;
                NotNull = false;
                ColumnType = SQLiteColumnType.UNKNOWN;
                Primary = false;
                Unique = false;
                Index = false;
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
        /// <summary>
        /// 長さ
        /// </summary>
        public int Length { get; set; }
        /// <summary>
        /// 長さ（小数部）
        /// </summary>
        public int LengthScale { get; set; }
        /// <summary>
        /// Not null制約
        /// </summary>
        public bool NotNull { get; set; }
        /// <summary>
        /// データ型
        /// </summary>
        public SQLiteColumnType ColumnType { get; set; }
        /// <summary>
        /// primary key制約
        /// </summary>
        public bool Primary { get; set; }
        /// <summary>
        /// unique制約
        /// </summary>
        public bool Unique { get; set; }
        /// <summary>
        /// index
        /// </summary>
        public bool Index { get; set; }
    }
}
