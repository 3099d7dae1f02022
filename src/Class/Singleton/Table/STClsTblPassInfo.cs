/*
 * Caches the password information table in a static recordset and provides the operations that
 * overwrite its stored passwords. Construction reads all rows and, when the first row's current
 * password column is null, runs the password initialization statement and reads the table again.
 * Static readers return the cached table or its first row, while the update methods are instance
 * members, so callers obtain the object through GetInstance first. Each update executes one
 * statement and then reloads the whole recordset, so readers see the new values without a separate
 * refresh. Failures are rethrown wrapped with the method name, the stack trace line text and the
 * exception type.
 */
using KentanFutanLibrary.Class;
using KentanFutanLibrary.Class.Static;
using KentanFutan.Class.Singleton.Sql;
using System;
using System.Data;
using System.Reflection;
using System.Text.RegularExpressions;

namespace KentanFutan.Class.Singleton.Table
{
    /// <summary>
    /// Singletonクラス(パスワード情報テーブル)
    /// </summary>
    internal sealed class STClsTblPassInfo : KentanFutan.Class.Abstract.AClsTable
    {
        /// <summary>
        /// インスタンス生成
        /// </summary>
        private static STClsTblPassInfo _clsInstance;

        /// <summary>
        /// パスワード情報Recordset
        /// </summary>
        private static ClsCommonRecordset _passInfoRs;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private STClsTblPassInfo()
            : base(STClsTblPassInfoEntity.TBL_NAME)
        {
            try
            {
                // テーブルRecordset
                if (_passInfoRs == null)
                {
                    // Runs only while the field is null, so an instance rebuilt after DoDispose
                    // keeps the rows already loaded.
                    _passInfoRs = Conn.SQLSelect(STClsTblPassInfoSql.SELECT_ALL);

                    // テーブルにレコードがあり、
                    // かつ、本番パスワードにNULLが設定されている場合
                    // 初期化する（初期化時にNULLが入っていた）
                    if (_passInfoRs.Table != null
                        && 0 < _passInfoRs.Table.Rows.Count
                        && _passInfoRs.Table.Rows[0][STClsTblPassInfoEntity.COL_NOW_PASSWORD].Equals(DBNull.Value))
                    {
                        // Called on the object still under construction, before _clsInstance
                        // refers to it; PasswordInit replaces _passInfoRs with a fresh read.
                        PasswordInit();
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception from PasswordInit is already wrapped there, so it arrives here
                // wrapped a second time with the constructor as location.
                String strExceptionMassage = "発生場所：" +
                    MethodInfo.GetCurrentMethod().DeclaringType.Name +
                    "." +
                    MethodInfo.GetCurrentMethod().Name +
                    System.Environment.NewLine;
                strExceptionMassage +=
                    Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value +
                    System.Environment.NewLine;
                strExceptionMassage += "エラー種類：" +
                    ex.GetType().Name +
                    System.Environment.NewLine;
                strExceptionMassage += "--------------------------------------------------" +
                    System.Environment.NewLine;
                strExceptionMassage += ex.Message;
                throw new Exception(strExceptionMassage, ex);
            }
        }

        /// <summary>
        /// インスタンス生成チェック
        /// </summary>
        private static void CheckInstance()
        {
            if (_clsInstance == null)
            {
                // Same creation as GetInstance, but a failure is not wrapped again here.
                _clsInstance = new STClsTblPassInfo();
            }
        }

        /// <summary>
        /// インスタンス生成メソッド
        /// </summary>
        /// <returns></returns>
        internal static STClsTblPassInfo GetInstance()
        {
            String strExceptionMassage;
            try
            {
                if (_clsInstance == null)
                {
                    // A constructor failure is wrapped once more here with this method's name.
                    _clsInstance = new STClsTblPassInfo();
                }

                return _clsInstance;
            }
            catch (Exception ex)
            {
                strExceptionMassage = "発生場所：" +
                    MethodInfo.GetCurrentMethod().DeclaringType.Name +
                    "." +
                    MethodInfo.GetCurrentMethod().Name +
                    System.Environment.NewLine;
                strExceptionMassage +=
                    Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value +
                    System.Environment.NewLine;
                strExceptionMassage += "エラー種類：" +
                    ex.GetType().Name +
                    System.Environment.NewLine;
                strExceptionMassage += "--------------------------------------------------" +
                    System.Environment.NewLine;
                strExceptionMassage += ex.Message;
                throw new Exception(strExceptionMassage, ex);
            }
        }

        /// <summary>
        /// Singletonクラスの廃棄
        /// </summary>
        internal static void DoDispose()
        {
            try
            {
                if (_clsInstance != null)
                {
                    // Dispose is inherited from the base table class; the field is nulled
                    // afterwards so the next call creates a new instance.
                    _clsInstance.Dispose();
                    GC.ReRegisterForFinalize(_clsInstance);
                    _clsInstance = null;
                }
            }
            catch (Exception ex)
            {
                String strExceptionMassage = "発生場所：" +
                    MethodInfo.GetCurrentMethod().DeclaringType.Name +
                    "." +
                    MethodInfo.GetCurrentMethod().Name +
                    System.Environment.NewLine;
                strExceptionMassage +=
                    Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value +
                    System.Environment.NewLine;
                strExceptionMassage += "エラー種類：" +
                    ex.GetType().Name +
                    System.Environment.NewLine;
                strExceptionMassage += "--------------------------------------------------" +
                    System.Environment.NewLine;
                strExceptionMassage += ex.Message;
                throw new Exception(strExceptionMassage, ex);
            }
        }

        /// <summary>
        /// パスワード情報テーブルデータ取得
        /// </summary>
        /// <returns></returns>
        internal static DataTable GetDataTable()
        {
            CheckInstance();

            // Returns whatever table the recordset currently holds, including one with no rows.
            return _passInfoRs.Table;
        }

        /// <summary>
        /// パスワード情報テーブルデータ取得
        /// </summary>
        /// <returns></returns>
        internal static DataRow GetDataRow()
        {
            CheckInstance();

            // An empty table yields a detached row instead of null, so callers can read columns
            // without a null check.
            if (0 < _passInfoRs.Table.Rows.Count)
            {
                return _passInfoRs.Table.Rows[0];
            }
            else
            {
                // Clone copies only the schema and NewRow builds a row that is never added, so its
                // columns hold their default values and nothing is written back to the table.
                return _passInfoRs.Table.Clone().NewRow();
            }
        }

        /// <summary>
        /// 本番パスワード更新
        /// </summary>
        /// <param name="masPassword">本番パスワード</param>
        internal void UpdateMasPassword(string masPassword)
        {
            // 新しい本番パスワードを暗号化
            string encPassword = masPassword;
            // Only a value that passes the character check is encoded; any other value is stored
            // as given.
            if (SClsCommonUtil.IsPasswordValidChar(masPassword))
            {
                encPassword = SClsCommonUtil.PasswordEncode2(masPassword);
            }

            // UPDATE文作成
            string sql = string.Format(
                    STClsTblPassInfoSql.UPDATE_MAS_PASSWORD,
                    encPassword == null ? null : encPassword.Replace("'", "''"));
            // Logs the statement template with its placeholder, not the filled statement, so the
            // password value is not written to the console. Before formatting, single quotes were
            // doubled so the value fits in a quoted SQL literal, and a null value formats as empty
            // text.
            Console.WriteLine("更新SQL:" + STClsTblPassInfoSql.UPDATE_MAS_PASSWORD);

            // If the update throws, the reload is skipped and the cached recordset keeps the old
            // values.
            try
            {
                // 本番パスワードセット
                Conn.SQLExecute(sql, null);

                // 再取得
                _passInfoRs = Conn.SQLSelect(STClsTblPassInfoSql.SELECT_ALL);
            }
            catch (Exception ex)
            {
                // Wrapped like the other handlers, with this method's name as the location.
                String strExceptionMassage = "発生場所：" +
                    MethodInfo.GetCurrentMethod().DeclaringType.Name +
                    "." +
                    MethodInfo.GetCurrentMethod().Name +
                    System.Environment.NewLine;
                strExceptionMassage +=
                    Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value +
                    System.Environment.NewLine;
                strExceptionMassage += "エラー種類：" +
                    ex.GetType().Name +
                    System.Environment.NewLine;
                strExceptionMassage += "--------------------------------------------------" +
                    System.Environment.NewLine;
                strExceptionMassage += ex.Message;
                throw new Exception(strExceptionMassage, ex);
            }
        }

        /// <summary>
        /// 現在パスワード更新
        /// </summary>
        /// <param name="newPassword">現在パスワード</param>
        internal void UpdateNowPassword(string newPassword)
        {
            // UPDATE文作成
            string sql = string.Format(
                    STClsTblPassInfoSql.UPDATE_NOW_PASSWORD,
                    newPassword == null ? null : newPassword.Replace("'", "''"));
            // Unlike UpdateMasPassword, the value is written without encoding, only with single
            // quotes doubled; the console again shows only the template.
            Console.WriteLine("更新SQL:" + STClsTblPassInfoSql.UPDATE_NOW_PASSWORD);

            // If the update throws, the reload is skipped and the cache keeps the previous values.
            try
            {
                // 現在パスワードセット
                Conn.SQLExecute(sql, null);

                // 再取得
                _passInfoRs = Conn.SQLSelect(STClsTblPassInfoSql.SELECT_ALL);
            }
            catch (Exception ex)
            {
                String strExceptionMassage = "発生場所：" +
                    MethodInfo.GetCurrentMethod().DeclaringType.Name +
                    "." +
                    MethodInfo.GetCurrentMethod().Name +
                    System.Environment.NewLine;
                strExceptionMassage +=
                    Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value +
                    System.Environment.NewLine;
                strExceptionMassage += "エラー種類：" +
                    ex.GetType().Name +
                    System.Environment.NewLine;
                strExceptionMassage += "--------------------------------------------------" +
                    System.Environment.NewLine;
                strExceptionMassage += ex.Message;
                throw new Exception(strExceptionMassage, ex);
            }
        }

        /// <summary>
        /// パスワード初期化
        /// </summary>
        internal void PasswordInit()
        {
            // UPDATE文作成
            Console.WriteLine("実行SQL:" + STClsTblPassInfoSql.UPDATE_PASSWORD_INIT);

            // Executes the fixed initialization statement with no parameters, then reloads so the
            // cache reflects whatever the statement wrote.
            try
            {
                // パスワード情報を初期化
                Conn.SQLExecute(STClsTblPassInfoSql.UPDATE_PASSWORD_INIT, null);

                // 再取得
                _passInfoRs = Conn.SQLSelect(STClsTblPassInfoSql.SELECT_ALL);
            }
            catch (Exception ex)
            {
                // Wrapped here; when reached from the constructor, the exception is wrapped again
                // there.
                String strExceptionMassage = "発生場所：" +
                    MethodInfo.GetCurrentMethod().DeclaringType.Name +
                    "." +
                    MethodInfo.GetCurrentMethod().Name +
                    System.Environment.NewLine;
                strExceptionMassage +=
                    Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value +
                    System.Environment.NewLine;
                strExceptionMassage += "エラー種類：" +
                    ex.GetType().Name +
                    System.Environment.NewLine;
                strExceptionMassage += "--------------------------------------------------" +
                    System.Environment.NewLine;
                strExceptionMassage += ex.Message;
                throw new Exception(strExceptionMassage, ex);
            }
        }
    }
}
