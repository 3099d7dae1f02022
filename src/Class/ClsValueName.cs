/*
 * Pairs a value string with a display name for combo box items. Both strings must be non-empty at
 * construction and cannot be changed afterwards. NumValue reads the same value as an int.
 */
using System;
using System.Reflection;
using System.Text.RegularExpressions;
using KentanFutanLibrary.Class.Error;
using KentanFutanLibrary.Class.Static;

namespace KentanFutan.Class {
    /// <summary>
    /// 値・名称コンボアイテムクラス
    /// </summary>
    internal sealed class ClsValueName {
        /// <summary>
        /// インスタンス化
        /// </summary>
        /// <param name="paramValue">値</param>
        /// <param name="paramName">名称</param>
        internal ClsValueName(string paramValue, string paramName) {
            try {
                // If either string is null or empty, ExCommonParameter is raised, and the catch
                // wraps it with location details.
                if (SClsCommonUtil.IsNullValue(paramValue)
                    || SClsCommonUtil.IsNullValue(paramName)) {
                    throw new ExCommonParameter();
                }
                Value = paramValue;
                Name = paramName;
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
        /// 値
        /// </summary>
        internal string Value { get; private set; }
        /// <summary>
        /// 名称
        /// </summary>
        internal string Name { get; private set; }
        /// <summary>
        /// Int32型
        /// </summary>
        internal int NumValue {
            // Parses Value again on every read and falls back to int.MinValue when Value is empty
            // or not a valid int. So "12" gives 12, while "1.5" or "abc" give int.MinValue. A
            // Value of exactly "-2147483648" cannot be told apart from a failed parse.
            get {
                int wNum = int.MinValue;
                try {
                    string wStrValue = Value;
                    if (SClsCommonUtil.IsNullValue(wStrValue)
                        || !int.TryParse(wStrValue, out wNum)) {
                        // TryParse sets its out argument to 0 when it fails, so the sentinel has
                        // to be assigned again here.
                        wNum = int.MinValue;
                    }
                    return wNum;
                } catch (Exception ex) {
                    string wErr = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + System.Environment.NewLine;
                    wErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + System.Environment.NewLine;
                    wErr += "エラー種類：" + ex.GetType().Name + System.Environment.NewLine;
                    wErr += "--------------------------------------------------" + System.Environment.NewLine;
                    wErr += ex.Message;
                    throw new Exception(wErr, ex);
                }
            }
        }
    }
}
