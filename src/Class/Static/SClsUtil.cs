/*
 * Static helpers for a WinForms program: they find or create working files and folders beside the
 * executable, read embedded resources and app settings, and use reflection to turn flag classes
 * and entity classes into combo-box items, DataTables and SQLite-style CREATE/DROP statements.
 * They also run age and code checks against master data. Flag and entity helpers share two
 * reflection factories that accept non-public parameterless constructors, and name lookups chain
 * from IsFlagValue to TryFlagName to GetFlagName. Nearly every method rethrows failures as a new
 * Exception, so an error gets one wrapper for each SClsUtil method it passes through. The age
 * checks and master-code checks write to one log instance set up in the static constructor.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Resources;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using KentanFutanLibrary.EnumCommon;
using KentanFutanLibrary.Class;
using KentanFutanLibrary.Class.Error;
using KentanFutanLibrary.Class.Static;
using KentanFutanLibrary.Class.Singleton;

using KentanFutan.Class.Singleton;
using KentanFutan.Class.Singleton.Table;
using KentanFutan.Class.Table.Master;

namespace KentanFutan.Class.Static {
    /// <summary>
    /// No instance constructor is declared, so the class keeps the compiler's public parameterless
    /// one; GetInstance relies on it to build a throwaway object, and CopyEntity is the only
    /// instance member.
    /// </summary>
    internal class SClsUtil {

        /// <summary>
        /// Log sink used by Is3Miman, IsShogaku and the two master-code checks; the static
        /// constructor sets it before any static member runs.
        /// </summary>
        private static readonly STClsCommonLog _clsLog = null;


        /// <summary>
        /// The runtime runs this once, before the first static member is used, so _clsLog is
        /// already populated when any check method logs.
        /// </summary>
        static SClsUtil() {
            _clsLog = STClsCommonLog.GetInstance();
        }


        /// <summary>
        /// Builds a new SClsUtil through its public parameterless constructor; GetPathIni uses only
        /// the object's full type name.
        /// </summary>
        private static object GetInstance() {
            ConstructorInfo constructor = null;

            try {
                constructor = typeof(SClsUtil).GetConstructor(new Type[] { });
                return constructor.Invoke(null);
            } catch (Exception ex) {
                // Error-wrapping pattern repeated across the class: the message gives the
                // declaring type and method, then the stack-trace line marker, the exception type
                // name, a dashed separator and the original message. The caught exception becomes
                // InnerException, so its own trace is kept.
                string exceptionMessage = string.Empty;
                exceptionMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                // The pattern is anchored with $ against the trimmed trace, so only a "行" plus
                // digits marker at the very end is picked up; that is the last frame, this
                // method's own, and the line is empty when the trace carries no line information.
                exceptionMessage += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                exceptionMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                exceptionMessage += "--------------------------------------------------" + Environment.NewLine;
                exceptionMessage += ex.Message;
                throw new Exception(exceptionMessage, ex);
            }
        }


        /// <summary>
        /// フラグのインスタンス生成（コンストラクタ private 対応）のために作成
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        private static T NewInstanceFlag<T>() where T : KentanFutan.Interface.IClsFlag {
            // Non-public instance constructors are included so flag classes with private
            // constructors can be created; if T has no parameterless constructor, GetConstructor
            // returns null and the Invoke call raises NullReferenceException, which the outer
            // catch wraps.
            ConstructorInfo constructor = null;

            try {
                try {
                    // The empty Type array selects the parameterless overload only; constructors
                    // with parameters are never chosen.
                    constructor = typeof(T).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { }, null);
                    return (T)constructor.Invoke(new object[] { });
                } catch (TargetInvocationException ex) {
                    if (ex.InnerException == null) {
                        throw ex;
                    }
                    throw ex.InnerException;

                } catch (Exception ex) {
                    throw ex;
                }

            } catch (Exception ex) {
                string exceptionMessage = string.Empty;
                exceptionMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                exceptionMessage += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                exceptionMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                exceptionMessage += "--------------------------------------------------" + Environment.NewLine;
                exceptionMessage += ex.Message;
                throw new Exception(exceptionMessage, ex);
            }
        }


        /// <summary>
        /// リソースファイル取得
        /// </summary>
        /// <param name="paramName"></param>
        /// <returns></returns>
        internal static string GetResource(string paramName) {
            Assembly asm = null;
            ResourceManager rm = null;

            try {
                // A null or blank resource name is rejected before a ResourceManager is built; the
                // ExCommonParameter is then wrapped like any other error.
                if (SClsCommonUtil.IsNullValue(paramName)) {
                    throw new ExCommonParameter();
                }

                asm = Assembly.GetExecutingAssembly();
                // The base name is the executing assembly's simple name plus
                // ".Properties.Resources", the conventional name of a project's Resources.resx, so
                // only resources compiled into this assembly are read.
                rm = new ResourceManager(asm.GetName().Name + ".Properties.Resources", asm);

                // GetString returns null for a missing key, so callers get null rather than an
                // exception; a resource that exists but is not a string raises
                // InvalidOperationException, which is wrapped.
                return rm.GetString(paramName);

            } catch (Exception ex) {
                string exceptionMessage = string.Empty;
                exceptionMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                exceptionMessage += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                exceptionMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                exceptionMessage += "--------------------------------------------------" + Environment.NewLine;
                exceptionMessage += ex.Message;
                throw new Exception(exceptionMessage, ex);
            }
        }


        /// <summary>
        /// リソースファイル取得
        /// </summary>
        /// <param name="paramName"></param>
        /// <returns></returns>
        internal static byte[] GetResourceBinary(string paramName) {
            Assembly asm = null;
            ResourceManager rm = null;

            try {
                if (SClsCommonUtil.IsNullValue(paramName)) {
                    throw new ExCommonParameter();
                }

                asm = Assembly.GetExecutingAssembly();
                rm = new ResourceManager(asm.GetName().Name + ".Properties.Resources", asm);

                // GetObject returns null for a missing key and the cast lets null through; a
                // resource of another type throws InvalidCastException, which is wrapped below.
                return (byte[])rm.GetObject(paramName);

            } catch (Exception ex) {
                string exceptionMessage = string.Empty;
                exceptionMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                exceptionMessage += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                exceptionMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                exceptionMessage += "--------------------------------------------------" + Environment.NewLine;
                exceptionMessage += ex.Message;
                throw new Exception(exceptionMessage, ex);
            }
        }


        /// <summary>
        /// フルパス取得
        /// </summary>
        /// <returns> 
        /// (DEBUG)  　　　 TestDocument
        /// (DEBUG)  　　　 TestDocument.exe.ini
        ///                TestDocument
        /// (RELEASE)      TestDocument.exe
        ///                TestDocument.exe.ini
        /// </returns>
        internal static string GetPathIni() {
            object instance = null;
            try {
                string dirRunning = null;
                string fileIni = null;
                string pathIni = null;

                try {
                    // The throwaway instance supplies the full type name whose first namespace
                    // segment becomes the ini file's base name.
                    instance = GetInstance();
                    if (instance == null) {
                        throw new ExCommonNullInstance();
                    }

                    // The running folder must be non-blank and an existing directory, or
                    // ExCommonSystem stops the method.
                    dirRunning = SClsCommonDirectory.GetPathRunning();
                    if (SClsCommonUtil.IsNullValue(dirRunning) || !SClsCommonDirectory.IsDirectory(dirRunning)) {
                        throw new ExCommonSystem("実行フォルダが不明。");
                    }
                    // dirRunning is rewritten by reference before the file name is appended, so
                    // the concatenation below builds a path inside that folder.
                    SClsCommonDirectory.PathSeparator(ref dirRunning);

                    // "^[^\\.]+" keeps everything before the first dot:
                    // KentanFutan.Class.Static.SClsUtil gives KentanFutan, so the file is
                    // KentanFutan.exe.ini.
                    fileIni = Regex.Match(instance.GetType().FullName, "^[^\\.]+").Value + ".exe.ini";
                    pathIni = dirRunning + fileIni;
                    // A missing file is created empty with the Shift_JIS encoding constant, so
                    // after the first call the file always exists and later reads find it.
                    if (!SClsCommonFile.IsFile(pathIni)) {
                        File.WriteAllText(pathIni, string.Empty, SClsCommonInfo.GCST_ENCODE_SHIFT_JIS);
                    }
                    SClsCommonFile.SetAttribute(pathIni, null, true);

                    return pathIni;

                } catch (Exception ex) {
                    string exceptionMessage = string.Empty;
                    exceptionMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                    exceptionMessage += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                    exceptionMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                    exceptionMessage += "--------------------------------------------------" + Environment.NewLine;
                    exceptionMessage += ex.Message;
                    throw new Exception(exceptionMessage, ex);
                }

            } finally {
                if (instance != null) {
                    GC.ReRegisterForFinalize(instance);
                    instance = null;
                }
            }
        }


        /// <summary>
        /// フラグを ComboBox にセットする
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="prmretComboBox"></param>
        /// <param name="paramIsNotNull"></param>
        internal static void SetComboBoxFlag<T>(ref ComboBox prmretComboBox, bool paramIsNotNull = true) where T : KentanFutan.Interface.IClsFlag {
            KentanFutan.Interface.IClsFlag instance = null;
            ClsCommonDataSourceConvert converter = null;

            try {
                if (prmretComboBox == null) {
                    throw new ExCommonParameter();
                }

                // Fields are discovered with the library's field binding flags; a flag class with
                // no matching fields stops here, with its type name in the message.
                Type type = typeof(T);
                FieldInfo[] fields = type.GetFields(SClsCommonInfo.GCST_BINDING_FLAGS_FIELD);
                if (fields == null || fields.Length < 1) {
                    throw new ExCommonSystem("フラグ情報が見つかりません。[{0}]", type.Name);
                }

                // An instance is needed because GetValue below reads field values from it; for
                // static fields the instance is ignored.
                instance = NewInstanceFlag<T>();
                if (instance == null) {
                    throw new ExCommonSystem("フラグインスタンス生成失敗。");
                }

                List<ClsValueName> names = new List<ClsValueName>();
                foreach (FieldInfo field in fields) {
                    // Only fields typed exactly as ClsValueName are collected; a class that has
                    // fields but none of that type fails the next check.
                    if (field.FieldType.Equals(typeof(ClsValueName))) {
                        names.Add((ClsValueName)field.GetValue(instance));
                    }
                }
                if (names == null || names.Count < 1) {
                    throw new ExCommonSystem("フラグデータが見つかりません。");
                }

                // Value is a string (GetFlagName calls ToUpper on it), so the sort is by text, not
                // number: values "2", "10", "1" come out as "1", "10", "2".
                List<ClsValueName> namesOrdered = names.OrderBy((d) => d.Value).ToList();

                // Pairs go into the converter in sorted order; SetComboBox then binds them to the
                // box passed by reference, with paramIsNotNull passed through unchanged.
                converter = new ClsCommonDataSourceConvert();
                foreach (ClsValueName valueName in namesOrdered.ToList()) {
                    converter.Add(valueName.Value, valueName.Name);
                }
                converter.SetComboBox(ref prmretComboBox, paramIsNotNull);

            } catch (Exception ex) {
                string exceptionMessage = string.Empty;
                exceptionMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                exceptionMessage += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                exceptionMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                exceptionMessage += "--------------------------------------------------" + Environment.NewLine;
                exceptionMessage += ex.Message;
                throw new Exception(exceptionMessage, ex);

            } finally {
                if (instance != null) {
                    GC.ReRegisterForFinalize(instance);
                    instance = null;
                }
                // The converter is closed in finally, whether binding succeeded or failed.
                SClsCommonUtil.CloseConverter(ref converter);
            }
        }


        /// <summary>
        /// App.config の項目を返す
        /// </summary>
        /// <param name="paramKey"></param>
        /// <returns></returns>
        internal static string GetExeConfigValue(string paramKey) {
            try {
                if (SClsCommonUtil.IsNullValue(paramKey)) {
                    throw new ExCommonParameter();
                }

                // AppSettings returns null for an absent key, so a missing entry and a broken
                // config file both reach the caller as null.
                return System.Configuration.ConfigurationManager.AppSettings[paramKey];

            } catch (System.Configuration.ConfigurationErrorsException ex) {
                GC.ReRegisterForFinalize(ex);
                ex = null;
                return null;

            } catch (Exception ex) {
                string exceptionMessage = string.Empty;
                exceptionMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                exceptionMessage += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                exceptionMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                exceptionMessage += "--------------------------------------------------" + Environment.NewLine;
                exceptionMessage += ex.Message;
                throw new Exception(exceptionMessage, ex);
            }
        }


        /// <summary>
        /// レセプト連名簿CSV出力用のフォルダパスをフルパスで取得
        /// </summary>
        /// <returns></returns>
        internal static string GetCsvDirRenmeibo() {
            string dirRunning = null;
            string dirRenmeibo = null;

            try {
                dirRunning = SClsCommonDirectory.GetPathRunning();
                if (SClsCommonUtil.IsNullValue(dirRunning) || !SClsCommonDirectory.IsDirectory(dirRunning)) {
                    throw new ExCommonSystem("実行フォルダが不明。");
                }

                // Normalized by reference so the folder name constant is appended inside the
                // running folder.
                SClsCommonDirectory.PathSeparator(ref dirRunning);
                dirRenmeibo = dirRunning + SClsInfo.ICST_DIR_NAME_RENMEIBO_CSV;
                // The folder is created on demand, so the returned path always names an existing
                // directory.
                if (!SClsCommonDirectory.IsDirectory(dirRenmeibo)) {
                    SClsCommonDirectory.DirectoryCreate(dirRenmeibo);
                }
                // Normalized again so callers can append a file name directly to the result.
                SClsCommonDirectory.PathSeparator(ref dirRenmeibo);
                return dirRenmeibo;

            } catch (Exception ex) {
                string exceptionMessage = string.Empty;
                exceptionMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                exceptionMessage += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                exceptionMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                exceptionMessage += "--------------------------------------------------" + Environment.NewLine;
                exceptionMessage += ex.Message;
                throw new Exception(exceptionMessage, ex);
            }
        }


        /// <summary>
        /// Entityクラスのインスタンスを生成
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        internal static T NewInstanceEntity<T>() where T : KentanFutan.Interface.IClsEntity {
            // Same reflection factory as NewInstanceFlag, but internal and constrained to entity
            // types; private parameterless constructors are accepted.
            ConstructorInfo constructor = null;

            try {
                try {
                    constructor = typeof(T).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { }, null);
                    return (T)constructor.Invoke(new object[] { });
                } catch (TargetInvocationException ex) {
                    if (ex.InnerException == null) {
                        throw ex;
                    }
                    throw ex.InnerException;

                } catch (Exception ex) {
                    throw ex;
                }

            } catch (Exception ex) {
                string exceptionMessage = string.Empty;
                exceptionMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                exceptionMessage += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                exceptionMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                exceptionMessage += "--------------------------------------------------" + Environment.NewLine;
                exceptionMessage += ex.Message;
                throw new Exception(exceptionMessage, ex);
            }
        }


        /// <summary>
        /// Entityクラス間のデータコピー
        /// </summary>
        /// <param name="paramFrom"></param>
        /// <param name="prmretTo"></param>
        internal void CopyEntity(KentanFutan.Class.Abstract.AClsEntityTable paramFrom, ref object prmretTo) {
            try {
                // prmretTo is passed by reference, but only its properties are set; the reference
                // itself is never replaced.
                if (paramFrom == null || prmretTo == null) {
                    throw new ExCommonParameter();
                }

                PropertyInfo[] propertys = paramFrom.GetType().GetProperties(SClsCommonInfo.GCST_BINDING_FLAGS_PROPERTY);
                if (propertys == null) {
                    throw new ExCommonSystem("Entityに有効なプロパティが存在しません。[{0}]", paramFrom.GetType().Name);
                }

                foreach (PropertyInfo property in propertys) {
                    if (property.CanRead) {
                        // The target property is looked up by the source property's name with the
                        // same binding flags, so names must match exactly.
                        PropertyInfo propertyTo = prmretTo.GetType().GetProperty(property.Name, SClsCommonInfo.GCST_BINDING_FLAGS_PROPERTY);
                        // A property is copied only when it is readable on the source, writable on
                        // the target and of exactly the same type; an int source and an int?
                        // target, or differently named members, are skipped without error.
                        if (propertyTo != null && propertyTo.CanWrite && property.PropertyType.Equals(propertyTo.PropertyType)) {
                            // The getter's result is assigned as is, so reference-type values end
                            // up shared by both objects.
                            propertyTo.SetValue(prmretTo, property.GetValue(paramFrom, null), null);
                        }
                    }
                }
            } catch (Exception ex) {
                string exceptionMessage = string.Empty;
                exceptionMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                exceptionMessage += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                exceptionMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                exceptionMessage += "--------------------------------------------------" + Environment.NewLine;
                exceptionMessage += ex.Message;
                throw new Exception(exceptionMessage, ex);
            }
        }


        /// <summary>
        /// DB列名が有効か
        /// </summary>
        /// <param name="paramColumn"></param>
        /// <returns></returns>
        /// <remarks>
        /// 大文字英字から始まり、最後は大文字英字か数値で終わる。
        /// アンダースコアも可。
        /// </remarks>
        internal static bool IsValidDBColumnName(string paramColumn) {
            try {
                if (SClsCommonUtil.IsNullValue(paramColumn)) {
                    throw new ExCommonParameter();
                }

                // The first alternative takes upper-case names with digits and underscores that do
                // not end in an underscore, such as SKCS_CD or A1; the second takes an upper-case
                // start followed by letters and digits, such as Name1 or A. The names _A, A_ and
                // name all fail.
                return Regex.IsMatch(paramColumn, "^([A-Z]{1,}[A-Z\\d_]*[A-Z\\d]|[A-Z]{1,}[a-zA-Z\\d]*)$");

            } catch (Exception ex) {
                string exceptionMessage = string.Empty;
                exceptionMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                exceptionMessage += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                exceptionMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                exceptionMessage += "--------------------------------------------------" + Environment.NewLine;
                exceptionMessage += ex.Message;
                throw new Exception(exceptionMessage, ex);
            }
        }


        internal static DataTable ConvEntityToDataSource(List<KentanFutan.Class.Abstract.AClsEntityTable> paramEntityList) {
            try {
                // An empty list is rejected here; a failure inside the array overload arrives
                // wrapped twice, once by each overload.
                if (paramEntityList == null || paramEntityList.Count < 1) {
                    throw new ExCommonParameter();
                }
                return ConvEntityToDataSource(paramEntityList.ToArray());

            } catch (Exception ex) {
                string exceptionMessage = string.Empty;
                exceptionMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                exceptionMessage += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                exceptionMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                exceptionMessage += "--------------------------------------------------" + Environment.NewLine;
                exceptionMessage += ex.Message;
                throw new Exception(exceptionMessage, ex);
            }
        }


        internal static DataTable ConvEntityToDataSource(KentanFutan.Class.Abstract.AClsEntityTable[] paramEntities) {
            try {
                if (paramEntities == null || paramEntities.Length < 1) {
                    throw new ExCommonParameter();
                }

                // The first entity alone supplies the table name, the column list and the column
                // types; every later entity is read with those same column names through GetValue.
                string tableName = paramEntities[0].TableName;
                if (SClsCommonUtil.IsNullValue(tableName)) {
                    throw new ExCommonSystem("テーブル名が不明。");
                }
                DataTable result = new DataTable(tableName);

                string[] columns = paramEntities[0].GetColumnsAll();
                if (columns == null || columns.Length < 1) {
                    throw new ExCommonSystem("列一覧が存在しません。");
                }

                foreach (string column in columns) {
                    // Each DataColumn gets the CLR type that the first entity reports for that
                    // column, so stored values must fit that type.
                    result.Columns.Add(column, paramEntities[0].GetColumnType(column));
                }

                foreach (KentanFutan.Class.Abstract.AClsEntityTable entity in paramEntities) {
                    DataRow row = result.NewRow();
                    foreach (string column in columns) {
                        // The DataRow indexer checks each value against the column's DataType and
                        // throws when it cannot store the value; that error is wrapped below.
                        row[column] = entity.GetValue(column);
                    }
                    result.Rows.Add(row);
                }
                // AcceptChanges marks every added row as Unchanged, so the returned table holds no
                // pending inserts for GetChanges or a DataAdapter.
                result.AcceptChanges();
                return result;

            } catch (Exception ex) {
                string exceptionMessage = string.Empty;
                exceptionMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                exceptionMessage += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                exceptionMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                exceptionMessage += "--------------------------------------------------" + Environment.NewLine;
                exceptionMessage += ex.Message;
                throw new Exception(exceptionMessage, ex);
            }
        }


        /// <summary>
        /// AClsEntityTable を テーブル作成のSQLに変換
        /// </summary>
        /// <param name="paramDrop"></param>
        /// <returns></returns>
        internal static string ConvEntitySQLCreateTable<T>(bool paramDrop = false) where T : KentanFutan.Class.Abstract.AClsEntityTable {
            KentanFutan.Class.Abstract.AClsEntityTable instance = null;

            try {
                string tableName = null;
                string[] columns = null;
                List<string> columnInfos = null;
                List<string> defPrimaryKeys = null;
                List<string> defUniqueKeys = null;
                List<string> result = null;

                // A fresh T is created only to read its metadata, and it is disposed in finally.
                instance = NewInstanceEntity<T>();
                tableName = instance.TableName;
                if (SClsCommonUtil.IsNullValue(tableName)) {
                    throw new ExCommonSystem("テーブル名が不明。");
                }
                // The drop form returns before the columns are read, so it needs only a table
                // name, for example DROP TABLE [Name].
                if (paramDrop) {
                    return string.Format("DROP TABLE [{0}]", tableName);
                }

                columns = instance.GetColumnsAll();
                if (columns == null || columns.Length < 1) {
                    throw new ExCommonSystem("列一覧が不明。");
                }

                columnInfos = new List<string>();
                defPrimaryKeys = new List<string>();
                defUniqueKeys = new List<string>();

                foreach (string column in columns) {
                    // Column names are wrapped in square brackets, which SQLite accepts as
                    // identifier quoting, so reserved words can be used as names.
                    string columnInfo = string.Format("[{0}]", column);
                    KentanFutan.Class.Attrib.ATClsFieldTable attribColumn = instance.GetColumnAttrib(column);
                    if (attribColumn == null) {
                        throw new ExCommonSystem("属性が不明。[{0}]", column);
                    }

                    // The enum member's name is written as the column type, except AUTOINCREMENT,
                    // which becomes INTEGER because SQLite allows AUTOINCREMENT only on an INTEGER
                    // PRIMARY KEY column.
                    columnInfo += " " + (attribColumn.ColumnType != KentanFutan.EnumInternal.SQLiteColumnType.AUTOINCREMENT ? Enum.GetName(attribColumn.ColumnType.GetType(), attribColumn.ColumnType) : Enum.GetName(typeof(KentanFutan.EnumInternal.SQLiteColumnType), KentanFutan.EnumInternal.SQLiteColumnType.INTEGER));
                    if (attribColumn.NotNull) {
                        columnInfo += " NOT NULL";
                    }

                    // Defaults by type: BOOLEAN gets (0=1), which SQLite evaluates to 0 (false);
                    // DATETIME and TEXT get NULL; INTEGER gets 0 and REAL gets 0.0. Any other
                    // member stops generation, naming the member. AUTOINCREMENT columns get no
                    // default.
                    if (attribColumn.ColumnType != KentanFutan.EnumInternal.SQLiteColumnType.AUTOINCREMENT) {
                        if (attribColumn.ColumnType == KentanFutan.EnumInternal.SQLiteColumnType.BOOLEAN) {
                            columnInfo += " DEFAULT (0=1)";
                        } else if (attribColumn.ColumnType == KentanFutan.EnumInternal.SQLiteColumnType.DATETIME) {
                            columnInfo += " DEFAULT NULL";
                        } else if (attribColumn.ColumnType == KentanFutan.EnumInternal.SQLiteColumnType.INTEGER) {
                            columnInfo += " DEFAULT 0";
                        } else if (attribColumn.ColumnType == KentanFutan.EnumInternal.SQLiteColumnType.REAL) {
                            columnInfo += " DEFAULT 0.0";
                        } else if (attribColumn.ColumnType == KentanFutan.EnumInternal.SQLiteColumnType.TEXT) {
                            columnInfo += " DEFAULT NULL";
                        } else {
                            throw new ExCommonSystem("無効な型です。[{0}]", Enum.GetName(attribColumn.ColumnType.GetType(), attribColumn.ColumnType));
                        }
                    }

                    // The key is declared inline on this column; the next check keeps it out of
                    // the table-level PRIMARY KEY list, so the key is not declared twice.
                    if (attribColumn.ColumnType == KentanFutan.EnumInternal.SQLiteColumnType.AUTOINCREMENT) {
                        columnInfo += " PRIMARY KEY AUTOINCREMENT";
                    }

                    if (attribColumn.ColumnType != KentanFutan.EnumInternal.SQLiteColumnType.AUTOINCREMENT
                        && attribColumn.Primary) {
                        defPrimaryKeys.Add(column);
                    }

                    // All Unique columns are gathered into a single UNIQUE clause, so with two
                    // such columns the constraint covers their combination, not each column alone.
                    if (attribColumn.Unique) {
                        defUniqueKeys.Add(column);
                    }

                    columnInfos.Add(columnInfo);
                }

                if (defPrimaryKeys != null && defPrimaryKeys.Count > 0) {
                    // Columns are joined with "],[" inside outer brackets: Primary columns A and B
                    // give PRIMARY KEY ([A],[B]).
                    columnInfos.Add(string.Format("PRIMARY KEY ([{0}])", string.Join("],[", defPrimaryKeys.ToArray())));
                }

                if (defUniqueKeys != null && defUniqueKeys.Count > 0) {
                    columnInfos.Add(string.Format("UNIQUE ([{0}])", string.Join("],[", defUniqueKeys.ToArray())));
                }

                result = new List<string>();
                result.Add(string.Format("CREATE TABLE [{0}] (", tableName));
                // Each item is tab-indented, and all but the last get a trailing comma. An
                // AUTOINCREMENT NotNull column ID plus a Unique TEXT column NAME on table T gives
                // the lines CREATE TABLE [T] (, [ID] INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                // [NAME] TEXT DEFAULT NULL, UNIQUE ([NAME]) and ), joined by Environment.NewLine.
                for (int i = 0; i < columnInfos.Count; i++) {
                    result.Add(SClsCommonInfo.GCST_CHAR_TAB + columnInfos[i] + (i != columnInfos.Count - 1 ? "," : string.Empty));
                }
                result.Add(")");

                return result == null || result.Count < 1 ? null : string.Join(Environment.NewLine, result.ToArray());

            } catch (Exception ex) {
                string exceptionMessage = string.Empty;
                exceptionMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                exceptionMessage += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                exceptionMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                exceptionMessage += "--------------------------------------------------" + Environment.NewLine;
                exceptionMessage += ex.Message;
                throw new Exception(exceptionMessage, ex);

            } finally {
                if (instance != null) {
                    // The metadata instance is disposed on success and on failure, because finally
                    // runs on both paths.
                    instance.Dispose();
                    GC.ReRegisterForFinalize(instance);
                    instance = null;
                }
            }
        }


        /// <summary>
        /// AClsEntityTable を インデックス作成のSQLに変換
        /// </summary>
        /// <param name="paramDrop"></param>
        /// <returns></returns>
        internal static string ConvEntitySQLCreateIndex<T>(bool paramDrop = false) where T : KentanFutan.Class.Abstract.AClsEntityTable {
            KentanFutan.Class.Abstract.AClsEntityTable instance = null;

            try {
                string indexName = null;
                string tableName = null;
                string[] columns;

                // A fresh T is created only to read its index metadata.
                instance = NewInstanceEntity<T>();
                indexName = instance.IndexName;
                // An entity without an index name yields null for both the create and the drop
                // form, so callers must treat null as nothing to run.
                if (SClsCommonUtil.IsNullValue(indexName)) {
                    return null;
                }
                if (paramDrop) {
                    return string.Format("DROP INDEX [{0}]", indexName);
                }

                tableName = instance.TableName;
                if (SClsCommonUtil.IsNullValue(tableName)) {
                    throw new ExCommonSystem("テーブル名が不明。");
                }

                columns = instance.GetColumnsIndex();
                if (columns == null || columns.Length < 1) {
                    throw new ExCommonSystem("インデックス対象列が不明。");
                }

                // All index columns go into one index, in GetColumnsIndex order: index IX on table
                // T with columns A and B gives CREATE INDEX [IX] ON [T] ([A],[B]).
                return string.Format("CREATE INDEX [{0}] ON [{1}] ([{2}])", new string[] { indexName, tableName, string.Join("],[", columns) });

            } catch (Exception ex) {
                string exceptionMessage = string.Empty;
                exceptionMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                exceptionMessage += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                exceptionMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                exceptionMessage += "--------------------------------------------------" + Environment.NewLine;
                exceptionMessage += ex.Message;
                throw new Exception(exceptionMessage, ex);

            } finally {
                if (instance != null) {
                    instance.Dispose();
                    GC.ReRegisterForFinalize(instance);
                    instance = null;
                }
            }
        }


        /// <summary>
        /// バックアップ取得用のフォルダパスをフルパスで取得
        /// </summary>
        /// <returns></returns>
        internal static string GetCsvDirBackup() {
            string dirRunning = null;
            string dirBackup = null;

            try {
                dirRunning = SClsCommonDirectory.GetPathRunning();
                if (SClsCommonUtil.IsNullValue(dirRunning) || !SClsCommonDirectory.IsDirectory(dirRunning)) {
                    throw new ExCommonSystem("実行フォルダが不明。");
                }

                // Normalized by reference so the backup folder name is appended inside the running
                // folder.
                SClsCommonDirectory.PathSeparator(ref dirRunning);
                // The folder name is a literal with its own trailing backslash; it is created on
                // demand, so the returned directory exists.
                dirBackup = dirRunning + "バックアップファイル\\";
                if (!SClsCommonDirectory.IsDirectory(dirBackup)) {
                    SClsCommonDirectory.DirectoryCreate(dirBackup);
                }
                SClsCommonDirectory.PathSeparator(ref dirBackup);

                return dirBackup;

            } catch (Exception ex) {
                string exceptionMessage = string.Empty;
                exceptionMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                exceptionMessage += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                exceptionMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                exceptionMessage += "--------------------------------------------------" + Environment.NewLine;
                exceptionMessage += ex.Message;
                throw new Exception(exceptionMessage, ex);
            }
        }


        /// <summary>
        /// ３歳未満判定
        /// </summary>
        /// <returns></returns>
        internal static bool Is3Miman(string birthYmd, string shinryoYm) {
            _clsLog.Output("***** [SClsUtil]：３歳未満チェック処理開始 *****");
            _clsLog.Output("[SClsUtil:３歳未満チェック] 生年月日:" + birthYmd + " 診療年月:" + shinryoYm);

            try {
                // Inputs are read by position: birthYmd as yyyyMMdd and shinryoYm as yyyyMM, using
                // only its first six characters. short.Parse throws on non-digits and Substring
                // throws on short strings; both errors reach the wrapper, and the log records them
                // first.
                int sa = (short.Parse(shinryoYm.Substring(0, 4)) - short.Parse(birthYmd.Substring(0, 4)));
                int sa2 = (short.Parse(shinryoYm.Substring(4, 2)) - short.Parse(birthYmd.Substring(4, 2)));

                // Four or more calendar years between the years means the child is already three
                // or older.
                if (sa >= 4) {
                    _clsLog.Output("[SClsUtil:３歳未満チェック] [結果:false]");
                    return false;
                }

                // With exactly three years between them, a later treatment month means the third
                // birthday has passed; the same month counts as passed only when the birth day is
                // the 1st. Birth 20200515 gives true for 202305 and false for 202306; birth
                // 20200501 gives false for 202305.
                if (sa == 3) {
                    if (sa2 > 0) {
                        _clsLog.Output("[SClsUtil:３歳未満チェック] [結果:false]");
                        return false;
                    }
                    if (sa2 == 0 && short.Parse(birthYmd.Substring(6, 2)) == 1) {
                        _clsLog.Output("[SClsUtil:３歳未満チェック] [結果:false]");
                        return false;
                    }
                }

                // Any year difference under three ends here as true, including a negative one for
                // a treatment month before the birth year.
                _clsLog.Output("[SClsUtil:３歳未満チェック] [結果:true]");

                return true;

            } catch (Exception ex) {
                _clsLog.Output("!!!!!【異常】[SClsUtil]：３歳未満チェックでエラー発生(" + ex.Message + ")");

                string exceptionMessage = string.Empty;

                exceptionMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                exceptionMessage += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                exceptionMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                exceptionMessage += "--------------------------------------------------" + Environment.NewLine;
                exceptionMessage += ex.Message;

                throw new Exception(exceptionMessage, ex);
			
            } finally {
                // The end marker is logged on every path, after a result or after an error.
                _clsLog.Output("***** [SClsUtil]：３歳未満チェック処理終了 *****");
            }
        }


        /// <summary>
        /// 未就学児判定判定
        /// </summary>
        /// <returns></returns>
        internal static bool IsShogaku(string birthYmd, string shinryoYm, string juyusyashono) {
            _clsLog.Output("***** [SClsUtil]：未就学児チェック処理開始 *****");
            _clsLog.Output("[SClsUtil:３歳未満チェック] 生年月日:" + birthYmd + " 診療年月:" + shinryoYm);

            bool flag = false;

            try {
                // The age threshold in years is chosen from the treatment month and the first two
                // characters of juyusyashono. The ifs run in order and later ones overwrite
                // earlier ones. The result is 18 from 202308 on. From 202104 to 202307 it is 18
                // for prefix 02 or 05, otherwise 15. From 202008 to 202103 it is 18 for prefix 05,
                // otherwise 15. From 201908 to 202007 it is 12, and before that 6.
                int iJyusyotearsu = 18;

                // shinryoYm is parsed whole, so it must be exactly six digits for these
                // comparisons against yyyyMM constants to hold; juyusyashono is read only when the
                // date half of an && is true.
                if (int.Parse(shinryoYm) < 202308) {
                    iJyusyotearsu = 15;
                }
                if (int.Parse(shinryoYm) >= 202104 && "02".Equals(juyusyashono.Substring(0, 2))) {
                    iJyusyotearsu = 18;
                }

                if (int.Parse(shinryoYm) >= 202008 && "05".Equals(juyusyashono.Substring(0, 2))) {
                    iJyusyotearsu = 18;
                }

                if (int.Parse(shinryoYm) < 202008) {
                    iJyusyotearsu = 12;
                }
                if (int.Parse(shinryoYm) < 201908) {
                    iJyusyotearsu = 6;
                }

                STClsCommonDateCalc clsDateCalc = STClsCommonDateCalc.GetInstance();
                // birthYmd must be exactly yyyyMMdd, with the invariant culture, or ParseExact
                // throws; the threshold years are then added with DateAdd and DateInterval.year.
                DateTime dataYmd = clsDateCalc.DateAdd(DateInterval.year, iJyusyotearsu, DateTime.ParseExact(birthYmd, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
                // Births from May on, and April births other than the 1st, get one more year;
                // births from January to March and on April 1 do not.
                if (5 <= short.Parse(birthYmd.Substring(4, 2))) {
                    dataYmd = clsDateCalc.DateAdd(DateInterval.year, (short)1, dataYmd);
                } else {
                    if ((short.Parse(birthYmd.Substring(4, 2)) == 4) && (short.Parse(birthYmd.Substring(6, 2)) != 1)) {
                        dataYmd = clsDateCalc.DateAdd(DateInterval.year, (short)1, dataYmd);
                    }
                }

                // The first four characters of the date's default string, slashes removed, are
                // taken as the year and "04" is appended. With threshold 15, birth 20100515
                // becomes 2025, then 2026 with the extra year, giving 202604: 202603 is true and
                // 202604 is false. Birth 20100401 gives 202504.
                string hikakuBirthYmd = dataYmd.ToString().Replace("/", "").Substring(0, 4) + "04";
                if (int.Parse(shinryoYm.Substring(0, 6)) < int.Parse(hikakuBirthYmd)) {
                    flag = true;
                }

                _clsLog.Output("[SClsUtil:未就学児チェック] [結果:" + flag + "]");

                return flag;

            } catch (Exception ex) {
                _clsLog.Output("!!!!!【異常】[SClsUtil]：未就学児チェックでエラー発生(" + ex.Message + ")");

                string exceptionMessage = string.Empty;

                exceptionMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                exceptionMessage += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                exceptionMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                exceptionMessage += "--------------------------------------------------" + Environment.NewLine;
                exceptionMessage += ex.Message;

                throw new Exception(exceptionMessage, ex);

            } finally {
                _clsLog.Output("***** [SClsUtil]：未就学児チェック処理終了 *****");
            }
        }


        internal static void DisposeEntity<T>(ref T prmretEntity) where T : KentanFutan.Interface.IClsEntity {
            try {
                if (prmretEntity != null) {
                    // The entity is disposed before the caller's variable is cleared.
                    prmretEntity.Dispose();
                    GC.ReRegisterForFinalize(prmretEntity);
                    prmretEntity = default(T);
                }
                // The caller's variable is reset through ref on every path, so a null entity is
                // accepted and a second call does nothing.
                prmretEntity = default(T);

            } catch (Exception ex) {
                string exceptionMessage = string.Empty;
                exceptionMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                exceptionMessage += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                exceptionMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                exceptionMessage += "--------------------------------------------------" + Environment.NewLine;
                exceptionMessage += ex.Message;
                throw new Exception(exceptionMessage, ex);
            }
        }


        /// <summary>
        /// Flag から名称を取得する
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="paramValue"></param>
        /// <param name="resultName"></param>
        /// <returns></returns>
        internal static bool TryFlagName<T>(string paramValue, out string resultName) where T : KentanFutan.Interface.IClsFlag {
            try {
                // The out parameter is assigned first, as C# requires on every return path; a
                // blank paramValue still throws, wrapped, rather than returning false.
                resultName = null;

                if (SClsCommonUtil.IsNullValue(paramValue)) {
                    throw new ExCommonParameter();
                }

                // Any failure in GetFlagName, whether no matching value, a class without fields or
                // a constructor error, is swallowed and becomes a null name.
                try {
                    resultName = GetFlagName<T>(paramValue);
                } catch (Exception) {
                    resultName = null;
                }
                // true only for a non-blank name, so an entry whose name is blank counts as no
                // match.
                return !SClsCommonUtil.IsNullValue(resultName);

            } catch (Exception ex) {
                string exceptionMessage = string.Empty;
                exceptionMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                exceptionMessage += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                exceptionMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                exceptionMessage += "--------------------------------------------------" + Environment.NewLine;
                exceptionMessage += ex.Message;
                throw new Exception(exceptionMessage, ex);
            }
        }


        /// <summary>
        /// Flag から名称を取得する
        /// </summary>
        /// <param name="paramValue"></param>
        /// <returns></returns>
        internal static string GetFlagName<T>(string paramValue) where T : KentanFutan.Interface.IClsFlag {
            KentanFutan.Interface.IClsFlag instance = null;

            try {
                if (SClsCommonUtil.IsNullValue(paramValue)) {
                    throw new ExCommonParameter();
                }

                Type type = typeof(T);
                // Same field discovery as SetComboBoxFlag, so both methods see the same set of
                // ClsValueName fields.
                FieldInfo[] fields = type.GetFields(SClsCommonInfo.GCST_BINDING_FLAGS_FIELD);
                if (fields == null || fields.Length < 1) {
                    throw new ExCommonSystem("フラグ情報が見つかりません。[{0}]", type.Name);
                }


                // The instance supplies the field values read by GetValue in the loop.
                instance = NewInstanceFlag<T>();
                if (instance == null) {
                    throw new ExCommonSystem("インスタンス生成に失敗。");
                }

                foreach (FieldInfo field in fields) {
                    if (field.FieldType.Equals(typeof(ClsValueName))) {
                        ClsValueName valueName = (ClsValueName)field.GetValue(instance);
                        // ToUpper on both sides makes the match case-insensitive, so "a" finds
                        // Value "A"; the first matching field returns at once.
                        if (paramValue.ToUpper().Equals(valueName.Value.ToUpper())) {
                            return valueName.Name;
                        }
                    }
                }
                // Reached only when no field matched; the message carries the type name and the
                // value looked up.
                throw new ExCommonSystem("フラグに名称が存在しません。[{0}.{1}]", new string[] { type.Name, paramValue });

            } catch (Exception ex) {
                string exceptionMessage = string.Empty;
                exceptionMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                exceptionMessage += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                exceptionMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                exceptionMessage += "--------------------------------------------------" + Environment.NewLine;
                exceptionMessage += ex.Message;
                throw new Exception(exceptionMessage, ex);

            } finally {
                if (instance != null) {
                    GC.ReRegisterForFinalize(instance);
                    instance = null;
                }
            }
        }


        /// <summary>
        /// Flag に該当する値かどうか
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="paramValue"></param>
        /// <returns></returns>
        internal static bool IsFlagValue<T>(string paramValue) where T : KentanFutan.Interface.IClsFlag {
            try {
                // A blank value is rejected here, before TryFlagName, so it throws (wrapped)
                // instead of returning false.
                if (SClsCommonUtil.IsNullValue(paramValue)) {
                    throw new ExCommonParameter();
                }
                string resultName;
                return TryFlagName<T>(paramValue, out resultName);

            } catch (Exception ex) {
                string exceptionMessage = string.Empty;
                exceptionMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                exceptionMessage += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                exceptionMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                exceptionMessage += "--------------------------------------------------" + Environment.NewLine;
                exceptionMessage += ex.Message;
                throw new Exception(exceptionMessage, ex);
            }
        }


        /// <summary>
        /// [null, DBNull, 空符合, 空白文字（半角／全角）のみの文字列, 日付型の場合 0001/01/01] is true
        /// </summary>
        /// <param name="paramValue"></param>
        /// <returns></returns>
        internal static bool IsNullValue(object paramValue) {
            try {
                bool result = (paramValue == null || DBNull.Value.Equals(paramValue) || String.IsNullOrEmpty(paramValue.ToString()) || String.IsNullOrEmpty(paramValue.ToString().Trim()));
                if (!result
                    && paramValue != null && paramValue is DateTime) {    // 日付型

                    // A DateTime goes through ToString and Parse and is compared with
                    // default(DateTime): 0001/01/01 00:00:00 gives true, and every other date
                    // false.
                    DateTime value = DateTime.Parse(paramValue.ToString());
                    result = value.Equals(default(DateTime));
                }

                return result;

            } catch (Exception ex) {
                string exceptionMessage = string.Empty;
                exceptionMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                exceptionMessage += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                exceptionMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                exceptionMessage += "--------------------------------------------------" + Environment.NewLine;
                exceptionMessage += ex.Message;
                throw new Exception(exceptionMessage, ex);
            }
        }


        internal static void AddControlEvent(Control.ControlCollection paramControls) {
            // Only controls directly in the given collection are visited; controls nested inside
            // panels or group boxes are not.
            foreach(Control control in paramControls) {
                // The type test is exact, so subclasses of TextBox or ComboBox other than the two
                // listed are skipped; each call attaches another handler to the same controls.
                if(control.GetType().Equals(typeof(System.Windows.Forms.TextBox)) ||
                    control.GetType().Equals(typeof(KentanFutan.Window.JyukyushashoNoTextBox)) ||
                    control.GetType().Equals(typeof(KentanFutan.Window.NumericTextBox)) ||
                     control.GetType().Equals(typeof(System.Windows.Forms.ComboBox))) {

                    control.TextChanged += new EventHandler(ControlEnterWhite);

                }
            }
        }


        internal static void ControlEnterWhite(Object sender, System.EventArgs e) {
            // The cast assumes the sender is a Control; anything else throws InvalidCastException,
            // which this handler does not wrap.
            Control control = (Control)sender;
            if (control.GetType().Equals(typeof(System.Windows.Forms.TextBox)) ||
                control.GetType().Equals(typeof(KentanFutan.Window.JyukyushashoNoTextBox)) ||
                control.GetType().Equals(typeof(KentanFutan.Window.NumericTextBox)) ||
                 control.GetType().Equals(typeof(System.Windows.Forms.ComboBox))) {

                // Every text change sets the background back to white, whatever color the control
                // had.
                control.BackColor = System.Drawing.Color.White;
            }
        }

        internal static string GetSlashDate(string paramDate) {
            try {
                // Null or blank input comes back unchanged, not formatted.
                if (SClsCommonUtil.IsNullValue(paramDate)) {
                    return paramDate;
                }

                // Slashes, hyphens and dots are removed, then the result is trimmed: "2023-05-15"
                // becomes "20230515".
                string dateValue = Regex.Replace(paramDate, @"[/\-\.]", string.Empty).Trim();

                List<string> dateParts = new List<string>();

                // Only the digit count is checked and the calendar is not: "20231399" becomes
                // "2023/13/99".
                if (Regex.IsMatch(dateValue, @"^\d{8}$")) { // yyyyMMdd

                    dateParts.Add(dateValue.Substring(0, 4));   // yyyy
                    dateParts.Add(dateValue.Substring(4, 2));   // MM
                    dateParts.Add(dateValue.Substring(6, 2));   // dd

                } else if (Regex.IsMatch(dateValue, @"^\d{6}$")) {  // yyyyMM

                    dateParts.Add(dateValue.Substring(0, 4));   // yyyy
                    dateParts.Add(dateValue.Substring(4, 2));   // MM

                } else {

                    // Any other shape returns the original input, separators included: "2023.5"
                    // strips to the five digits "20235", so "2023.5" comes back.
                    return paramDate;

                }

                return string.Join("/", dateParts.ToArray());

            } catch (Exception ex) {
                string exceptionMessage = string.Empty;
                exceptionMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                exceptionMessage += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                exceptionMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                exceptionMessage += "--------------------------------------------------" + Environment.NewLine;
                exceptionMessage += ex.Message;
                throw new Exception(exceptionMessage, ex);
            }
        }


        /// <summary>
        /// Entityの列かどうか
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="paramColumn"></param>
        /// <returns></returns>
        internal static bool IsEntityColumn<T>(string paramColumn) where T : KentanFutan.Class.Abstract.AClsEntityTable {
            T entity = default(T);

            try {
                if (SClsCommonUtil.IsNullValue(paramColumn)) {
                    throw new ExCommonParameter();
                }

                // A fresh entity answers IsColumn; DisposeEntity in finally handles both an
                // instance and a null left by a failed creation.
                entity = NewInstanceEntity<T>();
                return entity.IsColumn(paramColumn);

            } catch (Exception ex) {
                string exceptionMessage = string.Empty;
                exceptionMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                exceptionMessage += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                exceptionMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                exceptionMessage += "--------------------------------------------------" + Environment.NewLine;
                exceptionMessage += ex.Message;
                throw new Exception(exceptionMessage, ex);

            } finally {
                DisposeEntity(ref entity);
            }
        }

        internal static bool ExistSkcsCdCheck(string paramSkcsCd) {

            DataTable dt = null;
            try {

                // The master table is fetched on each call and scanned row by row.
                dt = STClsTblFtngkMst.GetDataTable();

                foreach (DataRow row in dt.Rows) {

                    // The stored code is compared by the two characters at index 1 and 2: a stored
                    // value of "X12" matches "12". The comparison is ordinal and case-sensitive. A
                    // non-blank stored value shorter than three characters makes Substring throw,
                    // and a null paramSkcsCd throws at Equals; both errors are wrapped.
                    if (!IsNullValue(row[STClsTblFtngkMstEntity.COL_SKCS_CD]) &&
                        paramSkcsCd.Equals(row[STClsTblFtngkMstEntity.COL_SKCS_CD].ToString().Substring(1, 2)))
                        return true;
                }

                // No row matched: the method itself shows a warning box, with the code converted
                // by ToWide, and logs the code before returning false.
                STClsCommonString clsText = STClsCommonString.GetInstance();
                SClsCommonUtil.MsgBoxWarning("受給者証番号が不正です。\r\n市町村コード [" + clsText.ToWide(paramSkcsCd) + "] は、\r\nシステムに登録されていません。");
                _clsLog.Output("【警告】市町村コード [" + paramSkcsCd + "] は、負担額マスタに存在しません");

                return false;

            } catch (Exception ex) {

                string exceptionMessage = string.Empty;

                exceptionMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                exceptionMessage += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                exceptionMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                exceptionMessage += "--------------------------------------------------" + Environment.NewLine;
                exceptionMessage += ex.Message;

                throw new Exception(exceptionMessage, ex);
            } finally {
                // The fetched table is disposed after the scan on every path.
                dt.Dispose();
            }
        }

        internal static bool ExistJigyoCdCheck(string paramJigyoCd) {

            DataTable dt = null;
            try {

                dt = STClsTblFtngkMst.GetDataTable();

                foreach (DataRow row in dt.Rows) {

                    // Unlike the municipality check, the whole stored value is compared with
                    // paramJigyoCd, ordinal and case-sensitive.
                    if (!IsNullValue(row[STClsTblFtngkMstEntity.COL_JIGYO_CD]) &&
                        paramJigyoCd.Equals(row[STClsTblFtngkMstEntity.COL_JIGYO_CD].ToString()))
                        return true;
                }

                // No row matched: the method shows the warning, logs the code and returns false,
                // so callers need not report it again.
                STClsCommonString clsText = STClsCommonString.GetInstance();
                SClsCommonUtil.MsgBoxWarning("受給者証番号が不正です。\r\n事業コード [" + clsText.ToWide(paramJigyoCd) + "] は、\r\nシステムに登録されていません。");
                _clsLog.Output("【警告】事業コード [" + paramJigyoCd + "] は、負担額マスタに存在しません");

                return false;

            } catch (Exception ex) {

                string exceptionMessage = string.Empty;

                exceptionMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                exceptionMessage += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                exceptionMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                exceptionMessage += "--------------------------------------------------" + Environment.NewLine;
                exceptionMessage += ex.Message;

                throw new Exception(exceptionMessage, ex);
            } finally {
                dt.Dispose();
            }
        }

        internal static void DisposeSingleton() {
            try {
                // The master-table singletons are released first, then command parameters and
                // configuration, and the SQLite connection last; an exception from any call skips
                // the rest of the list.
                STClsMasterTableCodeMst.DoDispose();
                STClsMasterTableFtngkMst.DoDispose();
                STClsMasterTableNenSeiMst.DoDispose();
                STClsMasterTablePassInfo.DoDispose();
                STClsMasterTableRenmeibo.DoDispose();
                STClsMasterTableSkcsMst.DoDispose();
                STClsMasterTableSysInfo.DoDispose();

                STClsCmdParm.DoDispose();
                STClsConfig.DoDispose();
                STClsSQLiteConnect.DoDispose();

            } catch (Exception e) {
                string exceptionMessage = string.Empty;
                exceptionMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                exceptionMessage += Regex.Match(e.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                exceptionMessage += "エラー種類：" + e.GetType().Name + Environment.NewLine;
                exceptionMessage += "--------------------------------------------------" + Environment.NewLine;
                exceptionMessage += e.Message;
                throw new Exception(exceptionMessage, e);
            } finally {
                // A collection is forced in finally, so it runs even when one of the releases
                // failed.
                GC.Collect();
            }
        }



    }
}
