/*
 * Provides the reflection-driven base for view entity classes. A subclass declares a VIEW_NAME
 * field, fields whose names start with COL_ that hold column names, and readable, writable
 * properties marked with ATClsFieldTable that hold the column values. The constructor cross-checks
 * these three pieces against each other and against the SQLite reserved-word list, and it gathers
 * every problem before throwing one combined error. After construction, GetValue, SetValue and
 * Clear read and write the properties by column name, each gated by IsColumn, which in turn relies
 * on GetColumnAttrib. Each member except Dispose rethrows failures wrapped in a new Exception
 * carrying location details, so an error raised in nested calls gains one header per layer.
 */
using KentanFutanLibrary.Class.Error;
using KentanFutanLibrary.Class.Static;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using KentanFutan.Class.Attrib;
using KentanFutan.Class.Static;
using KentanFutan.Interface;

namespace KentanFutan.Class.Abstract
{
    /// <summary>
    /// Implements IClsEntity. Dispose releases nothing, and Clone makes a shallow MemberwiseClone,
    /// so a clone shares any reference-typed column values with its source.
    /// </summary>
    internal abstract class AClsEntityView : IClsEntity
    {
        /// <summary>
        /// The checks run in the base constructor but see the concrete subclass through GetType().
        /// C# runs derived-class field initializers before this body, so COL_ and VIEW_NAME values
        /// set by initializers are already visible here.
        /// </summary>
        protected AClsEntityView()
        {
            try
            {
                #region entity error check

                #region init

                // Records whether at least one COL_ field passed its checks; the same variable is
                // reused below as a per-property match flag.
                var flColumn = false;
                // Problems are collected here so that one exception reports every defect at once
                // instead of stopping at the first.
                var listError = new List<string>();

                #endregion

                #region check ViewName

                // If the class has no VIEW_NAME field, the getter throws; that lands in this
                // constructor's catch and skips all remaining checks. A field that exists but
                // whose value IsNullValue rejects is recorded as an error instead.
                var viewName = ViewName;

                // nullチェック
                if (SClsCommonUtil.IsNullValue(viewName))
                {
                    listError.Add(string.Format("・ビュー名フィールドが実装されてないか値が未設定です。[フィールド:{0}]", GetType().Name));
                }
                else
                {
                    // SQLite予約語チェック
                    foreach (var v in SClsInfo.ICST_SQLITE_RESERVED_WORD)
                    {
                        // The view name is upper-cased before the exact comparison, so a
                        // lower-case name matches only if the reserved list holds the upper-case
                        // form.
                        if (viewName.ToUpper().Equals(v) == false) continue;

                        listError.Add(string.Format(string.Format("・ビュー名はSQLiteの予約語です。[{0}]", viewName)));
                        // One hit is enough; the loop stops after recording it.
                        break;
                    }
                }

                #endregion

                #region check Field:COL

                // Fields are read with the shared binding flags from SClsCommonInfo, so only
                // fields those flags expose take part in the COL_ checks.
                var arrFieldInfo = GetType().GetFields(SClsCommonInfo.GCST_BINDING_FLAGS_FIELD);

                if ((arrFieldInfo == null) || (arrFieldInfo.Length < 1))
                {
                    listError.Add("・列名フィールドが実装されていません。");
                }

                // Each COL_ field must hold a non-null value naming a property that IsColumn
                // accepts; fields without the prefix are ignored.
                if (arrFieldInfo != null && arrFieldInfo.Length > 0)
                {
                    foreach (var fi in arrFieldInfo)
                    {
                        if (fi.Name.StartsWith("COL_") == false) continue;

                        // Errorチェック
                        var o = fi.GetValue(this);
                        if (SClsCommonUtil.IsNullValue(o))
                        {
                            listError.Add(string.Format("・列名が未指定です。[フィールド:{0}]", fi.Name));
                            continue;
                        }

                        // IsColumn treats the value as a property name. A COL_ field whose value
                        // names no readable, writable, attributed property is reported here.
                        if (IsColumn(o.ToString()) == false)
                        {
                            listError.Add(string.Format(string.Format("・列名フィールドと列プロパティが不一致か、正しくありません。[{0}]", o)));
                            continue;
                        }

                        flColumn = true;
                    }

                    // Also reached when COL_ fields exist but all of them failed, so this message
                    // can appear together with the per-field messages above.
                    if (flColumn == false)
                    {
                        listError.Add("・列名フィールドが実装されていません。");
                    }
                }

                #endregion

                #region check Property:COL

                // The second direction of the cross-check: every property column must be named by
                // some COL_ field.
                var arrColumn = GetColumnsAll();

                if ((arrColumn == null) || (arrColumn.Length < 1))
                {
                    listError.Add("・列プロパティが実装されていません。");
                }

                if (arrColumn != null && arrColumn.Length > 0)
                {
                    foreach (var sCol in arrColumn)
                    {
                        // Reset for each property. It is set only when a COL_ field's value equals
                        // the property name ignoring case; e.g. a field holding 'code' matches a
                        // property Code.
                        flColumn = false;

                        foreach (var fi in arrFieldInfo)
                        {
                            if (fi.Name.StartsWith("COL_") == false) continue;

                            var o = fi.GetValue(this);
                            if (SClsCommonUtil.IsNullValue(o)) continue;

                            if (o.ToString().ToUpper().Equals(sCol.ToUpper()) == false) continue;

                            flColumn = true;
                            break;
                        }

                        // An unmatched property is reported and skips its reserved-word check.
                        if (flColumn == false)
                        {
                            listError.Add(string.Format(string.Format("・列プロパティに対応した列名フィールドが存在しません。[{0}]", sCol)));
                            continue;
                        }

                        // SQLite予約語チェック
                        foreach (var v in SClsInfo.ICST_SQLITE_RESERVED_WORD)
                        {
                            // Unlike the view-name check, there is no break here, so every
                            // matching entry in the list adds a message.
                            if (sCol.ToUpper().Equals(v) == false) continue;

                            listError.Add(string.Format(string.Format("・列はSQLiteの予約語です。[{0}]", sCol)));
                        }
                    }
                }

                #endregion

                // エラーがあれば、例外
                if (listError != null && listError.Count > 0)
                {
                    // Joined with newlines: a header naming the concrete class, followed by one
                    // line per collected problem.
                    throw new ExCommonSystem(SClsCommonUtil.StringsNewLineJoin(
                                                  string.Format("●クラス実装エラー[{0}]●", GetType().Name),
                                                  SClsCommonUtil.StringsNewLineJoin(listError.ToArray())
                                                              )
                       );
                }

                #endregion
            }
            catch(Exception err)
            {
                // The shared wrap pattern builds the message from the declaring type and method
                // name, the trailing '行 N' fragment the regex finds at the end of the stack trace
                // (empty when absent), the exception type name, a separator line and the original
                // message. The original exception is kept as InnerException.
                var sErr = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                sErr += Regex.Match(err.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                sErr += "エラー種類：" + err.GetType().Name + Environment.NewLine;
                sErr += "--------------------------------------------------" + Environment.NewLine;
                sErr += err.Message;
                throw new Exception(sErr, err);
            }
        }

        /// <summary>
        /// Nothing to release; present to satisfy IDisposable through IClsEntity.
        /// </summary>
        public void Dispose()
        {
            // no process.
        }

        public object Clone()
        {
            try
            {
                // This is a shallow copy: reference-typed values are shared between the original
                // and the clone, and the constructor checks are not run again because
                // MemberwiseClone calls no constructor.
                return this.MemberwiseClone();
            }
            catch (Exception err)
            {
                var sErr = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                sErr += Regex.Match(err.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                sErr += "エラー種類：" + err.GetType().Name + Environment.NewLine;
                sErr += "--------------------------------------------------" + Environment.NewLine;
                sErr += err.Message;
                throw new Exception(sErr, err);
            }
        }

        /// <summary>
        /// ViewName
        /// </summary>
        protected internal string ViewName
        {
            get
            {
                try
                {
                    // Read by reflection so that each subclass supplies its own VIEW_NAME. A
                    // missing field is an error, while a field whose value is null yields null.
                    var fi = GetType().GetField("VIEW_NAME", SClsCommonInfo.GCST_BINDING_FLAGS_FIELD);
                    if (fi == null)
                    {
                        throw new ExCommonSystem("ビュー名フィールドが見つかりません。");
                    }

                    var v = fi.GetValue(this);
                    return SClsCommonUtil.IsNullValue(v) ? null : v.ToString();
                }
                catch (Exception err)
                {
                    var sErr = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                    sErr += Regex.Match(err.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                    sErr += "エラー種類：" + err.GetType().Name + Environment.NewLine;
                    sErr += "--------------------------------------------------" + Environment.NewLine;
                    sErr += err.Message;
                    throw new Exception(sErr, err);
                }
            }
        }

        /// <summary>
        /// 列の型取得
        /// </summary>
        /// <param name="paramColumn">対象列</param>
        /// <returns>列の型</returns>
        /// <exception cref="ExCommonParameter">引数エラー</exception>
        protected internal Type GetColumnType(string paramColumn)
        {
            try
            {
                #region param

                // null check
                if (SClsCommonUtil.IsNullValue(paramColumn))
                {
                    throw new ExCommonParameter(null);
                }

                // 列名として有効か確認
                if (IsColumn(paramColumn) == false)
                {
                    // A name that IsColumn rejects yields null rather than an error. For example,
                    // an existing property without ATClsFieldTable gives null, so callers must
                    // check the result.
                    return null;
                }

                #endregion

                // IsColumn has already confirmed the property exists, so this lookup finds it. The
                // declared type is returned as is, so a nullable property reports Nullable<T>
                // rather than its underlying type.
                return GetType().GetProperty(paramColumn, SClsCommonInfo.GCST_BINDING_FLAGS_PROPERTY).PropertyType;
            }
            catch (Exception err)
            {
                var sErr = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                sErr += Regex.Match(err.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                sErr += "エラー種類：" + err.GetType().Name + Environment.NewLine;
                sErr += "--------------------------------------------------" + Environment.NewLine;
                sErr += err.Message;
                throw new Exception(sErr, err);
            }
        }

        /// <summary>
        /// 列一覧すべてを取得
        /// </summary>
        /// <returns>列一覧</returns>
        protected internal string[] GetColumnsAll()
        {
            try
            {
                List<string> col = new List<string>();

                // Properties come in the order reflection reports them, and that order becomes the
                // column order used by callers.
                foreach (var pi in GetType().GetProperties(SClsCommonInfo.GCST_BINDING_FLAGS_PROPERTY))
                {
                    // IsColumn also requires both accessors and the ATClsFieldTable attribute, so
                    // only fully mapped column properties are collected.
                    if (pi.CanRead == false || pi.CanWrite == false) continue;

                    var sCol = pi.Name;
                    if (IsColumn(sCol) == false) continue;

                    col.Add(pi.Name);
                }

                // An empty result is returned as null, not as an empty array. Clear and
                // GetColumnsNotNull treat that null as an error.
                return ((col == null) || (col.Count < 1)) ? null : col.ToArray();
            }
            catch (Exception err)
            {
                var sErr = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                sErr += Regex.Match(err.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                sErr += "エラー種類：" + err.GetType().Name + Environment.NewLine;
                sErr += "--------------------------------------------------" + Environment.NewLine;
                sErr += err.Message;
                throw new Exception(sErr, err);
            }
        }

        #region entity get/set/check

        /// <summary>
        /// 値取得
        /// </summary>
        /// <param name="paramColumn">対象属性</param>
        /// <param name="paramIgnore">エラー無視</param>
        /// <returns>値</returns>
        /// <exception cref="ExCommonParameter">引数エラー</exception>
        protected internal object GetValue(string paramColumn, bool paramIgnore = false)
        {
            try
            {
                // null check
                if (SClsCommonUtil.IsNullValue(paramColumn))
                {
                    // A null column name throws even when paramIgnore is true; paramIgnore only
                    // covers names that IsColumn rejects.
                    throw new ExCommonParameter(null);
                }

                // 列名として有効か確認
                if (IsColumn(paramColumn) == false)
                {
                    // With paramIgnore set, an unknown column reads as null, which is
                    // indistinguishable from a column whose stored value is null.
                    if (paramIgnore)
                    {
                        return null;
                    }
                    throw new ExCommonSystem("列名として無効、または列名プロパティが存在しないか無効です。[{0}]", paramColumn);
                }

                var pi = GetType().GetProperty(paramColumn, SClsCommonInfo.GCST_BINDING_FLAGS_PROPERTY);
                var o = pi.GetValue(this, null);
                // A null stored value is returned as null without conversion; otherwise the value
                // is passed through Convert.ChangeType to the declared property type, or to its
                // underlying type when the property is nullable.
                return SClsCommonUtil.IsNullValue(o) ? null : Convert.ChangeType(o, Nullable.GetUnderlyingType(pi.PropertyType) ?? pi.PropertyType);
            }
            catch (Exception err)
            {
                var sErr = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                sErr += Regex.Match(err.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                sErr += "エラー種類：" + err.GetType().Name + Environment.NewLine;
                sErr += "--------------------------------------------------" + Environment.NewLine;
                sErr += err.Message;
                throw new Exception(sErr, err);
            }
        }

        /// <summary>
        /// 値設定
        /// </summary>
        /// <param name="paramColumn">対象属性</param>
        /// <param name="paramValue">値</param>
        /// <param name="paramIgnore">エラー無視</param>
        /// <exception cref="ExCommonParameter">引数エラー</exception>
        protected internal void SetValue(string paramColumn, object paramValue = null, bool paramIgnore = false)
        {
            try
            {
                // null check
                if (SClsCommonUtil.IsNullValue(paramColumn))
                {
                    throw new ExCommonParameter(null);
                }

                // 列名として有効か確認
                if (IsColumn(paramColumn) == false)
                {
                    if (paramIgnore)
                    {
                        return;
                    }
                    throw new ExCommonSystem("列名として無効、または列名プロパティが存在しないか無効です。[{0}]", paramColumn);
                }

                // IsColumn succeeded above, so the property is known to exist and be writable.
                var pi = GetType().GetProperty(paramColumn, SClsCommonInfo.GCST_BINDING_FLAGS_PROPERTY);

                // 拡張
                if (pi.PropertyType.Equals(typeof(bool)))
                {
                    var flag = false;
                    // Traced values: null gives false; 'True' or 'false' parse directly; '1' or
                    // '-3' give true and '0' gives false through int.TryParse; any other text such
                    // as 'yes' leaves flag false, because a failed TryParse sets its out value to
                    // false.
                    if (SClsCommonUtil.IsNullValue(paramValue))
                    {
                        flag = false;
                    }
                    else if (bool.TryParse(paramValue.ToString(), out flag) == false)
                    {
                        int number;
                        if (int.TryParse(paramValue.ToString(), out number))
                        {
                            flag = (number != 0);
                        }
                        else if (paramValue.ToString().ToLower().Equals(bool.TrueString.ToLower()))
                        {
                            flag = true;
                        }
                    }

                    pi.SetValue(this, flag, null);
                }
                else if (SClsCommonUtil.IsNullValue(paramValue))
                {
                    // A non-bool column receives null when no value is given; Clear relies on this
                    // to reset columns.
                    pi.SetValue(this, null, null);
                }
                else
                {
                    // ChangeType targets the underlying type of a nullable property. For example,
                    // a long 5 read from a recordset becomes int 5 for an int? property. Text that
                    // cannot be converted throws, and the catch wraps that exception.
                    pi.SetValue(this, Convert.ChangeType(paramValue, Nullable.GetUnderlyingType(pi.PropertyType) ?? pi.PropertyType), null);
                }
            }
            catch (Exception err)
            {
                var sErr = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                sErr += Regex.Match(err.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                sErr += "エラー種類：" + err.GetType().Name + Environment.NewLine;
                sErr += "--------------------------------------------------" + Environment.NewLine;
                sErr += err.Message;
                throw new Exception(sErr, err);
            }
        }

        /// <summary>
        /// 列名として有効か
        /// </summary>
        /// <param name="paramColumn">列名</param>
        /// <returns>結果</returns>
        protected internal bool IsColumn(string paramColumn)
        {
            try
            {
                #region param

                // null check
                if (SClsCommonUtil.IsNullValue(paramColumn))
                {
                    // Null throws instead of returning false, so GetValue, SetValue and
                    // GetColumnType test for null before calling this.
                    throw new ExCommonParameter(null);
                }

                // カラム名に使える文字だけかチェック
                if (SClsUtil.IsValidDBColumnName(paramColumn) == false)
                {
                    return false;
                }

                #endregion

                var pi = GetType().GetProperty(paramColumn, SClsCommonInfo.GCST_BINDING_FLAGS_PROPERTY);
                var attrib = GetColumnAttrib(paramColumn);

                // All four conditions must hold: the property exists, is readable, is writable and
                // carries ATClsFieldTable.
                return (pi != null) && pi.CanRead && pi.CanWrite && (attrib != null);
            }
            catch (Exception err)
            {
                var sErr = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                sErr += Regex.Match(err.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                sErr += "エラー種類：" + err.GetType().Name + Environment.NewLine;
                sErr += "--------------------------------------------------" + Environment.NewLine;
                sErr += err.Message;
                throw new Exception(sErr, err);
            }
        }

        /// <summary>
        /// インスタンスクリア
        /// </summary>
        protected internal void Clear()
        {
            try
            {
                // Each column is reset through SetValue with no value, so bool columns become
                // false and all others become null.
                var cols = GetColumnsAll();
                if ((cols == null) || (cols.Length < 1))
                {
                    // A class without column properties is an error here, not a no-op.
                    throw new ExCommonSystem("列対象プロパティが存在しません。");
                }

                foreach (var sCol in cols)
                {
                    SetValue(sCol);
                }
            }
            catch (Exception err)
            {
                var sErr = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                sErr += Regex.Match(err.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                sErr += "エラー種類：" + err.GetType().Name + Environment.NewLine;
                sErr += "--------------------------------------------------" + Environment.NewLine;
                sErr += err.Message;
                throw new Exception(sErr, err);
            }
        }
        /// <summary>
        /// 列の属性取得
        /// </summary>
        /// <param name="paramColumn">目的列</param>
        /// <returns>属性</returns>
        protected internal ATClsFieldTable GetColumnAttrib(string paramColumn)
        {
            try
            {
                // nullチェック
                if (SClsCommonUtil.IsNullValue(paramColumn))
                {
                    throw new ExCommonParameter(null);
                }

                // カラム名に使える文字だけかチェック
                if (SClsUtil.IsValidDBColumnName(paramColumn) == false)
                {
                    return null;
                }

                // An unknown property returns null rather than throwing, which lets IsColumn turn
                // it into false.
                var pi = GetType().GetProperty(paramColumn, SClsCommonInfo.GCST_BINDING_FLAGS_PROPERTY);
                if (pi == null)
                {
                    return null;
                }

                // Attribute.GetCustomAttribute returns null when the attribute is absent and
                // throws AmbiguousMatchException if it is applied more than once.
                var attrib = (ATClsFieldTable)Attribute.GetCustomAttribute(pi, typeof(ATClsFieldTable));
                return attrib;
            }
            catch (Exception err)
            {
                var sErr = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                sErr += Regex.Match(err.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                sErr += "エラー種類：" + err.GetType().Name + Environment.NewLine;
                sErr += "--------------------------------------------------" + Environment.NewLine;
                sErr += err.Message;
                throw new Exception(sErr, err);
            }
        }

        /// <summary>
        /// NULL不許可な列一覧取得
        /// </summary>
        /// <returns>一覧</returns>
        protected internal string[] GetColumnsNotNull()
        {
            try
            {
                var cols = GetColumnsAll();
                if ((cols == null) || (cols.Length < 1))
                {
                    throw new ExCommonSystem("列一覧が不明。");
                }

                var li = new List<string>();
                foreach (var sCol in cols)
                {
                    var att = GetColumnAttrib(sCol);
                    // Only attributed columns whose NotNull flag is set are kept. The result is
                    // null when none qualify, matching GetColumnsAll's convention.
                    if (att == null || att.NotNull == false) continue;

                    li.Add(sCol);
                }

                return ((li == null) || (li.Count < 1)) ? null : li.ToArray();
            }
            catch (Exception err)
            {
                var sErr = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                sErr += Regex.Match(err.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                sErr += "エラー種類：" + err.GetType().Name + Environment.NewLine;
                sErr += "--------------------------------------------------" + Environment.NewLine;
                sErr += err.Message;
                throw new Exception(sErr, err);
            }
        }

        #endregion
    }
}
