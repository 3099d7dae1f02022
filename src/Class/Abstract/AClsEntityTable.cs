/*
 * Provides the base for table entity classes whose layout is read by reflection: a subclass
 * declares TABLE_NAME and INDEX_NAME fields, fields prefixed COL_ that hold column names, and
 * read-write properties marked with ATClsFieldTable. The constructor checks this layout for each
 * new instance and throws one exception that lists every problem it finds. The other members read
 * the layout back. IsColumn relies on GetColumnAttrib, GetColumnsAll collects column properties
 * through IsColumn, and the not-null, primary, unique, index and auto-increment queries filter
 * that list by attribute flags. GetValue and SetValue read and write one column by name and
 * convert values to the property type. Every member wraps failures in a new Exception whose
 * message names the method, the trailing stack-trace line marker and the error type.
 */
using KentanFutanLibrary.Class.Error;
using KentanFutanLibrary.Class.Static;
using KentanFutan.Class.Attrib;
using KentanFutan.Class.Static;
using KentanFutan.EnumInternal;
using KentanFutan.Interface;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;

namespace KentanFutan.Class.Abstract
{
    /// <summary>
    /// データエンティティ定義テーブル用の抽象クラスを定義します。
    /// </summary>
    internal abstract class AClsEntityTable : IClsEntity, IDisposable, ICloneable
    {
        #region PROTECTED FUNCTION

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        protected AClsEntityTable()
        {
            // By the time this base constructor body runs, C# has already run the subclass's field
            // initializers. TABLE_NAME, INDEX_NAME and COL_ fields set that way are therefore
            // visible to the reflection reads below, but anything the subclass assigns in its own
            // constructor body is still unset here.
            try
            {
                // Records whether at least one COL_ field named a valid column. The property check
                // further down reuses it as a per-column match flag.
                bool isRet = false;

                // Collects every violation so that a single exception reports all of them, instead
                // of stopping at the first one.
                List<string> listError = new List<string>();

                // ---------------------------------------------------------------------------
                // テーブル名のチェック
                // ---------------------------------------------------------------------------
                string nameTable = TableName;
                // A missing TABLE_NAME field never reaches this check: the getter throws, and the
                // catch at the end rewraps that. Only a field whose value IsNullValue rejects is
                // reported here.
                if (SClsCommonUtil.IsNullValue(nameTable))
                {
                    listError.Add(string.Format("・テーブル名フィールドが実装されてないか値が未設定です。[フィールド:{0}]", GetType().Name));
                }
                else
                {
                    // The comparison is made after ToUpper, so a name matches only if the
                    // reserved-word list holds its upper-case spelling. For example, a table named
                    // "order" is tested as "ORDER".
                    foreach (string nameReservedWord in SClsInfo.ICST_SQLITE_RESERVED_WORD)
                    {
                        if (nameTable.ToUpper().Equals(nameReservedWord))
                        {
                            listError.Add(string.Format("・テーブル名はSQLiteの予約語です。[{0}]", nameTable));
                            // One message per name is enough, so the scan stops at the first
                            // reserved word that matches.
                            break;
                        }
                    }
                }

                // ---------------------------------------------------------------------------
                // インデックス名のチェック
                // ---------------------------------------------------------------------------
                string nameIndex = IndexName;
                // An index name is optional: a value IsNullValue rejects skips the reserved-word
                // test. The INDEX_NAME field itself must still exist, or the getter throws.
                if (!SClsCommonUtil.IsNullValue(nameIndex))
                {
                    foreach (string nameReservedWord in SClsInfo.ICST_SQLITE_RESERVED_WORD)
                    {
                        if (nameIndex.ToUpper().Equals(nameReservedWord))
                        {
                            listError.Add(string.Format("・インデックス名はSQLiteの予約語です。[{0}]", nameIndex));
                            break;
                        }
                    }
                }

                // ---------------------------------------------------------------------------
                // 列名フィールドのチェック
                // ---------------------------------------------------------------------------
                FieldInfo[] fieldInfos = GetType().GetFields(SClsCommonInfo.GCST_BINDING_FLAGS_FIELD);
                // The same message is also added after the next loop when fields exist but none of
                // them is a usable COL_ field.
                if (fieldInfos == null || fieldInfos.Length < 1)
                {
                    listError.Add("・列名フィールドが実装されていません。");
                }
                if (fieldInfos != null && fieldInfos.Length > 0)
                {
                    foreach (FieldInfo fieldInfo in fieldInfos)
                    {
                        // Only fields whose names start with COL_ are column-name fields, and each
                        // must hold the name of a property that passes IsColumn. For example,
                        // COL_ID = "Id" passes when the class has a read-write property Id
                        // carrying ATClsFieldTable, and "Id" passes IsValidDBColumnName.
                        if (fieldInfo.Name.StartsWith("COL_"))
                        {
                            object fieldValue = fieldInfo.GetValue(this);
                            if (SClsCommonUtil.IsNullValue(fieldValue))
                            {
                                listError.Add(string.Format("・列名が未指定です。[フィールド:{0}]", fieldInfo.Name));
                            }
                            else if (!IsColumn(fieldValue.ToString()))
                            {
                                listError.Add(string.Format("・列名フィールドと列プロパティが不一致か、正しくありません。[{0}]", fieldValue.ToString()));
                            }
                            else
                            {
                                isRet = true;
                            }
                        }
                    }
                    // isRet is true only if some COL_ field passed. A class whose COL_ fields all
                    // fail gets both the individual messages and this summary.
                    if (!isRet)
                    {
                        listError.Add("・列名フィールドが実装されていません。");
                    }
                }

                // ---------------------------------------------------------------------------
                // 列プロパティのチェック
                // ---------------------------------------------------------------------------
                string[] columnsAll = GetColumnsAll();
                // GetColumnsAll returns null, not an empty array, when no property qualifies.
                if (columnsAll == null || columnsAll.Length < 1)
                {
                    listError.Add("・列プロパティが実装されていません。");
                }
                if (columnsAll != null && columnsAll.Length > 0)
                {
                    // This is the reverse check: every column property must be named by some COL_
                    // field, compared case-insensitively on the field's value only. For example,
                    // property UserName is matched by COL_USER_NAME = "username", or by any COL_
                    // field holding that text.
                    foreach (string column in columnsAll)
                    {
                        // Reset for each column, so a match found for one column does not carry
                        // over to the next.
                        isRet = false;
                        foreach (FieldInfo fieldInfo in fieldInfos)
                        {
                            if (fieldInfo.Name.StartsWith("COL_"))
                            {
                                object fieldValue = fieldInfo.GetValue(this);
                                if (!SClsCommonUtil.IsNullValue(fieldValue))
                                {
                                    if (fieldValue.ToString().ToUpper().Equals(column.ToUpper()))
                                    {
                                        isRet = true;
                                        break;
                                    }
                                }
                            }
                        }
                        // Only a column with a matching COL_ field goes on to the reserved-word
                        // test.
                        if (!isRet)
                        {
                            listError.Add(string.Format("・列プロパティに対応した列名フィールドが存在しません。[{0}]", column));
                        }
                        else
                        {
                            // DBの予約語が列名に使われていないか確認する。
                            foreach (string nameReserved in SClsInfo.ICST_SQLITE_RESERVED_WORD)
                            {
                                // Unlike the table and index checks, this loop has no break, so it
                                // keeps scanning after a hit.
                                if (column.ToUpper().Equals(nameReserved))
                                {
                                    listError.Add(string.Format("・列はSQLiteの予約語です。[{0}]", column));
                                }
                            }
                        }
                    }
                }

                // The header line names the concrete subclass, followed by the joined list. The
                // catch below wraps this ExCommonSystem again, so callers receive a plain
                // Exception whose InnerException is the ExCommonSystem.
                if (listError != null && listError.Count > 0)
                {
                    throw new ExCommonSystem(SClsCommonUtil.StringsNewLineJoin(new string[]
                    {
                        string.Format("●クラス実装エラー[{0}]●", GetType().Name),
                        SClsCommonUtil.StringsNewLineJoin(listError.ToArray()),
                    }));
                }
            }
            catch (Exception ex)
            {
                // The method is looked up inside the catch, so the message names the member
                // holding this block. Here it gives "AClsEntityTable..ctor", and in a property
                // getter it gives the accessor, such as get_TableName.
                string message = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                // Keeps only a trailing "行" followed by spaces and digits at the end of the
                // trimmed stack trace. When the trace does not end that way, Value is empty and
                // the message gets a blank line.
                message += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                message += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                message += "--------------------------------------------------" + Environment.NewLine;
                message += ex.Message;
                // The original exception is kept as InnerException. Because every member repeats
                // this pattern, a failure inside IsColumn called from GetValue arrives wrapped
                // twice, each layer adding its own header.
                throw new Exception(message, ex);
            }
        }

        #endregion

        #region IDisposable members

        /// <summary>
        /// Holds nothing to release, so calling it has no effect and the instance stays usable
        /// afterwards.
        /// </summary>
        public void Dispose()
        {

        }

        #endregion

        #region ICloneable members

        public object Clone()
        {
            try
            {
                // MemberwiseClone makes a shallow copy without running any constructor. The layout
                // validation is not repeated, and reference-type column values are shared between
                // the original and the copy.
                return MemberwiseClone();
            }
            catch (Exception ex)
            {
                string message = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                message += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                message += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                message += "--------------------------------------------------" + Environment.NewLine;
                message += ex.Message;
                throw new Exception(message, ex);
            }
        }

        #endregion

        #region PROTECTED FUNCTION (EXTEND)

        /// <summary>
        /// テーブル名を取得します。
        /// </summary>
        protected internal string TableName
        {
            get
            {
                try
                {
                    // Looks the field up by exact name with the shared field binding flags. If a
                    // subclass lacks the field, the getter throws instead of returning null.
                    FieldInfo fieldInfo = GetType().GetField(@"TABLE_NAME", SClsCommonInfo.GCST_BINDING_FLAGS_FIELD);
                    if (fieldInfo == null)
                    {
                        throw new ExCommonSystem("テーブル名フィールドが見つかりません。");
                    }
                    object fieldValue = fieldInfo.GetValue(this);
                    // Any value IsNullValue rejects comes back as null; otherwise the field
                    // value's ToString() is returned.
                    return SClsCommonUtil.IsNullValue(fieldValue) ? null : fieldValue.ToString();
                }
                catch (Exception ex)
                {
                    string message = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                    message += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                    message += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                    message += "--------------------------------------------------" + Environment.NewLine;
                    message += ex.Message;
                    throw new Exception(message, ex);
                }
            }
        }

        /// <summary>
        /// インデックス名を取得します。
        /// </summary>
        protected internal string IndexName
        {
            get
            {
                try
                {
                    // INDEX_NAME must be declared even for a table without an index. The
                    // constructor treats a value that IsNullValue rejects as no index name and
                    // skips its reserved-word check.
                    FieldInfo fieldInfo = GetType().GetField(@"INDEX_NAME", SClsCommonInfo.GCST_BINDING_FLAGS_FIELD);
                    if (fieldInfo == null)
                    {
                        throw new ExCommonSystem("インデックス名フィールドが見つかりません。");
                    }
                    object fieldValue = fieldInfo.GetValue(this);
                    return SClsCommonUtil.IsNullValue(fieldValue) ? null : fieldValue.ToString();
                }
                catch (Exception ex)
                {
                    string message = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                    message += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                    message += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                    message += "--------------------------------------------------" + Environment.NewLine;
                    message += ex.Message;
                    throw new Exception(message, ex);
                }
            }
        }

        /// <summary>
        /// 指定列プロパティ名の列型を取得します。
        /// </summary>
        /// <param name="paramColumn">列プロパティ名</param>
        /// <returns>列型</returns>
        protected internal Type GetColumnType(string paramColumn)
        {
            try
            {
                // A null-like name is a caller error and throws, whereas a name that simply is not
                // a column returns null just below.
                if (SClsCommonUtil.IsNullValue(paramColumn))
                {
                    throw new ExCommonParameter();
                }
                if (!IsColumn(paramColumn))
                {
                    return null;
                }
                // GetProperty finds the property here because IsColumn just required it to exist.
                // The declared type is returned as is, so an int? property yields Nullable<int>,
                // unlike GetValue, which converts to the underlying type.
                return GetType().GetProperty(paramColumn, SClsCommonInfo.GCST_BINDING_FLAGS_PROPERTY).PropertyType;
            }
            catch (Exception ex)
            {
                string message = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                message += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                message += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                message += "--------------------------------------------------" + Environment.NewLine;
                message += ex.Message;
                throw new Exception(message, ex);
            }
        }

        /// <summary>
        /// 全列プロパティ名を取得します。
        /// </summary>
        /// <returns>全列プロパティ名</returns>
        protected internal string[] GetColumnsAll()
        {
            string[] retValue = null;
            try
            {
                List<string> listRet = new List<string>();
                foreach (PropertyInfo propertyInfo in GetType().GetProperties(SClsCommonInfo.GCST_BINDING_FLAGS_PROPERTY))
                {
                    // Readability and writability are tested here and again inside IsColumn.
                    // IsColumn also requires the ATClsFieldTable attribute and a name accepted by
                    // IsValidDBColumnName.
                    if (propertyInfo.CanRead && propertyInfo.CanWrite)
                    {
                        string column = propertyInfo.Name;
                        if (IsColumn(column))
                        {
                            listRet.Add(propertyInfo.Name);
                        }
                    }
                }
                // Names come back in the order reflection lists the properties. Null, never an
                // empty array, means none qualified, and every caller in this class treats null as
                // an error or reports it.
                retValue = ((listRet == null) || (listRet.Count < 1)) ? null : listRet.ToArray();
            }
            catch (Exception ex)
            {
                string message = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                message += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                message += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                message += "--------------------------------------------------" + Environment.NewLine;
                message += ex.Message;
                throw new Exception(message, ex);
            }
            return retValue;
        }

        /// <summary>
        /// 自動採番の列プロパティ名を取得します。
        /// </summary>
        /// <returns>自動採番の列プロパティ名</returns>
        protected internal string GetColumnAutoIncrement()
        {
            string retValue = null;
            try
            {
                // A class with no column properties at all is an error here, not a "no
                // auto-increment column" result.
                string[] columns = GetColumnsAll();
                if ((columns == null) || (columns.Length < 1))
                {
                    throw new ExCommonSystem("列プロパティが存在しません。");
                }

                string nameColumn = null;

                // Scans every column instead of stopping at the first AUTOINCREMENT so that a
                // second one is caught. One match returns its name, none returns null, and two or
                // more throw.
                foreach (string column in columns)
                {
                    ATClsFieldTable attrib = GetColumnAttrib(column);
                    if (attrib == null)
                    {
                        throw new ExCommonSystem("属性が不明。[{0}]", column);
                    }
                    if (attrib.ColumnType == SQLiteColumnType.AUTOINCREMENT)
                    {
                        if (SClsCommonUtil.IsNullValue(nameColumn))
                        {
                            nameColumn = column;
                        }
                        else
                        {
                            throw new ExCommonSystem("自動採番列定義が複数存在。", column);
                        }
                    }
                }
                retValue = nameColumn;
            }
            catch (Exception ex)
            {
                string message = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                message += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                message += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                message += "--------------------------------------------------" + Environment.NewLine;
                message += ex.Message;
                throw new Exception(message, ex);
            }
            return retValue;
        }

        /// <summary>
        /// 指定列プロパティ名の値を取得します。
        /// </summary>
        /// <param name="paramColumn">列プロパティ名</param>
        /// <param name="paramIgnore">無効の場合の対応</param>
        /// <returns>列値。</returns>
        protected internal object GetValue(string paramColumn, bool paramIgnore = false)
        {
            try
            {
                if (SClsCommonUtil.IsNullValue(paramColumn))
                {
                    throw new ExCommonParameter();
                }
                if (!IsColumn(paramColumn))
                {
                    // With paramIgnore true, an unknown column yields null instead of an
                    // exception, so a null result can mean either no value or no such column. A
                    // null-like name still throws above.
                    if (paramIgnore)
                    {
                        return null;
                    }
                    throw new ExCommonSystem("列名として無効、または列名プロパティが存在しないか無効です。[{0}]", paramColumn);
                }
                PropertyInfo propertyInfo = GetType().GetProperty(paramColumn, SClsCommonInfo.GCST_BINDING_FLAGS_PROPERTY);
                object value = propertyInfo.GetValue(this, null);
                // A value that SClsCommonUtil.IsNullValue treats as null comes back as null;
                // anything else is converted to the declared property type, or to its underlying
                // type when the property is nullable.
                if (!SClsCommonUtil.IsNullValue(value))
                {
                    // For example, an int? property holding 5 yields a boxed int 5, and a string
                    // property holding "abc" yields "abc".
                    return Convert.ChangeType(value, Nullable.GetUnderlyingType(propertyInfo.PropertyType) ?? propertyInfo.PropertyType);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                string message = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                message += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                message += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                message += "--------------------------------------------------" + Environment.NewLine;
                message += ex.Message;
                throw new Exception(message, ex);
            }
        }

        /// <summary>
        /// 指定列プロパティ名の値を設定します。
        /// </summary>
        /// <param name="paramColumn">列プロパティ名</param>
        /// <param name="paramValue">値</param>
        /// <param name="paramIgnore">対象列が無効の場合の対応</param>
        protected internal void SetValue(string paramColumn, object paramValue = null, bool paramIgnore = false)
        {
            try
            {
                if (SClsCommonUtil.IsNullValue(paramColumn))
                {
                    throw new ExCommonParameter();
                }
                if (!IsColumn(paramColumn))
                {
                    // With paramIgnore true, an unknown column is skipped silently and nothing is
                    // written. A null-like column name still throws above.
                    if (paramIgnore)
                    {
                        return;
                    }
                    throw new ExCommonSystem("列名として無効、または列名プロパティが存在しないか無効です。[{0}]", paramColumn);
                }
                PropertyInfo propertyInfo = GetType().GetProperty(paramColumn, SClsCommonInfo.GCST_BINDING_FLAGS_PROPERTY);
                // Only a property typed exactly bool takes this lenient path. A bool? property
                // falls through to Convert.ChangeType below, where a string such as "1" fails to
                // convert and throws.
                if (propertyInfo.PropertyType.Equals(typeof(bool)))
                {
                    bool boolValue = false;
                    // Null-like input stores false, which is how Clear resets bool columns.
                    if (SClsCommonUtil.IsNullValue(paramValue))
                    {
                        boolValue = false;
                    }
                    else
                    {
                        // The order of attempts is: bool.TryParse first, so "True" or "false"
                        // parse directly. Next comes an integer string, where "0" gives false and
                        // "2" or "-1" give true. Anything else, such as "yes", leaves false.
                        if (!bool.TryParse(paramValue.ToString(), out boolValue))
                        {
                            int intParse = 0;
                            if (int.TryParse(paramValue.ToString(), out intParse))
                            {
                                boolValue = intParse == 0 ? false : true;
                            }
                            else if (paramValue.ToString().ToLower().Equals(bool.TrueString.ToLower()))
                            {
                                boolValue = true;
                            }
                        }
                    }
                    propertyInfo.SetValue(this, boolValue, null);
                }
                else
                {
                    // Null-like input is written as null to any property that is not typed bool.
                    if (SClsCommonUtil.IsNullValue(paramValue))
                    {
                        propertyInfo.SetValue(this, null, null);
                    }
                    else
                    {
                        // Converts to the declared type, or to the underlying type for a nullable
                        // property. For example, "42" into an int? property stores 42, while "abc"
                        // makes ChangeType throw FormatException, which the catch wraps.
                        propertyInfo.SetValue(this, Convert.ChangeType(paramValue, Nullable.GetUnderlyingType(propertyInfo.PropertyType) ?? propertyInfo.PropertyType), null);
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                message += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                message += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                message += "--------------------------------------------------" + Environment.NewLine;
                message += ex.Message;
                throw new Exception(message, ex);
            }
        }

        /// <summary>
        /// 指定列プロパティ名が属性、プロパティおよびフィールドの要件を満たしているかを判定します。
        /// </summary>
        /// <param name="paramColumn">列プロパティ名</param>
        /// <returns>チェック結果（正常：true、異常：false）</returns>
        protected internal bool IsColumn(string paramColumn)
        {
            try
            {
                if (SClsCommonUtil.IsNullValue(paramColumn))
                {
                    throw new ExCommonParameter();
                }
                // A name rejected by IsValidDBColumnName returns false instead of throwing, so
                // callers can probe any string that is not null-like.
                if (!SClsUtil.IsValidDBColumnName(paramColumn))
                {
                    return false;
                }

                // Both lookups use the same property binding flags as GetValue and SetValue, so a
                // name that passes here resolves to the same property there.
                PropertyInfo propertyInfo = GetType().GetProperty(paramColumn, SClsCommonInfo.GCST_BINDING_FLAGS_PROPERTY);
                ATClsFieldTable attrib = GetColumnAttrib(paramColumn);

                // A column needs all four: a property found with the shared binding flags, a
                // getter, a setter and an ATClsFieldTable attribute. Missing any one returns
                // false.
                return ((propertyInfo != null) && (propertyInfo.CanRead) && (propertyInfo.CanWrite) && (attrib != null));
            }
            catch (Exception ex)
            {
                string message = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                message += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                message += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                message += "--------------------------------------------------" + Environment.NewLine;
                message += ex.Message;
                throw new Exception(message, ex);
            }
        }

        /// <summary>
        /// 全列プロパティ名の値をクリアします。
        /// </summary>
        protected internal void Clear()
        {
            try
            {
                string[] columns = GetColumnsAll();
                // A class with no column properties is treated as an error rather than as nothing
                // to clear.
                if ((columns == null) || (columns.Length < 1))
                {
                    throw new ExCommonSystem("列対象プロパティが存在しません。");
                }
                foreach (string column in columns)
                {
                    // SetValue is called with no value, so bool columns become false and every
                    // other column goes through SetValue's null branch.
                    SetValue(column);
                }
            }
            catch (Exception ex)
            {
                string message = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                message += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                message += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                message += "--------------------------------------------------" + Environment.NewLine;
                message += ex.Message;
                throw new Exception(message, ex);
            }
        }

        /// <summary>
        /// 指定列プロパティ名の列定義属性を取得します。
        /// </summary>
        /// <param name="paramColumn">列プロパティ名</param>
        /// <returns>列定義属性。</returns>
        protected internal ATClsFieldTable GetColumnAttrib(string paramColumn)
        {
            try
            {
                if (SClsCommonUtil.IsNullValue(paramColumn))
                {
                    throw new ExCommonParameter();
                }
                // Mirrors IsColumn: an invalid name or a missing property gives null rather than
                // an exception.
                if (!SClsUtil.IsValidDBColumnName(paramColumn))
                {
                    return null;
                }
                PropertyInfo propertyInfo = GetType().GetProperty(paramColumn, SClsCommonInfo.GCST_BINDING_FLAGS_PROPERTY);
                if (propertyInfo == null)
                {
                    return null;
                }
                // GetCustomAttribute returns null when the property has no ATClsFieldTable. It
                // throws AmbiguousMatchException when the property has more than one, and the
                // catch wraps that.
                ATClsFieldTable retValue = (ATClsFieldTable)Attribute.GetCustomAttribute(propertyInfo, typeof(ATClsFieldTable));
                return retValue;
            }
            catch (Exception ex)
            {
                string message = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                message += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                message += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                message += "--------------------------------------------------" + Environment.NewLine;
                message += ex.Message;
                throw new Exception(message, ex);
            }
        }

        /// <summary>
        /// ヌルを拒否する列プロパティ名の一覧を取得します。
        /// </summary>
        /// <returns>ヌルを拒否する列プロパティ名の一覧</returns>
        protected internal string[] GetColumnsNotNull()
        {
            string[] retValue = null;
            try
            {
                string[] columns = GetColumnsAll();
                // A class without columns is an error here. A class whose columns are all nullable
                // does not throw but returns null below.
                if ((columns == null) || (columns.Length < 1))
                {
                    throw new ExCommonSystem("列一覧が不明。");
                }
                List<string> listRet = new List<string>();
                // Keeps GetColumnsAll order. For example, columns Id (NotNull), Name and Age
                // (NotNull) yield ["Id", "Age"].
                foreach (string column in columns)
                {
                    ATClsFieldTable attrib = GetColumnAttrib(column);
                    if (attrib != null)
                    {
                        if (attrib.NotNull)
                        {
                            listRet.Add(column);
                        }
                    }
                }
                // Null, not an empty array, means no column is flagged NotNull, so callers must
                // check for null before iterating.
                retValue = ((listRet == null) || (listRet.Count < 1)) ? null : listRet.ToArray();
            }
            catch (Exception ex)
            {
                string message = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                message += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                message += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                message += "--------------------------------------------------" + Environment.NewLine;
                message += ex.Message;
                throw new Exception(message, ex);
            }
            return retValue;
        }

        /// <summary>
        /// 主キーの列プロパティ名の一覧を取得します。
        /// </summary>
        /// <returns>主キーの列プロパティ名の一覧</returns>
        protected internal string[] GetColumnsPrimary()
        {
            string[] retValue = null;
            try
            {
                string[] columns = GetColumnsAll();
                if ((columns == null) || (columns.Length < 1))
                {
                    throw new ExCommonSystem("列一覧が不明。");
                }
                List<string> listRet = new List<string>();
                // A key over several columns appears as several names. For example, Primary set on
                // Code and Seq yields both, in GetColumnsAll order.
                foreach (string column in columns)
                {
                    ATClsFieldTable attrib = GetColumnAttrib(column);
                    if (attrib != null)
                    {
                        if (attrib.Primary)
                        {
                            listRet.Add(column);
                        }
                    }
                }
                // Null means no column carries Primary; that is a result, not an error.
                retValue = ((listRet == null) || (listRet.Count < 1)) ? null : listRet.ToArray();
            }
            catch (Exception ex)
            {
                string message = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                message += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                message += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                message += "--------------------------------------------------" + Environment.NewLine;
                message += ex.Message;
                throw new Exception(message, ex);
            }
            return retValue;
        }

        /// <summary>
        /// ユニークキーの列プロパティ名の一覧を取得します。
        /// </summary>
        /// <returns>ユニークキーの列プロパティ名の一覧</returns>
        protected internal string[] GetColumnsUnique()
        {
            string[] retValue = null;
            try
            {
                string[] columns = GetColumnsAll();
                if ((columns == null) || (columns.Length < 1))
                {
                    throw new ExCommonSystem("列一覧が不明。");
                }
                List<string> listRet = new List<string>();
                // Each flagged column is listed on its own. The list holds names only, with no
                // grouping between them.
                foreach (string column in columns)
                {
                    ATClsFieldTable attrib = GetColumnAttrib(column);
                    if (attrib != null)
                    {
                        if (attrib.Unique)
                        {
                            listRet.Add(column);
                        }
                    }
                }
                // Null means no column carries Unique.
                retValue = ((listRet == null) || (listRet.Count < 1)) ? null : listRet.ToArray();
            }
            catch (Exception ex)
            {
                string message = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                message += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                message += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                message += "--------------------------------------------------" + Environment.NewLine;
                message += ex.Message;
                throw new Exception(message, ex);
            }
            return retValue;
        }

        /// <summary>
        /// インデックスの列プロパティ名の一覧を取得します。
        /// </summary>
        /// <returns>インデックスの列プロパティ名の一覧</returns>
        protected internal string[] GetColumnsIndex()
        {
            string[] retValue = null;
            try
            {
                string[] columns = GetColumnsAll();
                if ((columns == null) || (columns.Length < 1))
                {
                    throw new ExCommonSystem("列一覧が不明。");
                }
                List<string> listRet = new List<string>();
                // Collects columns flagged Index. The index's own name comes from IndexName, which
                // the constructor allows to be empty.
                foreach (string column in columns)
                {
                    ATClsFieldTable attrib = GetColumnAttrib(column);
                    if (attrib != null)
                    {
                        if (attrib.Index)
                        {
                            listRet.Add(column);
                        }
                    }
                }
                // Null means no column carries Index. As with the other flag queries, only a class
                // without any columns throws.
                retValue = ((listRet == null) || (listRet.Count < 1)) ? null : listRet.ToArray();
            }
            catch (Exception ex)
            {
                string message = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                message += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                message += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                message += "--------------------------------------------------" + Environment.NewLine;
                message += ex.Message;
                throw new Exception(message, ex);
            }
            return retValue;
        }


        #endregion
    }
}
