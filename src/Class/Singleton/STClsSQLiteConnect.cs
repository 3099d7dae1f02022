using KentanFutan.Class.Static;
using KentanFutan.EnumInternal;
using KentanFutan.Interface;
using KentanFutanLibrary.Class;
using KentanFutanLibrary.Class.Error;
using KentanFutanLibrary.Class.Singleton;
using KentanFutanLibrary.Class.Static;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace KentanFutan.Class.Singleton
{
  /// <summary>
  /// SQLite接続クラス
  /// </summary>
  internal sealed class STClsSQLiteConnect : IDisposable
  {
    #region - 宣言部 -

    #region -- 定数宣言 --

    /// <summary>
    /// Password given to ZipCompress in DoBackup and to ZipExpand in DoRestore; a .bkup file can
    /// only be expanded by a build that uses the same value.
    /// </summary>
    private const string PCST_PASSWORD = "<ZIP_PASSWORD>";
    /// <summary>
    /// Name of the embedded resource holding the command-line executable; PCST_COMMAND_EXE_NAME is
    /// the bare file name that every generated batch file invokes.
    /// </summary>
    private const string PCST_COMMAND_RESOURCE_NAME = "sqlite3";
    private const string PCST_COMMAND_EXE_NAME = "sqlite3.exe";

    #endregion

    #region -- クラス内変数宣言 --

    /// <summary>
    /// Holds the one instance; GetInstance creates it on demand, and DoDispose disposes it and sets
    /// it back to null.
    /// </summary>
    private static STClsSQLiteConnect _clsInstance;
    /// <summary>
    /// Built once in the constructor from DBPath; every later Open call reuses it, so the database
    /// location cannot change while the instance lives.
    /// </summary>
    private readonly string _strConn;                       //!< 接続文字列
    /// <summary>
    /// Folder for the generated scripts, logs, executable and database copies; InitializeWorkDir
    /// deletes and recreates it before each batch-driven operation, and Dispose removes it.
    /// </summary>
    private readonly string _strDirWork;                    //!< 作業用フォルダ
    private readonly STClsCommonLog _clsLog;                //!< ログクラス
    private readonly STClsConfig _clsConfig;                //!< コンフィグクラス
    private readonly STClsCmdParm _clsParam;                //!< コマンドライン引数クラス
    /// <summary>
    /// Taken from the command-line parameters and passed through to each debug-level log call.
    /// </summary>
    private readonly bool _booDebug;                        //!< デバッグフラグ
    /// <summary>
    /// Null whenever the database is closed, because Close disposes the connection and clears this
    /// field; Opend and Closed both read it.
    /// </summary>
    private SQLiteConnection _objConn;                      //!< 接続オブジェクト
    /// <summary>
    /// Non-null only between StartTransaction and the matching Commit or Rollback; SQLExecute binds
    /// its commands to it, and Close rolls it back before disconnecting.
    /// </summary>
    private SQLiteTransaction _objTransaction;              //!< トランザクションオブジェクト

    #endregion
    #endregion

    #region << 初期処理 >>

    /// <summary>
    /// コンストラクタ
    /// </summary>
    private STClsSQLiteConnect()
    {
      // Order matters: the log, config and parameter singletons come first, then the database path
      // is resolved, then the file is ensured and opened, and only then is the work folder
      // prepared, because Open writes to the log and InitializeWorkDir needs _strDirWork.
      try
      {
        // インスタンス全体に関わる初期化
        _clsLog = STClsCommonLog.GetInstance();
        _clsConfig = STClsConfig.GetInstance();
        _clsParam = STClsCmdParm.GetInstance();
        _booDebug = _clsParam.Debug;

        // 実行フォルダ
        string strDirRun = SClsCommonDirectory.GetPathRunning();
        // Without a run folder there is no place for the database, so construction stops here
        // rather than building a path from nothing.
        if (SClsCommonUtil.IsNullValue(strDirRun))
        { throw new ExCommonSystem("実行フォルダが不明。"); }
        // DBPath below is a plain concatenation with no separator added, so it relies on strDirRun
        // ending in a separator after this call.
        SClsCommonDirectory.PathSeparator(ref strDirRun, false);

        // DBファイルパス
        this.DBPath = string.Concat(strDirRun, this.DBName);
        // The connection string holds only the data source, so every connection uses the provider
        // defaults for everything else.
        this._strConn = string.Format("Data Source={0}", this.DBPath);

        // DBファイル確認
        // 何らかの原因で削除された場合、テンプレートで再作成
        if (SClsCommonFile.IsFile(this.DBPath))
        { SClsCommonFile.SetAttribute(this.DBPath, false, null); }
        else
        {
          // The database file was not found, so the template bytes from the embedded resource
          // named by ICST_NAMESPACE are written out as a new database before anything connects.
          byte[] buf = SClsUtil.GetResourceBinary(KentanFutan.Class.Static.SClsInfo.ICST_NAMESPACE);
          File.WriteAllBytes(this.DBPath, buf);
          // This connection is short-lived: the Open call that follows runs Close first, which
          // disposes it and replaces it with one built from _strConn.
          this._objConn = new SQLiteConnection();
          this._objConn.ConnectionString = string.Format("Data Source={0}", this.DBPath);
          this._objConn.Open();
        }

        // コネクト
        this.Open();

        // 作業用フォルダ
        this._strDirWork = SClsCommonDirectory.GetPathWork();
        // The work folder must already exist at this point; otherwise construction fails with a
        // system exception instead of creating it.
        if (SClsCommonUtil.IsNullValue(this._strDirWork) || !SClsCommonDirectory.IsDirectory(this._strDirWork))
        { throw new ExCommonSystem("作業用フォルダが不明。"); }
        SClsCommonDirectory.PathSeparator(ref this._strDirWork, false);
        // Clears out leftovers from an earlier run, so each operation starts with an empty work
        // folder.
        this.InitializeWorkDir();
      }
      catch (Exception ex)
      {
        // Every catch block in this class builds the same message: the class and method name, the
        // part of the stack trace that matches 行 followed by digits at its end, the exception type
        // name, a rule of 50 dashes, and the original message. The original exception is kept as
        // InnerException.
        Type type = MethodInfo.GetCurrentMethod().DeclaringType;
        string strMethod = string.Concat(type.Name, ".", MethodInfo.GetCurrentMethod().Name);
        string strErr = string.Concat("発生場所：", strMethod, Environment.NewLine);
        strErr += string.Concat(Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value, Environment.NewLine);
        strErr += string.Concat("エラー種類：", ex.GetType().Name, Environment.NewLine);
        strErr += string.Concat(new String('-', 50), Environment.NewLine);
        strErr += ex.Message;
        throw new Exception(strErr, ex);
      }
    }

    /// <summary>
    /// インスタンス
    /// </summary>
    /// <returns></returns>
    internal static STClsSQLiteConnect GetInstance()
    {
      // The instance is created lazily on the first call. If the constructor throws, _clsInstance
      // stays null, so the next call tries to build a new one.
      try
      {
        // インスタンス生成
        if (STClsSQLiteConnect._clsInstance == null)
        { STClsSQLiteConnect._clsInstance = new STClsSQLiteConnect(); }

        return STClsSQLiteConnect._clsInstance;
      }
      catch (Exception ex)
      {
        Type type = MethodInfo.GetCurrentMethod().DeclaringType;
        string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
        string strErr = "発生場所：" + strMethod + Environment.NewLine;
        strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        strErr += new String('-', 50) + Environment.NewLine;
        strErr += ex.Message;
        throw new Exception(strErr, ex);
      }
    }

    /// <summary>
    /// 破棄
    /// </summary>
    internal static void DoDispose()
    {
      try
      {
        // Calling this when no instance exists does nothing. After disposal the field is cleared,
        // so a later GetInstance builds a fresh instance, which clears the work folder again and
        // recreates the database file if it is missing.
        if (STClsSQLiteConnect._clsInstance != null)
        {
          // インスタンス解放
          STClsSQLiteConnect._clsInstance.Dispose();
          GC.ReRegisterForFinalize(STClsSQLiteConnect._clsInstance);
          STClsSQLiteConnect._clsInstance = null;
        }
      }
      catch (Exception ex)
      {
        Type type = MethodInfo.GetCurrentMethod().DeclaringType;
        string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
        string strErr = "発生場所：" + strMethod + Environment.NewLine;
        strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        strErr += new String('-', 50) + Environment.NewLine;
        strErr += ex.Message;
        throw new Exception(strErr, ex);
      }
    }

    /// <summary>
    /// 開放
    /// </summary>
    public void Dispose()
    {
      // Shutdown order is optimize, disconnect, then delete the work folder. DoOptimize needs the
      // connection and the work folder, so it has to run before both are torn down.
      try
      {
        if (this._objConn != null)
        {
          // 最適化
          long lngSize = this.DoOptimize();
          // A zero difference means VACUUM did not change the file size, so nothing is logged.
          if (lngSize > 0)
          {
            // Falls back to the console when no log instance is available, and formats the byte
            // count with grouping, for example 131072 becomes 131,072.
            if (this._clsLog == null) { Console.WriteLine(string.Format("★最適化サイズ：{0} バイト", lngSize.ToString("#,##0"))); }
            else { this._clsLog.Output("★最適化サイズ：{0} バイト", lngSize.ToString("#,##0"), this._booDebug); }
          }
        }

        // 切断
        this.Close();

        // 作業フォルダ削除
        if (!SClsCommonUtil.IsNullValue(this._strDirWork) && SClsCommonDirectory.IsDirectory(this._strDirWork))
        { SClsCommonDirectory.DirectoryDelete(this._strDirWork, true, false); }
      }
      catch (Exception ex)
      {
        Type type = MethodInfo.GetCurrentMethod().DeclaringType;
        string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
        string strErr = "発生場所：" + strMethod + Environment.NewLine;
        strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        strErr += new String('-', 50) + Environment.NewLine;
        strErr += ex.Message;
        throw new Exception(strErr, ex);
      }
    }

    /// <summary>
    /// SQL整備
    /// </summary>
    /// <returns></returns>
    private string ArrangeSql(string paramSql)
    {
      // Used by SQLSelect, SQLSelect<T> and SQLExecute. Null or empty SQL is rejected with a
      // parameter exception before any cleaning takes place.
      try
      {
        // SQL検証
        // 制御文字（TAB、CR、LF等）を削除対象にしているので全排除
        if (SClsCommonUtil.IsNullValue(paramSql))
        { throw new ExCommonParameter(); }
        // Removes every character from 0x00 to 0x1F, including tab, CR and LF, without putting a
        // space in their place. A statement such as "SELECT a\nFROM t" becomes "SELECT aFROM t",
        // so callers must separate tokens with spaces; newlines inside string literals are removed
        // as well.
        return Regex.Replace(paramSql, @"[\x00-\x1F]", string.Empty).Trim();
      }
      catch (Exception ex)
      {
        Type type = MethodInfo.GetCurrentMethod().DeclaringType;
        string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
        string strErr = "発生場所：" + strMethod + Environment.NewLine;
        strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        strErr += new String('-', 50) + Environment.NewLine;
        strErr += ex.Message;
        throw new Exception(strErr, ex);
      }
    }

    /// <summary>
    /// 作業フォルダの初期化
    /// </summary>
    /// <returns></returns>
    private void InitializeWorkDir()
    {
      try
      {
        // A null or empty work path is reported as a null-instance error, because the method has
        // nothing to clear.
        if (SClsCommonUtil.IsNullValue(this._strDirWork))
        { throw new ExCommonNullInstance(); }

        // 作成→属性
        if (SClsCommonDirectory.IsDirectory(this._strDirWork))
        { SClsCommonDirectory.DirectoryDelete(this._strDirWork, true, false); }
        // Deleting and then recreating the folder means the log files that callers read after a
        // failed batch can only come from the current run.
        SClsCommonDirectory.DirectoryCreate(this._strDirWork, false);
        SClsCommonDirectory.SetAttribute(this._strDirWork, null, true);
      }
      catch (Exception ex)
      {
        Type type = MethodInfo.GetCurrentMethod().DeclaringType;
        string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
        string strErr = "発生場所：" + strMethod + Environment.NewLine;
        strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        strErr += new String('-', 50) + Environment.NewLine;
        strErr += ex.Message;
        throw new Exception(strErr, ex);
      }
    }

    /// <summary>
    /// コマンド実行ファイルをリソースから作業用フォルダに出力
    /// </summary>
    /// <returns></returns>
    private void OutputResourceExe()
    {
      try
      {
        if (SClsCommonUtil.IsNullValue(this._strDirWork) || !SClsCommonDirectory.IsDirectory(this._strDirWork))
        { throw new ExCommonNullInstance(); }

        // The folder path is concatenated directly with the executable name, so it relies on the
        // separator that PathSeparator left on _strDirWork.
        string strPath = this._strDirWork + PCST_COMMAND_EXE_NAME;
        // Writes the executable only when it is missing; every caller runs InitializeWorkDir
        // first, so in practice it is written fresh for each operation.
        if (!SClsCommonFile.IsFile(strPath))
        {
          byte[] buf = SClsUtil.GetResourceBinary(PCST_COMMAND_RESOURCE_NAME);
          File.WriteAllBytes(strPath, buf);
          // Checks the write afterwards so that a missing executable is reported here, not later
          // as a batch exit code.
          if (!SClsCommonFile.IsFile(strPath))
          { throw new ExCommonSystem("リソースファイル出力に失敗。[{0}]", PCST_COMMAND_RESOURCE_NAME); }
        }
      }
      catch (Exception ex)
      {
        Type type = MethodInfo.GetCurrentMethod().DeclaringType;
        string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
        string strErr = "発生場所：" + strMethod + Environment.NewLine;
        strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        strErr += new String('-', 50) + Environment.NewLine;
        strErr += ex.Message;
        throw new Exception(strErr, ex);
      }
    }

    #endregion
    #region << プロパティ >>

    /// <summary>DBパス</summary>
    internal string DBPath { get; private set; }

    /// <summary>DBファイル名</summary>
    internal string DBName
    {
      get
      {
        // The file name is ICST_NAMESPACE with ".db" added. The same name is used for the live
        // file, the work copies and the argument in the batch command.
        try
        { return KentanFutan.Class.Static.SClsInfo.ICST_NAMESPACE + ".db"; }
        catch (Exception ex)
        {
          Type type = MethodInfo.GetCurrentMethod().DeclaringType;
          string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
          string strErr = "発生場所：" + strMethod + Environment.NewLine;
          strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
          strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
          strErr += new String('-', 50) + Environment.NewLine;
          strErr += ex.Message;
          throw new Exception(strErr, ex);
        }
      }
    }

    /// <summary>テーブル一覧取得</summary>
    internal string[] Tables
    {
      get
      {
        ClsCommonRecordset objCRS = null;

        try
        {
          List<string> lstTable = new List<string>();
          // '_' is a LIKE wildcard, so it is escaped with '$' to match a literal underscore.
          // Internal tables such as sqlite_sequence are left out, while a user table named, for
          // example, sqliteapp is still listed. Results come back sorted by name.
          string strSql = @"SELECT tbl_name FROM sqlite_master WHERE type = 'table' AND tbl_name NOT LIKE 'sqlite$_%' ESCAPE '$' ORDER BY tbl_name";
          objCRS = this.SQLSelect(strSql);
          if (objCRS != null && objCRS.RecordCount > 0)
          {
            objCRS.MoveFirst();
            while (!objCRS.EOF)
            {
              object objValue = objCRS.Value("tbl_name");
              if (SClsCommonUtil.IsNullValue(objValue))
              { throw new ExCommonSystem("テーブル名が不明。"); }
              // Any row with a null name aborts the whole listing; a partial list is never
              // returned.
              lstTable.Add(objValue.ToString());
              objCRS.MoveNext();
            }
          }
          // An empty list is turned into null, so callers such as IsTable test for null, not for
          // an empty array.
          return (lstTable == null || lstTable.Count < 1) ? null : lstTable.ToArray();
        }
        catch (Exception ex)
        {
          Type type = MethodInfo.GetCurrentMethod().DeclaringType;
          string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
          string strErr = "発生場所：" + strMethod + Environment.NewLine;
          strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
          strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
          strErr += new String('-', 50) + Environment.NewLine;
          strErr += ex.Message;
          throw new Exception(strErr, ex);
        }
        finally
        {
          SClsCommonUtil.CloseRecordset(ref objCRS);
        }
      }
    }

    /// <summary>ビュー情報取得</summary>
    internal string[] Views
    {
      get
      {
        ClsCommonRecordset objCRS = null;

        try
        {
          List<string> lstTable = new List<string>();
          // Same query as Tables with type = 'view'; the same escape rule and sort order apply,
          // and null is returned when there are no views.
          string strSql = @"SELECT tbl_name FROM sqlite_master WHERE type = 'view' AND tbl_name NOT LIKE 'sqlite$_%' ESCAPE '$' ORDER BY tbl_name";
          objCRS = this.SQLSelect(strSql);
          if (objCRS != null && objCRS.RecordCount > 0)
          {
            objCRS.MoveFirst();
            while (!objCRS.EOF)
            {
              object objValue = objCRS.Value("tbl_name");
              if (SClsCommonUtil.IsNullValue(objValue))
              { throw new ExCommonSystem("ビュー名が不明。"); }
              lstTable.Add(objValue.ToString());
              objCRS.MoveNext();
            }
          }
          return (lstTable == null || lstTable.Count < 1) ? null : lstTable.ToArray();
        }
        catch (Exception ex)
        {
          Type type = MethodInfo.GetCurrentMethod().DeclaringType;
          string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
          string strErr = "発生場所：" + strMethod + Environment.NewLine;
          strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
          strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
          strErr += new String('-', 50) + Environment.NewLine;
          strErr += ex.Message;
          throw new Exception(strErr, ex);
        }
        finally
        {
          SClsCommonUtil.CloseRecordset(ref objCRS);
        }
      }
    }

    /// <summary>
    /// 接続状態フラグ取得
    /// </summary>
    internal bool Opend
    {
      get
      {
        // True only when a connection object exists and its state is Open; the StartTransaction,
        // Commit, Rollback, SQLSelect and SQLExecute guards, and the restore step in SQLExecute's
        // finally, depend on it.
        try
        { return (this._objConn != null && this._objConn.State == ConnectionState.Open); }
        catch (Exception ex)
        {
          Type type = MethodInfo.GetCurrentMethod().DeclaringType;
          string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
          string strErr = "発生場所：" + strMethod + Environment.NewLine;
          strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
          strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
          strErr += new String('-', 50) + Environment.NewLine;
          strErr += ex.Message;
          throw new Exception(strErr, ex);
        }
      }
    }

    /// <summary>
    /// 切断状態フラグ取得
    /// </summary>
    internal bool Closed
    {
      get
      {
        // The exact complement of Opend: a null connection also counts as closed. DoBackup's
        // finally block uses this to decide whether to reconnect.
        try
        { return (this._objConn == null || this._objConn.State != ConnectionState.Open); }
        catch (Exception ex)
        {
          Type type = MethodInfo.GetCurrentMethod().DeclaringType;
          string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
          string strErr = "発生場所：" + strMethod + Environment.NewLine;
          strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
          strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
          strErr += new String('-', 50) + Environment.NewLine;
          strErr += ex.Message;
          throw new Exception(strErr, ex);
        }
      }
    }

    /// <summary>
    /// トランザクション開始済フラグ取得
    /// </summary>
    internal bool TransactionStarted
    {
      get
      {
        // Reflects only whether the field is set. Close, Commit and Rollback clear it, so a
        // transaction left by a failed Commit stays reported as started.
        try
        { return (this._objTransaction != null) ? true : false; }
        catch (Exception ex)
        {
          Type type = MethodInfo.GetCurrentMethod().DeclaringType;
          string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
          string strErr = "発生場所：" + strMethod + Environment.NewLine;
          strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
          strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
          strErr += new String('-', 50) + Environment.NewLine;
          strErr += ex.Message;
          throw new Exception(strErr, ex);
        }
      }
    }

    #endregion
    #region << メソッド >>

    /// <summary>
    /// 最適化
    /// </summary>
    internal long DoOptimize()
    {
      // Runs VACUUM on a work-folder copy through the command-line executable, copies the result
      // back over the live file, and returns how many bytes the file shrank. strTemp is the
      // pre-run backup that the finally block puts back if anything fails after it was taken.
      string strTemp = null;
      // Stays -1 until the very end. The finally block treats any negative value as failure, so it
      // is set to the real difference only after the copy back and the reconnect have both
      // succeeded.
      long lngDiff = -1;

      try
      {
        // 作業フォルダ初期化
        this.InitializeWorkDir();

        // コマンド実行ファイルをリソースから作業用フォルダに出力
        this.OutputResourceExe();

        // SQL作成
        List<string> lstLine = new List<string>();
        // The .output directive sends the executable's output to DBOptimize.log, which is read
        // back into the exception message when the batch returns a non-zero code.
        lstLine.Add(string.Concat(".output ", "DBOptimize.log"));
        lstLine.Add("vacuum;");
        lstLine.Add(".exit");
        // WriteAllLines without an encoding writes UTF-8, which is what the executable reads from
        // the script.
        File.WriteAllLines(string.Concat(this._strDirWork, "DBOptimize.sql"), lstLine.ToArray());
        lstLine.Clear();

        // BATファイル作成
        lstLine.Add("@ECHO OFF");
        // The carets escape the parentheses so that cmd prints them in the window title and does
        // not treat them as syntax.
        lstLine.Add(string.Format(@"TITLE ■^({0}^)SQLite-{1}-■", "県単独医療費助成\u3000一部負担金管理システム", "DBOptimize"));
        lstLine.Add("CLS");
        lstLine.Add("COLOR 79");
        lstLine.Add("ECHO 最適化中.....");
        lstLine.Add("ECHO.>NUL");
        // Produces the executable name, the database name and then the redirect from
        // .\DBOptimize.sql wrapped in GCST_CHAR_DOUBLEQUOTATION. All three names are bare, which
        // is why the executable, the script and the database copy are all placed in the work
        // folder.
        lstLine.Add(string.Format(@"{0} {1} < {2}.\{3}{2}",
                                  PCST_COMMAND_EXE_NAME,
                                  this.DBName,
                                  SClsCommonInfo.GCST_CHAR_DOUBLEQUOTATION,
                                  "DBOptimize.sql"));
        // The exit code is saved before COLOR resets the window colours, and EXIT hands it back,
        // so BatchExecute sees the result of the executable.
        lstLine.Add("SET RESULT=%ERRORLEVEL%");
        lstLine.Add("COLOR");
        lstLine.Add("EXIT %RESULT%");
        string strPath = string.Concat(this._strDirWork, "DBOptimize.bat");
        // The batch file holds Japanese text for the window title and echo lines, so it is written
        // with the Shift_JIS encoding constant for cmd to read, unlike the UTF-8 script.
        File.WriteAllLines(strPath, lstLine.ToArray(), SClsCommonInfo.GCST_ENCODE_SHIFT_JIS);

        // 切断
        this.Close();

        // DBを作業用フォルダにコピー
        // 妥当性に問題が発生した場合などのためにバックアップを作成
        strTemp = string.Concat(this._strDirWork, this.DBName, ".temp");
        // The connection is closed before the file is copied, so the copy is the committed file.
        // This .temp copy exists only so the finally block can put the original back.
        SClsCommonFile.FileCopy(this.DBPath, strTemp, false, true);
        string strTarget = this._strDirWork + this.DBName;
        // The batch works on this second copy, named exactly DBName, and the live file is not
        // touched until the batch has succeeded.
        SClsCommonFile.FileCopy(this.DBPath, strTarget, false, true);

        // 最適化前のサイズ取得
        long lngSize1 = SClsCommonFile.GetSize(strTarget);

        // バッチコマンド
        int intReturn = SClsCommonUtil.BatchExecute(strPath, ProcessWindowStyle.Hidden);

        // 実行エラーの場合は、ログ確認してパス
        if (intReturn != 0)
        {
          // On failure the message includes the log text when the log exists and is not empty, and
          // only the exit code otherwise.
          string strLog = string.Concat(this._strDirWork, "DBOptimize.log");
          if (!SClsCommonFile.IsFile(strLog) || SClsCommonFile.GetRowCount(strLog) < 1)
          { throw new ExCommonSystem("最適化に失敗。[返却値:{0}]", intReturn.ToString("0")); }
          else
          { throw new ExCommonSystem("最適化に失敗。[返却値:{0}][{1}]", intReturn.ToString("0"), File.ReadAllText(strLog, SClsCommonInfo.GCST_ENCODE_SHIFT_JIS)); }
        }

        // 最適化後のサイズ取得
        // 転送
        long lngSize2 = SClsCommonFile.GetSize(strTarget);
        // Only the vacuumed work copy overwrites the live file, and only after a zero exit code.
        SClsCommonFile.FileCopy(strTarget, this.DBPath, false, true);

        // 接続
        this.Open();

        // サイズ差
        lngDiff = Math.Abs(lngSize1 - lngSize2);

        // For example, 1,048,576 bytes before and 917,504 bytes after give 131,072. Math.Abs makes
        // the result positive even if the file grew.
        return lngDiff;
      }
      catch (Exception ex)
      {
        // Setting -1 here makes the finally block put the .temp copy back even if the failure came
        // after lngDiff had been computed.
        lngDiff = -1;
        Type type = MethodInfo.GetCurrentMethod().DeclaringType;
        string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
        string strErr = "発生場所：" + strMethod + Environment.NewLine;
        strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        strErr += new String('-', 50) + Environment.NewLine;
        strErr += ex.Message;
        throw new Exception(strErr, ex);
      }
      finally
      {
        // エラー発生
        if (lngDiff < 0 && !SClsCommonUtil.IsNullValue(strTemp) && SClsCommonFile.IsFile(strTemp))
        {
          // The connection is closed again before the copy so the file is not held open, the
          // pre-optimize copy is put back, and the database is reopened. If the failure happened
          // before the .temp copy was taken, strTemp is null and this is skipped.
          this.Close();
          SClsCommonFile.FileCopy(strTemp, this.DBPath, false, true);
          this.Open();
        }
      }
    }

    /// <summary>
    /// リストア
    /// </summary>
    internal bool DoRestore(Form paramOwner = null)
    {
      // Lets the user pick one backup file, then hands it to the path-based DoRestore. It returns
      // false when the dialog is cancelled, and the filter object is always disposed in finally.
      ClsCommonFileDialogFilter objDialogFilter = null;

      try
      {
        objDialogFilter = new ClsCommonFileDialogFilter();

        // 前回のファイル選択（ある場合）
        string strFilenameBefore = this._clsConfig.GetBackupLastFileName();
        // When the config remembers the last backup file name, that name is offered as its own
        // filter entry ahead of the general pattern.
        if (!SClsCommonUtil.IsNullValue(strFilenameBefore)) { objDialogFilter.Add("前回ﾊﾞｯｸｱｯﾌﾟﾌｧｲﾙ", strFilenameBefore); }

        // バックアップファイル名パターン
        objDialogFilter.Add("ﾊﾞｯｸｱｯﾌﾟﾌｧｲﾙ", string.Concat(KentanFutan.Class.Static.SClsInfo.ICST_NAMESPACE, SClsCommonUtil.StringRepeat(DateTime.Now.ToString("yyyyMMddHHmmss").Length, "?"), "?.bkup"));
        // The dialog opens in the last backup output folder from the config and passes paramOwner
        // as the owner window.
        string[] files = SClsCommonFile.FileOpenDialog(objDialogFilter, "バックアップファイルを選択。", this._clsConfig.GetBackupLastOutputDir(), false, false, paramOwner);

        // キャンセル
        if (files == null || files.Length < 1)
        { return false; }
        else if (files.Length != 1)
        { throw new ExCommonSystem("複数ファイルを選択しました。"); }
        else
        { return this.DoRestore(files[0], paramOwner); }
      }
      catch (Exception ex)
      {
        Type type = MethodInfo.GetCurrentMethod().DeclaringType;
        string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
        string strErr = "発生場所：" + strMethod + Environment.NewLine;
        strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        strErr += new String('-', 50) + Environment.NewLine;
        strErr += ex.Message;
        throw new Exception(strErr, ex);
      }
      finally
      {
        if (objDialogFilter != null)
        {
          // インスタンス解放
          objDialogFilter.Dispose();
          GC.ReRegisterForFinalize(objDialogFilter);
          objDialogFilter = null;
        }
      }
    }

    /// <summary>
    /// パス指定リストア
    /// </summary>
    /// <returns></returns>
    internal bool DoRestore(string paramBkupPath, Form paramOwner = null)
    {
      // Restores the database from a .bkup file made by DoBackup. booFlag turns true only after
      // the restored copy is in place and reopened; until then the finally block puts the .temp
      // copy back.
      string strTemp = null;
      bool booFlag = false;

      try
    {
      // パス検証
      if (SClsCommonUtil.IsNullValue(paramBkupPath) || !SClsCommonFile.IsFile(paramBkupPath))
      { throw new ExCommonParameter(); }

      // バックアップファイル日付検証
      string strName = SClsCommonFile.GetName(paramBkupPath, false);
      // バックアップファイル名パターン
      string strPtn = string.Concat(@"^", Regex.Match(this.GetType().Namespace, @"^[^\.]+").Value, @"(?<DATE>\d{", DateTime.Now.ToString("yyyyMMddHHmmss").Length.ToString("0"), @"})(?<DIGIT>\d$)");
      // The file name without its extension must be the first segment of this class's namespace,
      // followed by exactly 14 date digits (the DATE group) and one check digit (the DIGIT group),
      // with nothing after them; anything else is rejected as "(1)".
      Match objMt = Regex.Match(strName, strPtn);
      if (objMt == null || !objMt.Success)
      { throw new ExCommonSystem("バックアップファイルでありません(1)。"); }

      // 日時検証
      string strDate = objMt.Groups["DATE"].Value;
      DateTime dtmDate = new DateTime();
      // The 14 digits are cut as yyyy, MM, dd, HH, mm, ss and rebuilt as "yyyy/MM/dd HH:mm:ss" for
      // TryParse. A month of 13, or a value that IsEmptyDate flags, is rejected as "(2)". The
      // parsed date is also shown in the confirmation dialog.
      if (!DateTime.TryParse(string.Format("{0}/{1}/{2} {3}:{4}:{5}",
                                           strDate.Substring(0, 4),
                                           strDate.Substring(4, 2),
                                           strDate.Substring(6, 2),
                                           strDate.Substring(8, 2),
                                           strDate.Substring(10, 2),
                                           strDate.Substring(12, 2)), out dtmDate) || SClsCommonUtil.IsEmptyDate(dtmDate))
      { throw new ExCommonSystem("バックアップファイルでありません(2)。"); }

      // チェックデジット検証
      string strDigit = objMt.Groups["DIGIT"].Value;
      // The check digit is recomputed from the 14 date digits, and it must equal the trailing
      // digit of the file name.
      string strDigitCheck = SClsCommonUtil.GetCheckDigit(strDate);
      if (!strDigit.Equals(strDigitCheck))
      { throw new ExCommonSystem("バックアップファイルでありません(3)。"); }

      // 拡張子検証
      string strExt = SClsCommonFile.GetExtension(paramBkupPath, true);
      // The extension comparison ignores case, so ".BKUP" is accepted just like ".bkup".
      if (SClsCommonUtil.IsNullValue(strExt) || !strExt.ToLower().Equals("bkup"))
      { throw new ExCommonSystem("バックアップファイルでありません(4)。"); }

      // 確認
      if (!SClsCommonUtil.MsgBoxYesNo(new string[] { "リストアを開始します。", "よろしいですか？", string.Empty, string.Concat("■バックアップ日：", dtmDate.ToString("yyyy/MM/dd HH:mm:ss")) }, null, MessageBoxIcon.Exclamation, paramOwner))
      { return false; }

      // 作業フォルダ初期化
      this.InitializeWorkDir();

      // コマンド実行ファイルをリソースから作業用フォルダに出力
      this.OutputResourceExe();

      // バックアップファイルを作業フォルダに移動
      string strBkupPath = this._strDirWork + SClsCommonFile.GetName(paramBkupPath, true);
      // The backup is copied, not moved: the user's file stays where it was, and all further steps
      // work on the copy.
      SClsCommonFile.FileCopy(paramBkupPath, strBkupPath, false, true);

      // バックアップファイルをZIPとして展開（中身はdmp）
      string strZip = string.Concat(this._strDirWork, strName, ".zip");
      // A .bkup file is a renamed zip, so it is copied again under a .zip name before expansion.
      SClsCommonFile.FileCopy(strBkupPath, strZip, false, true);
      // The archive must expand to exactly one file. Zero entries or several entries both count as
      // not finding the backup.
      string[] buf = SClsCommonUtil.ZipExpand(strZip, this._strDirWork, PCST_PASSWORD, true);
      if (buf == null || buf.Length != 1)
      { throw new ExCommonSystem("バックアップファイルが見つかりません(1)。"); }
      string strDmp = buf[0];
      if (SClsCommonUtil.IsNullValue(strDmp) || !SClsCommonFile.IsFile(strDmp))
      { throw new ExCommonSystem("バックアップファイルが見つかりません(2)。"); }
      // The single expanded file must carry the same base name as the backup file, which links the
      // dump to the name whose date and check digit were just verified.
      if (!strName.Equals(SClsCommonFile.GetName(strDmp, false)))
      { throw new ExCommonSystem("バックアップファイルが正しくありません。"); }

      // SQL作成
      List<string> lstLine = new List<string>();
      // The script restores the dump into the work copy of the database and then runs VACUUM.
      // Output goes to DBRestore.log for error reporting.
      lstLine.Add(string.Concat(".output ", "DBRestore.log"));
      lstLine.Add(".restore " + SClsCommonFile.GetName(strDmp, true));
      lstLine.Add("vacuum;");
      lstLine.Add(".exit");
      File.WriteAllLines(this._strDirWork + "DBRestore.sql", lstLine.ToArray());
      lstLine.Clear();

      // BATファイル作成
      lstLine.Add("@ECHO OFF");
      lstLine.Add(string.Format(@"TITLE ■^({0}^)SQLite-{1}-■", "県単独医療費助成\u3000一部負担金管理システム", "DBRestore"));
      lstLine.Add("CLS");
      lstLine.Add("COLOR 79");
      lstLine.Add("ECHO リストア中.....");
      lstLine.Add("ECHO.>NUL");
      lstLine.Add(string.Format(@"{0} {1} < {2}.\{3}{2}",
                                PCST_COMMAND_EXE_NAME,
                                this.DBName,
                                SClsCommonInfo.GCST_CHAR_DOUBLEQUOTATION,
                                "DBRestore.sql"));
      lstLine.Add("SET RESULT=%ERRORLEVEL%");
      lstLine.Add("COLOR");
      lstLine.Add("EXIT %RESULT%");
      string strPath = string.Concat(this._strDirWork, "DBRestore.bat");
      File.WriteAllLines(strPath, lstLine.ToArray(), SClsCommonInfo.GCST_ENCODE_SHIFT_JIS);

      // 切断
      this.Close();

      // DBを作業用フォルダにコピー
      strTemp = string.Concat(this._strDirWork, this.DBName, ".temp");
      // The .temp copy is the undo point. It is taken after Close, so it matches what is committed
      // on disk.
      SClsCommonFile.FileCopy(this.DBPath, strTemp, false, true);
      string strTarget = this._strDirWork + this.DBName;
      // The batch opens this work copy by its bare DBName and overwrites it with the dump
      // contents.
      SClsCommonFile.FileCopy(this.DBPath, strTarget, false, true);

      // バッチコマンド
      int intReturn = SClsCommonUtil.BatchExecute(strPath, ProcessWindowStyle.Hidden);

      // 実行エラーの場合は、ログ確認してパス
      if (intReturn != 0)
      {
        string strLog = string.Concat(this._strDirWork, "DBRestore.log");
        if (!SClsCommonFile.IsFile(strLog) || SClsCommonFile.GetRowCount(strLog) < 1)
        { throw new ExCommonSystem("リストアに失敗。[返却値:{0}]", intReturn.ToString("0")); }
        else
        { throw new ExCommonSystem("リストアに失敗。[返却値:{0}][{1}]", intReturn.ToString("0"), File.ReadAllText(strLog, SClsCommonInfo.GCST_ENCODE_SHIFT_JIS)); }
      }

      // 転送
      SClsCommonFile.FileCopy(strTarget, this.DBPath, false, true);
      // The live file is replaced only after a zero exit code, and the database is then reopened
      // on the restored data.
      this.Open();

      // Setting the flag before returning tells the finally block that the restore succeeded, so
      // the .temp copy is not put back.
      booFlag = true;
      return booFlag;
      }
      catch (Exception ex)
      {
        // An exception at any point, including in the final copy or in Open, leaves booFlag false,
        // so the finally block puts the pre-restore file back.
        booFlag = false;
        Type type = MethodInfo.GetCurrentMethod().DeclaringType;
        string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
        string strErr = "発生場所：" + strMethod + Environment.NewLine;
        strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        strErr += new String('-', 50) + Environment.NewLine;
        strErr += ex.Message;
        throw new Exception(strErr, ex);
      }
      finally
      {
        // エラー発生
        if (!booFlag && !SClsCommonUtil.IsNullValue(strTemp) && SClsCommonFile.IsFile(strTemp))
        {
          // Same undo as in DoOptimize: close, copy the .temp file over the live one, reopen.
          this.Close();
          SClsCommonFile.FileCopy(strTemp, this.DBPath, false, true);
          this.Open();
        }
      }
    }

    /// <summary>
    /// バックアップ
    /// </summary>
    internal string DoBackup(Form paramOwner)
    {
      // Asks for an output folder, starting at the last one used, and passes it to the path-based
      // DoBackup. It returns null when the user cancels or the chosen path is not an existing
      // folder.
      try
      {
        // フォルダ選択
      string strSelect = SClsCommonDirectory.SelectDirectory("バックアップ出力先を選択。", this._clsConfig.GetBackupLastOutputDir(), false, paramOwner);
      if (SClsCommonUtil.IsNullValue(strSelect) || !SClsCommonDirectory.IsDirectory(strSelect))
      { return null; }

      return this.DoBackup(strSelect);
      }
      catch (Exception ex)
      {
        Type type = MethodInfo.GetCurrentMethod().DeclaringType;
        string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
        string strErr = "発生場所：" + strMethod + Environment.NewLine;
        strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        strErr += new String('-', 50) + Environment.NewLine;
        strErr += ex.Message;
        throw new Exception(strErr, ex);
      }
    }

    /// <summary>
    /// パス指定バックアップ
    /// </summary>
    internal string DoBackup(string paramOutputDir)
    {
      // Records whether this method closed the connection, so the finally block reconnects only in
      // that case.
      bool booClosed = false;

      try
      {
        // The timestamp is taken once, so the dump name, its check digit and the last backup date
        // saved in the config all carry the same instant.
        DateTime dtmTemp = DateTime.Now;

        // 出力先検証
      if (SClsCommonUtil.IsNullValue(paramOutputDir) || !SClsCommonDirectory.IsDirectory(paramOutputDir))
      { throw new ExCommonParameter(); }
      // Normalizes the folder path so that the later concatenation with the file name gives a
      // valid path.
      SClsCommonDirectory.PathSeparator(ref paramOutputDir, false);

      // 前回のバックアップ情報
      DateTime dtmLastDate = this._clsConfig.GetBackupLastDate();
      string strLastDir= this._clsConfig.GetBackupLastOutputDir();

      // 作業フォルダ初期化
      this.InitializeWorkDir();

      // コマンド実行ファイルをリソースから作業用フォルダに出力
      this.OutputResourceExe();

      // チェックデジット付日付文字列
      string strCheckDigit = SClsCommonUtil.GetCheckDigit(dtmTemp.ToString("yyyyMMddHHmmss"));

      // バックアップファイルパス
      string strDmpName = string.Concat(KentanFutan.Class.Static.SClsInfo.ICST_NAMESPACE, dtmTemp.ToString("yyyyMMddHHmmss"), strCheckDigit, ".dmp");
      // The dump name is ICST_NAMESPACE, then the 14-digit timestamp, then the check digit, then
      // ".dmp". This is the form that DoRestore later checks.
      string strDmpPath = string.Concat(this._strDirWork, strDmpName);

      // SQL作成
      List<string> lstLine = new List<string>();
      // VACUUM runs on the work copy, and .backup then writes the compacted database to the dump
      // file in the work folder; the output goes to DBBackup.log.
      lstLine.Add(string.Concat(".output ", "DBBackup.log"));
      lstLine.Add("vacuum;");
      lstLine.Add(string.Concat(".backup ", strDmpName));
      lstLine.Add(".exit");
      File.WriteAllLines(string.Concat(this._strDirWork, "DBBackup.sql"), lstLine.ToArray());
      lstLine.Clear();

      // BATファイル作成
      lstLine.Add("@ECHO OFF");
      lstLine.Add(string.Format(@"TITLE ■^({0}^)SQLite-{1}-■", "県単独医療費助成\u3000一部負担金管理システム", "DBBackup"));
      lstLine.Add("CLS");
      lstLine.Add("COLOR 79");
      lstLine.Add("ECHO バックアップ中.....");
      lstLine.Add("ECHO.>NUL");
      lstLine.Add(string.Format(@"{0} {1} < {2}.\{3}{2}",
                                PCST_COMMAND_EXE_NAME,
                                this.DBName,
                                SClsCommonInfo.GCST_CHAR_DOUBLEQUOTATION,
                                "DBBackup.sql"));
      lstLine.Add("SET RESULT=%ERRORLEVEL%");
      lstLine.Add("COLOR");
      lstLine.Add("EXIT %RESULT%");
      string strPath = string.Concat(this._strDirWork, "DBBackup.bat");
      File.WriteAllLines(strPath, lstLine.ToArray(), SClsCommonInfo.GCST_ENCODE_SHIFT_JIS);

      // 切断
      this.Close();
      // From here on, any failure leaves the connection closed, so the finally block reopens it.
      // Unlike the other batch operations, no .temp copy is needed, because the live file is never
      // overwritten.
      booClosed = true;

      // DBを作業用フォルダにコピー
      string strCopy = string.Concat(this._strDirWork, this.DBName);
      // The batch vacuums this copy only. The vacuumed result is used for the dump but is not
      // copied back to DBPath.
      SClsCommonFile.FileCopy(this.DBPath, strCopy, false, true);

      // バッチコマンド
      int intReturn = SClsCommonUtil.BatchExecute(strPath, ProcessWindowStyle.Hidden);

      // 実行エラーの場合は、ログ確認してパス
      if (intReturn != 0)
      {
        string strLog = string.Concat(this._strDirWork, "DBBackup.log");
        if (!SClsCommonFile.IsFile(strLog) || SClsCommonFile.GetRowCount(strLog) < 1)
        {  throw new ExCommonSystem("バックアップに失敗。[返却値:{0}]", intReturn.ToString("0")); }
        else
        { throw new ExCommonSystem("バックアップに失敗。[返却値:{0}][{1}]", intReturn.ToString("0"), File.ReadAllText(strLog, SClsCommonInfo.GCST_ENCODE_SHIFT_JIS)); }
      }

      // ZIPで圧縮
      string strDmpZip = string.Concat(this._strDirWork, System.Text.RegularExpressions.Regex.Replace(strDmpName, @"\.dmp$", ".zip"));
      // The dump is packed into a password-protected zip using the same password that DoRestore
      // expands with.
      SClsCommonUtil.ZipCompress(strDmpZip, strDmpPath, PCST_PASSWORD, true, false);
      if (SClsCommonUtil.IsNullValue(strDmpZip) || !SClsCommonFile.IsFile(strDmpZip))
      { throw new ExCommonSystem("圧縮に失敗。"); }

      // バックアップファイルを出力先に移動
      string strDestPath = string.Concat(paramOutputDir, System.Text.RegularExpressions.Regex.Replace(strDmpName, @"\.dmp", ".bkup"));
      // The zip is copied into the chosen folder with ".bkup" in place of ".dmp". For example, a
      // dump named <ns>YYYYMMDDhhmmssD.dmp arrives as <ns>YYYYMMDDhhmmssD.bkup.
      SClsCommonFile.FileCopy(strDmpZip, strDestPath, false, true);
      if (SClsCommonUtil.IsNullValue(strDestPath) || !SClsCommonFile.IsFile(strDestPath))
      { throw new ExCommonSystem("バックアップに失敗。"); }

      // コンフィグ更新
      this._clsConfig.SetBackupLastDate(dtmTemp);
      // The config is updated only after the file exists in the output folder, so the last date,
      // folder and file name always refer to a backup that was written.
      this._clsConfig.SetBackupLastOutputDir(paramOutputDir);
      this._clsConfig.SetBackupLastFileName(SClsCommonFile.GetName(strDestPath, true));

      // 接続
      this.Open();

      // The full path of the new .bkup file is returned; the overload that shows a dialog passes
      // it on unchanged.
      return strDestPath;
      }
      catch (Exception ex)
      {
        Type type = MethodInfo.GetCurrentMethod().DeclaringType;
        string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
        string strErr = "発生場所：" + strMethod + Environment.NewLine;
        strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        strErr += new String('-', 50) + Environment.NewLine;
        strErr += ex.Message;
        throw new Exception(strErr, ex);
      }
      finally
      {
        // 切断後にエラーが発生した場合は再接続
        if (booClosed && this.Closed)
        { this.Open(); }
      }
    }

    /// <summary>
    /// Import (CSV)
    /// </summary>
    /// <returns></returns>
    internal void CsvImport(string paramPath, string paramTable = null, bool paramAppend = false)
    {
      // Loads a CSV file into an existing table through the executable's .import command. By
      // default the table is emptied first; paramAppend keeps the existing rows. A failed import
      // puts back the .temp copy of the database.
      string strTemp = null;
      bool booFlag = false;

      try
      {
        // パス検証
        if (SClsCommonUtil.IsNullValue(paramPath) || !SClsCommonFile.IsFile(paramPath))
        { throw new ExCommonParameter(); }

        // テーブル
        if (SClsCommonUtil.IsNullValue(paramTable))
        { paramTable = SClsCommonFile.GetName(paramPath, false); }
        // IsTable ignores case, so any table name that differs from the stored one only in case
        // passes here.
        if (!this.IsTable(paramTable))
        { throw new ExCommonSystem("テーブルが存在しません。[{0}]", paramTable); }

        // 作業フォルダ初期化
        this.InitializeWorkDir();

        // コマンド実行ファイルをリソースから作業用フォルダに出力
        this.OutputResourceExe();

        // 作業フォルダにCSVファイルをコピー
        string strCsvPath = string.Concat(this._strDirWork, paramTable, ".csv");
        // The copy is named after the table, because the .import line below refers to <table>.csv
        // by its bare name.
        SClsCommonFile.FileCopy(paramPath, strCsvPath, false, true);

        // sqlite3向けに整備
        string strCsv = File.ReadAllText(strCsvPath, SClsCommonInfo.GCST_ENCODE_SHIFT_JIS);
        // Quoted separators are collapsed first, then the remaining quote characters are removed.
        // For example, "A","B" followed by CRLF becomes A,B followed by LF after these three
        // steps.
        strCsv = strCsv.Replace(string.Format("{0},{0}", SClsCommonInfo.GCST_CHAR_DOUBLEQUOTATION), ",");         // "ABC","ABC","ABC"
        // This removes every remaining quote character, including any quotes that were part of
        // field values.
        strCsv = strCsv.Replace(SClsCommonInfo.GCST_CHAR_DOUBLEQUOTATION, string.Empty);                          // 余ったDBL Q削除
        // Row ends become LF to match the .separator line in the script.
        strCsv = Regex.Replace(strCsv, "\r\n", "\n");   // CRLF→LF変換
        // The cleaned file is written back as UTF-8 under the same name, overwriting the copy that
        // was read.
        File.WriteAllText(strCsvPath, strCsv, SClsCommonInfo.GCST_ENCODE_UTF8_NON);

        // SQL作成
        List<string> lstLine = new List<string>();
        // The escaped backslash gives sqlite3 the text "\n", so columns are split on commas and
        // rows on newlines.
        lstLine.Add(".separator , \\n");
        lstLine.Add(string.Concat(".output ", "CSVImport.log"));
        // Without the append flag, the table is emptied in the same script run, just before the
        // import.
        if (!paramAppend)
        { lstLine.Add(string.Format("DELETE FROM {0};", paramTable)); }
        // The table name goes both into the file name and into the SQL text, so it has to be a
        // plain identifier.
        lstLine.Add(string.Format(".import {0}.csv {0}", paramTable));
        lstLine.Add(".exit");
        File.WriteAllLines(this._strDirWork + "CSVImport.sql", lstLine.ToArray());
        lstLine.Clear();

        // BATファイル作成
        lstLine.Add("@ECHO OFF");
        lstLine.Add(string.Format(@"TITLE ■^({0}^)SQLite-{1}-■", "県単独医療費助成\u3000一部負担金管理システム", "CSVImport"));
        lstLine.Add("CLS");
        lstLine.Add("COLOR 79");
        lstLine.Add(string.Format("ECHO [{0}]インポート中.....", paramTable));
        lstLine.Add("ECHO.>NUL");
        lstLine.Add(string.Format(@"{0} {1} < {2}.\{3}{2}",
                                  PCST_COMMAND_EXE_NAME,
                                  this.DBName,
                                  SClsCommonInfo.GCST_CHAR_DOUBLEQUOTATION,
                                  "CSVImport.sql"));
        lstLine.Add("SET RESULT=%ERRORLEVEL%");
        lstLine.Add("COLOR");
        lstLine.Add("EXIT %RESULT%");
        string strPath = string.Concat(this._strDirWork, "CSVImport.bat");
        File.WriteAllLines(strPath, lstLine.ToArray(), SClsCommonInfo.GCST_ENCODE_SHIFT_JIS);

        // 切断
        this.Close();

        // DBを作業用フォルダにコピー
        strTemp = string.Concat(this._strDirWork, this.DBName, ".temp");
        // Undo point for the finally block, taken after the connection has been closed.
        SClsCommonFile.FileCopy(this.DBPath, strTemp, false, true);
        string strTarget = this._strDirWork + this.DBName;
        // The batch imports into this work copy, which is opened by its bare DBName.
        SClsCommonFile.FileCopy(this.DBPath, strTarget, false, true);

        // バッチコマンド
        int intReturn = SClsCommonUtil.BatchExecute(strPath, ProcessWindowStyle.Hidden);

        // 実行エラーの場合は、ログ確認してパス
        if (intReturn != 0)
        {
          string strLog = string.Concat(this._strDirWork, "CSVImport.log");
          if (!SClsCommonFile.IsFile(strLog) || SClsCommonFile.GetRowCount(strLog) < 1)
          { throw new ExCommonSystem("インポートに失敗。[テーブル:{0}][返却値:{1}]", paramTable, intReturn.ToString("0")); }
          else
          { throw new ExCommonSystem("インポートに失敗。[テーブル:{0}][返却値:{1}][{2}]", paramTable, intReturn.ToString("0"), File.ReadAllText(strLog, SClsCommonInfo.GCST_ENCODE_SHIFT_JIS)); }
        }

        // 転送
        SClsCommonFile.FileCopy(strTarget, this.DBPath, false, true);
        // The imported copy replaces the live file only after a zero exit code, and the connection
        // is then reopened.
        this.Open();

        booFlag = true;
      }
      catch (Exception ex)
      {
        // Any failure, including one in the copy back or the reconnect, leaves booFlag false, so
        // the finally block puts the pre-import file back.
        booFlag = false;
        Type type = MethodInfo.GetCurrentMethod().DeclaringType;
        string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
        string strErr = "発生場所：" + strMethod + Environment.NewLine;
        strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        strErr += new String('-', 50) + Environment.NewLine;
        strErr += ex.Message;
        throw new Exception(strErr, ex);
      }
      finally
      {
        // エラー発生
        if (!booFlag && !SClsCommonUtil.IsNullValue(strTemp) && SClsCommonFile.IsFile(strTemp))
        {
          // The finally block is skipped when the failure came before strTemp was assigned, for
          // example when the table does not exist, because the live file was never touched.
          this.Close();
          SClsCommonFile.FileCopy(strTemp, this.DBPath, false, true);
          this.Open();
        }
      }
    }

    /// <summary>
    /// 切断
    /// </summary>
    /// <returns>無し</returns>
    internal void Close()
    {
      // A pending transaction is rolled back before disconnecting, so uncommitted work is
      // discarded rather than left open. Calling this when already closed only returns.
      try
      {
        // トランザクションあり
        if (this._objTransaction != null)
        { this.Rollback(); }

        // 未作成
        if (this._objConn == null) { return; }

        // 切断
        if (this._objConn.State != ConnectionState.Closed)
        { this._objConn.Close(); }
        // The connection is disposed and the field cleared, so Opend turns false and the next Open
        // builds a new connection object.
        this._objConn.Dispose();
        GC.ReRegisterForFinalize(this._objConn);
        this._objConn = null;

        // Written through _clsLog with no null check, so the log singleton has to exist before
        // Close is called.
        this._clsLog.Output("DB切断", false);
      }
      catch (Exception ex)
      {
        Type type = MethodInfo.GetCurrentMethod().DeclaringType;
        string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
        string strErr = "発生場所：" + strMethod + Environment.NewLine;
        strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        strErr += new String('-', 50) + Environment.NewLine;
        strErr += ex.Message;
        throw new Exception(strErr, ex);
      }
    }

    /// <summary>
    /// 接続
    /// </summary>
    /// <returns>無し</returns>
    internal void Open()
    {
      // Reconnects from scratch: a missing connection string is an error, and any existing
      // connection, together with its pending transaction, is closed first, so there is only ever
      // one connection.
      try
      {
        // 文字列検証
        if (SClsCommonUtil.IsNullValue(_strConn))
        {
          throw new ExCommonNullInstance();
        }

        // 切断
        Close();

        // 接続
        this._objConn = new SQLiteConnection(_strConn);
        // Opening creates the file if it does not exist. The constructor writes the template
        // first, so a fresh file normally starts from that template.
        this._objConn.Open();

        this._clsLog.Output("DB接続", false);
      }
      catch (Exception ex)
      {
        Type type = MethodInfo.GetCurrentMethod().DeclaringType;
        string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
        string strErr = "発生場所：" + strMethod + Environment.NewLine;
        strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        strErr += new String('-', 50) + Environment.NewLine;
        strErr += ex.Message;
        throw new Exception(strErr, ex);
      }
    }

    /// <summary>
    /// トランザクション開始
    /// </summary>
    /// <returns>無し</returns>
    internal void StartTransaction()
    {
      try
      {
        // Only one transaction at a time: it needs an open connection and no transaction already
        // running, and otherwise throws.
        if (!this.Opend)
        {
          throw new ExCommonSystem("接続されていません。");
        }
        else if (this.TransactionStarted)
        {
          throw new ExCommonSystem("トランザクション開始済。");
        }

        // Frame 1 is the direct caller, so the log shows which Class.Method started the
        // transaction. When SQLExecute starts its own, that caller is SQLExecute.
        StackFrame stkfrm = new StackFrame(1);
        string strClass = stkfrm.GetMethod().DeclaringType.Name;
        string strMethod = stkfrm.GetMethod().Name;
        strMethod = (SClsCommonUtil.IsNullValue(strClass) || SClsCommonUtil.IsNullValue(strMethod)) ? string.Empty : string.Format("{0}.{1}", strClass, strMethod);

        // The transaction belongs to the shared connection. SQLExecute attaches it to every
        // command until Commit or Rollback clears it.
        this._objTransaction = this._objConn.BeginTransaction();
        this._clsLog.Output("[StartTransaction:{0}]", strMethod, this._booDebug);
      }
      catch (Exception ex)
      {
        Type type = MethodInfo.GetCurrentMethod().DeclaringType;
        string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
        string strErr = "発生場所：" + strMethod + Environment.NewLine;
        strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        strErr += new String('-', 50) + Environment.NewLine;
        strErr += ex.Message;
        throw new Exception(strErr, ex);
      }
    }

    /// <summary>
    /// コミット
    /// </summary>
    /// <returns>無し</returns>
    internal void Commit()
    {
      try
      {
        // Needs both an open connection and a running transaction, and otherwise throws.
        if (!this.Opend)
        {
          throw new ExCommonSystem("接続されていません。");
        }
        else if (!this.TransactionStarted)
        {
          throw new ExCommonSystem("トランザクションが開始されていません。");
        }

        StackFrame stkfrm = new StackFrame(1);
        string strClass = stkfrm.GetMethod().DeclaringType.Name;
        string strMethod = stkfrm.GetMethod().Name;
        strMethod = (SClsCommonUtil.IsNullValue(strClass) || SClsCommonUtil.IsNullValue(strMethod)) ? string.Empty : string.Format("{0}.{1}", strClass, strMethod);

        // Commits and then clears the field, so TransactionStarted turns false and a new
        // transaction can be started.
        this._objTransaction.Commit();
        this._objTransaction.Dispose();
        GC.ReRegisterForFinalize(this._objTransaction);
        this._objTransaction = null;
        this._clsLog.Output("[Commit:{0}]", strMethod, this._booDebug);
      }
      catch (Exception ex)
      {
        Type type = MethodInfo.GetCurrentMethod().DeclaringType;
        string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
        string strErr = "発生場所：" + strMethod + Environment.NewLine;
        strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        strErr += new String('-', 50) + Environment.NewLine;
        strErr += ex.Message;
        throw new Exception(strErr, ex);
      }
    }

    /// <summary>
    /// ロールバック
    /// </summary>
    /// <returns>無し</returns>
    internal void Rollback()
    {
      try
      {
        // Same guards as Commit. Close calls this while the connection is still open, before it
        // disconnects.
        if (!this.Opend)
        {
          throw new ExCommonSystem("接続されていません。");
        }
        else if (!this.TransactionStarted)
        {
          throw new ExCommonSystem("トランザクションが開始されていません。");
        }

        StackFrame stkfrm = new StackFrame(1);
        string strClass = stkfrm.GetMethod().DeclaringType.Name;
        string strMethod = stkfrm.GetMethod().Name;
        strMethod = (SClsCommonUtil.IsNullValue(strClass) || SClsCommonUtil.IsNullValue(strMethod)) ? string.Empty : string.Format("{0}.{1}", strClass, strMethod);

        // Discards the pending changes and clears the field, just as Commit does.
        this._objTransaction.Rollback();
        this._objTransaction.Dispose();
        GC.ReRegisterForFinalize(this._objTransaction);
        this._objTransaction = null;
        this._clsLog.Output("[Rollback:{0}]", strMethod, this._booDebug);
      }
      catch (Exception ex)
      {
        Type type = MethodInfo.GetCurrentMethod().DeclaringType;
        string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
        string strErr = "発生場所：" + strMethod + Environment.NewLine;
        strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        strErr += new String('-', 50) + Environment.NewLine;
        strErr += ex.Message;
        throw new Exception(strErr, ex);
      }
    }

    /// <summary>
    /// SQLを投げて、引数で指定したクラスにパースして返却
    /// </summary>
    /// <returns>List</returns>
    internal List<T> SQLSelect<T>(
                                      string paramSql,
                                      SQLiteParameter[] paramParameters = null,
                                      bool paramUnMatchIgnore = false)
                                     where T : IClsEntity
    {
      // 宣言部
      ClsCommonRecordset objCRS = null;

      // Maps each result row onto a new T by matching column names to property names. It returns
      // null when there are no rows, or when no row matched any property.
      try
      {
        // SQL発行
        if (SClsCommonUtil.IsNullValue(paramSql))
        { throw new ExCommonParameter(); }
        // The SQL is cleaned here and cleaned again inside SQLSelect, which changes nothing on the
        // second pass.
        paramSql = this.ArrangeSql(paramSql);
        objCRS = this.SQLSelect(paramSql, paramParameters);
        // An empty result gives null, not an empty list.
        if (objCRS == null || objCRS.RecordCount < 1)
        { return null; }

        // 列情報
        string[] strColumns = objCRS.Columns;
        // A result with rows but no columns cannot be mapped, so it is treated as an error.
        if (strColumns == null || strColumns.Length < 1)
        { throw new ExCommonSystem("検索結果に列が存在しません。"); }

        // 設定
        List<T> resultSet = null;
        objCRS.MoveFirst();
        while (!objCRS.EOF)
        {
          // 処理部
          T obj = SClsUtil.NewInstanceEntity<T>();
          // Marks whether at least one column of this row was set on the entity; a row that
          // matches nothing is not added.
          bool booMatch = false;
          foreach (string strColumn in strColumns)
          {
            // 値取得
            object objValue = objCRS.Value(strColumn);

            // プロパティ取得
            PropertyInfo objProp = typeof(T).GetProperty(strColumn, SClsCommonInfo.GCST_BINDING_FLAGS_PROPERTY);

            // プロパティーが無い or 設定不可
            if (objProp == null || !objProp.CanRead || !objProp.CanWrite)
            {
              // With paramUnMatchIgnore a column with no matching property, or with a property
              // that cannot be both read and written, is skipped; without it the whole call fails
              // on the first such column.
              if (!paramUnMatchIgnore)
              { throw new ExCommonSystem("列プロパティが見つからないか、読み書きできません。[クラス:{0}][列:{1}]", typeof(T).FullName, strColumn); }
            }
            else
            {
              // 型に応じて値を設定
              if (objProp.PropertyType.Equals(typeof(bool)))
              {
                // Booleans are converted with extra care: null gives false; "True" or "false" are
                // parsed as written; otherwise an integer gives true when it is non-zero. For
                // example "1" gives true, "0" gives false, and "yes" leaves false.
                bool booValue = false;
                if (SClsCommonUtil.IsNullValue(objValue))
                { booValue = false; }
                else if (!bool.TryParse(objValue.ToString(), out booValue))
                {
                  int intValue = 0;
                  if (int.TryParse(objValue.ToString(), out intValue))
                  { booValue = (intValue != 0); }
                  else if (objValue.ToString().ToLower().Equals(bool.TrueString.ToLower()))
                  { booValue = true; }
                }
                // A bool property always receives a value, never null, even when the column is
                // null.
                objProp.SetValue(obj, booValue, null);
              }
              else if (SClsCommonUtil.IsNullValue(objValue))
              { objProp.SetValue(obj, null, null); }
              else
              { objProp.SetValue(obj, Convert.ChangeType(objValue, Nullable.GetUnderlyingType(objProp.PropertyType) ?? objProp.PropertyType), null); }
              // The row counts as matched as soon as any single column has been set.
              booMatch = true;
            }
          }

          // 列プロパティの取得に失敗
          if (!booMatch)
          {
            // A row in which no column matched is either an error or, with paramUnMatchIgnore,
            // left out silently.
            if (!paramUnMatchIgnore)
            { throw new ExCommonSystem("結果レコードデータ取得に失敗しました。[{0}]", typeof(T).FullName); }
          }
          else
          {
            if (resultSet == null)
            { resultSet = new List<T>(); }
            resultSet.Add(obj);
          }
          objCRS.MoveNext();
        }
        // The list is created lazily, so a result where every row was left out also returns null.
        return (resultSet == null || resultSet.Count < 1) ? null : resultSet;
      }
      catch (Exception ex)
      {
        Type type = MethodInfo.GetCurrentMethod().DeclaringType;
        string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
        string strErr = "発生場所：" + strMethod + Environment.NewLine;
        strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        strErr += new String('-', 50) + Environment.NewLine;
        strErr += ex.Message;
        throw new Exception(strErr, ex);
      }
      finally
      {
        SClsCommonUtil.CloseRecordset(ref objCRS);
      }
    }

    /// <summary>
    /// SQLを投げて、結果をClsCommonRecordsetで返却
    /// </summary>
    /// <returns>ClsCommonRecordset</returns>
    internal ClsCommonRecordset SQLSelect(string paramSql, SQLiteParameter[] paramParameters = null)
    {
      // 宣言部
      SQLiteCommand objCmd = null;
      SQLiteDataAdapter objAda = null;

      // Runs a query on the shared connection and returns its rows in a ClsCommonRecordset built
      // over a filled DataTable. The command and the adapter are disposed in finally.
      try
      {
        // SQL検証
        if (SClsCommonUtil.IsNullValue(paramSql))
        { throw new ExCommonParameter(); }
        // Control characters are removed first; see ArrangeSql for how this joins tokens that were
        // separated only by a line break.
        paramSql = this.ArrangeSql(paramSql);

        // 処理名称
        StackFrame stkfrm = new StackFrame(1);
        // The direct caller's class and method are logged with the SQL. When Tables or the other
        // helpers call this, they are the name that appears.
        string strClass = stkfrm.GetMethod().DeclaringType.Name;
        string strMethod = stkfrm.GetMethod().Name;
        strMethod = (SClsCommonUtil.IsNullValue(strClass) || SClsCommonUtil.IsNullValue(strMethod)) ? string.Empty : string.Format("{0}.{1}", strClass, strMethod);

        // 切断状態
        if (!this.Opend)
        {
          // Queries fail outright on a closed connection; there is no automatic reconnect.
          throw new ExCommonSystem("接続されていません。");
        }

        // SQL
        this._clsLog.Output(@"[SQL Select:{0}]{1}", new string[] { strMethod, paramSql.Trim() }, this._booDebug);

        // パラメータの有無に関わらずパラメータオブジェクトが必須
        objCmd = new SQLiteCommand(paramSql, this._objConn);
        // No transaction is attached, but because the connection is shared, the query still sees
        // uncommitted changes made inside a running transaction.
        objCmd.CommandType = CommandType.Text;
        if (paramParameters != null && paramParameters.Length > 0)
        { objCmd.Parameters.AddRange(paramParameters); }

        objAda = new SQLiteDataAdapter(objCmd);
        DataTable dttbl = new DataTable();
        // Fill loads every row into memory, so the recordset is a complete snapshot and no reader
        // stays open after this returns.
        objAda.Fill(dttbl);

        // SQL結果
        int intCount = dttbl == null || dttbl.Rows == null ? 0 : dttbl.Rows.Count;
        this._clsLog.Output(@"[SQL Select][{0} 件]", intCount.ToString("#,##0"), this._booDebug);
        // The DataTable is handed to the recordset and is not disposed here; callers release it
        // with CloseRecordset.
        ClsCommonRecordset objRS = new ClsCommonRecordset(dttbl);
        return objRS;
      }
      catch (Exception ex)
      {
        Type type = MethodInfo.GetCurrentMethod().DeclaringType;
        string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
        string strErr = "発生場所：" + strMethod + Environment.NewLine;
        strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        strErr += new String('-', 50) + Environment.NewLine;
        strErr += ex.Message;
        throw new Exception(strErr, ex);
      }
      finally
      {
        // 解放
        if (objAda != null)
        {
          objAda.Dispose();
          GC.ReRegisterForFinalize(objAda);
          objAda = null;
        }
        if (objCmd != null)
        {
          objCmd.Dispose();
          GC.ReRegisterForFinalize(objCmd);
          objCmd = null;
        }
      }
    }

    /// <summary>
    /// SQL実行(INSERT、UPDATE、DELETE)
    /// </summary>
    /// <returns>INTEGER</returns>
    internal int SQLExecute(string paramSql, SQLiteParameter[] paramParameters = null, bool paramInsideTransaction = true)
    {
      // 宣言部
      SQLiteCommand objCmd = null;
      // -1 marks failure. The finally block rolls back its own transaction when the value is
      // negative and commits otherwise.
      int intReturn = -1;
      // True only when this call started the transaction, so a transaction the caller already
      // holds is never committed or rolled back here.
      bool booOwnTransaction = false;

      try
      {
        // SQL検証
        if (SClsCommonUtil.IsNullValue(paramSql))
        { throw new ExCommonParameter(); }
        paramSql = this.ArrangeSql(paramSql);

        // 処理名称
        StackFrame stkfrm = new StackFrame(1);
        string strClass = stkfrm.GetMethod().DeclaringType.Name;
        string strMethod = stkfrm.GetMethod().Name;
        strMethod = (SClsCommonUtil.IsNullValue(strClass) || SClsCommonUtil.IsNullValue(strMethod)) ? string.Empty : string.Format("{0}.{1}", strClass, strMethod);

        // 切断状態
        if (!this.Opend)
        {
          throw new ExCommonSystem("接続されていません。");
        }

        // トランザクション
        if (paramInsideTransaction && !this.TransactionStarted)
        {
          // With paramInsideTransaction and no open transaction, each call gets a transaction of
          // its own. With the flag false and no transaction, the command runs without one.
          this.StartTransaction();
          booOwnTransaction = true;
        }

        // SQL
        this._clsLog.Output(@"[SQL Execute:{0}]{1}", new string[] { strMethod, paramSql.Trim() }, this._booDebug);
        // _objTransaction is either the caller's transaction, the one just started here, or null.
        objCmd = new SQLiteCommand(paramSql, this._objConn, this._objTransaction);
        objCmd.CommandType = CommandType.Text;
        if (paramParameters != null && paramParameters.Length > 0)
        { objCmd.Parameters.AddRange(paramParameters); }
        intReturn = objCmd.ExecuteNonQuery();

        // Returns the count from ExecuteNonQuery; within a caller's transaction the work stays
        // uncommitted until the caller commits.
        return intReturn;
      }
      catch (Exception ex)
      {
        // Forces a rollback of this call's own transaction in finally, whatever the command
        // returned before the failure.
        intReturn = -1;
        Type type = MethodInfo.GetCurrentMethod().DeclaringType;
        string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
        string strErr = "発生場所：" + strMethod + Environment.NewLine;
        strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        strErr += new String('-', 50) + Environment.NewLine;
        strErr += ex.Message;
        throw new Exception(strErr, ex);
      }
      finally
      {
        // 破棄
        if (objCmd != null)
        {
          objCmd.Dispose();
          GC.ReRegisterForFinalize(objCmd);
          objCmd = null;
        }

        // 内部的にトランザクションを開始した場合
        // SQLが正しく処理された場合はCommit
        // エラーが発生した場合はRollback
        if (booOwnTransaction && this.Opend && this.TransactionStarted)
        {
          // The outcome is settled only when this call started the transaction and it is still
          // open on a live connection.
          if (intReturn < 0)
          {
            this.Rollback();
          }
          else
          {
            this.Commit();
          }
        }
      }
    }

    /// <summary>
    /// テーブル存在チェック
    /// </summary>
    /// <returns>TRUE / FALSE</returns>
    internal bool IsTable(string paramTable)
    {
      // Case-insensitive check against the Tables list; for example, "patient" matches a table
      // stored as "PATIENT". It is false when there are no user tables at all.
      try
      {
        // テーブル
        if (SClsCommonUtil.IsNullValue(paramTable))
        { throw new ExCommonParameter(); }

        // 取得
        string[] strTables = this.Tables;
        if (strTables == null || strTables.Length < 1)
        {
          // テーブルが無い
          return false;
        }
        else
        {
          foreach (string strTemp in strTables)
          {
            // Both sides are uppercased for the comparison.
            if (strTemp.ToUpper().Equals(paramTable.ToUpper()))
            {
              // テーブルが存在する
              return true;
            }
          }
          return false;
        }
      }
      catch (Exception ex)
      {
        Type type = MethodInfo.GetCurrentMethod().DeclaringType;
        string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
        string strErr = "発生場所：" + strMethod + Environment.NewLine;
        strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        strErr += new String('-', 50) + Environment.NewLine;
        strErr += ex.Message;
        throw new Exception(strErr, ex);
      }
    }

    /// <summary>
    /// ビュー存在チェック
    /// </summary>
    /// <returns>TRUE / FALSE</returns>
    internal bool IsView(string paramView)
    {
      // Case-insensitive check against the Views list, with the same rules as IsTable.
      try
      {
        // ビュー
        if (SClsCommonUtil.IsNullValue(paramView))
        { throw new ExCommonParameter(); }

        // 取得
        string[] strViews = this.Views;
        if (strViews == null || strViews.Length < 1)
        {
          // ビューが無い
          return false;
        }
        else
        {
          foreach (string strTemp in strViews)
          {
            if (strTemp.ToUpper().Equals(paramView.ToUpper()))
            {
              // ビューが存在する
              return true;
            }
          }
          return false;
        }
      }
      catch (Exception ex)
      {
        Type type = MethodInfo.GetCurrentMethod().DeclaringType;
        string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
        string strErr = "発生場所：" + strMethod + Environment.NewLine;
        strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        strErr += new String('-', 50) + Environment.NewLine;
        strErr += ex.Message;
        throw new Exception(strErr, ex);
      }
    }

    /// <summary>
    /// DataGridViewにテーブルデータを設定
    /// </summary>
    /// <returns></returns>
    internal SQLiteDataAdapter SetModifyGridDataset(ref DataGridView prmretGrid, string paramTable)
    {
      // 宣言部
      bool booFlag = false;
      // Binds the grid to every row of the table and returns the adapter so the caller can write
      // grid edits back later. The adapter is disposed only on failure; on success the caller owns
      // it.
      SQLiteCommand objCmd = null;
      SQLiteCommandBuilder objCmdBld = null;
      DataTable dttbl = null;
      SQLiteDataAdapter objAda = null;

      try
      {
        // パラメータチェック
        if (prmretGrid == null || SClsCommonUtil.IsNullValue(paramTable) || !this.IsTable(paramTable))
        { throw new ExCommonParameter(); }

        // SQL発行
        objCmd = new SQLiteCommand("SELECT * FROM " + paramTable, this._objConn);
        objCmd.CommandType = CommandType.Text;

        // DataAdapter作成
        objAda = new SQLiteDataAdapter(objCmd);
        dttbl = new DataTable();
        // The builder attached to the adapter creates the INSERT, UPDATE and DELETE commands that
        // the adapter's Update uses, so the returned adapter can save grid edits. This needs the
        // table to have a primary key or unique column.
        objCmdBld = new SQLiteCommandBuilder(objAda);
        objAda.Fill(dttbl);
        prmretGrid.DataSource = dttbl;
        booFlag = true;
        // The adapter's commands run with no transaction, on the shared connection.
        return objAda;
      }
      catch (Exception ex)
      {
        booFlag = false;
        Type type = MethodInfo.GetCurrentMethod().DeclaringType;
        string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
        string strErr = "発生場所：" + strMethod + Environment.NewLine;
        strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        strErr += new String('-', 50) + Environment.NewLine;
        strErr += ex.Message;
        throw new Exception(strErr, ex);
      }
      finally
      {
        // Cleanup runs only on failure; on success the adapter, the command builder, the command
        // and the DataTable bound to the grid must stay alive.
        if (!booFlag)
        {
          if (objAda != null)
          {
            objAda.Dispose();
            GC.ReRegisterForFinalize(objAda);
            objAda = null;
          }
          if (objCmdBld != null)
          {
            objCmdBld.Dispose();
            GC.ReRegisterForFinalize(objCmdBld);
            objCmdBld = null;
          }
          if (dttbl != null)
          {
            dttbl.Dispose();
            GC.ReRegisterForFinalize(dttbl);
            dttbl = null;
          }
          if (objCmd != null)
          {
            objCmd.Dispose();
            GC.ReRegisterForFinalize(objCmd);
            objCmd = null;
          }
        }
      }
    }

    /// <summary>
    /// テーブルの列の型の情報取得
    /// </summary>
    /// <returns></returns>
    internal Dictionary<string, EnumInternal.SQLiteColumnType> GetColumnType(string paramTable)
    {
      // 宣言部
      ClsCommonRecordset objCRS = null;

      // Maps each column of the table, with its name uppercased, to the SQLiteColumnType member
      // whose name equals the declared type. A type with no matching member, or no declared type
      // at all, maps to UNKNOWN.
      try
      {
        // パラメータチェック
        if (SClsCommonUtil.IsNullValue(paramTable) || !this.IsTable(paramTable))
        { throw new ExCommonParameter(); }

        // SQL発行
        string strSql = string.Format(@"PRAGMA table_info ({0})", paramTable);
        objCRS = this.SQLSelect(strSql);
        if (objCRS == null || objCRS.RecordCount < 1)
        { throw new ExCommonSystem("テーブル情報取得に失敗。[{0}]", paramTable); }

        // 列情報取得
        Dictionary<string, EnumInternal.SQLiteColumnType> dicAns = new Dictionary<string, EnumInternal.SQLiteColumnType>();
        objCRS.MoveFirst();
        while (!objCRS.EOF)
        {
          // 列名
          object objValue = objCRS.Value("name");
          if (SClsCommonUtil.IsNullValue(objValue))
          { throw new ExCommonSystem("列名が不明。"); }
          // Column names are stored uppercased, so lookups such as the one in the two-argument
          // overload must uppercase as well.
          string strName = objValue.ToString().ToUpper();

          // 列の型
          objValue = objCRS.Value("type");
          if (SClsCommonUtil.IsNullValue(objValue))
          { dicAns.Add(strName, EnumInternal.SQLiteColumnType.UNKNOWN); }
          else
          {
            EnumInternal.SQLiteColumnType enmTable = EnumInternal.SQLiteColumnType.UNKNOWN;
            string strTemp = objValue.ToString().ToUpper();
            foreach (EnumInternal.SQLiteColumnType enmTemp in Enum.GetValues(typeof(EnumInternal.SQLiteColumnType)))
            {
              // The whole declared type must equal an enum member name, ignoring case. For
              // example, "integer" matches a member named INTEGER, if the enum has one, while
              // "VARCHAR(10)" matches no member and stays UNKNOWN.
              if (Enum.GetName(typeof(EnumInternal.SQLiteColumnType), enmTemp).ToUpper().Equals(strTemp))
              {
                enmTable = enmTemp;
                break;
              }
            }
            dicAns.Add(strName, enmTable);
          }
          objCRS.MoveNext();
        }

        // 戻り値
        return (dicAns == null || dicAns.Count < 1) ? null : dicAns;
      }
      catch (Exception ex)
      {
        Type type = MethodInfo.GetCurrentMethod().DeclaringType;
        string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
        string strErr = "発生場所：" + strMethod + Environment.NewLine;
        strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        strErr += new String('-', 50) + Environment.NewLine;
        strErr += ex.Message;
        throw new Exception(strErr, ex);
      }
      finally
      {
        SClsCommonUtil.CloseRecordset(ref objCRS);
      }
    }

    /// <summary>
    /// テーブルの指定列の列情報獲得
    /// </summary>
    /// <param name="paramTable"></param>
    /// <param name="paramColumn"></param>
    /// <returns></returns>
    internal EnumInternal.SQLiteColumnType GetColumnType(string paramTable, string paramColumn)
    {
      // Checks that both the table and the column exist, then reads the whole column map and
      // returns a single entry from it.
      try
      {
        if (SClsCommonUtil.IsNullValue(paramTable) || !this.IsTable(paramTable) || !this.IsColumn(paramTable, paramColumn))
        { throw new ExCommonParameter(); }

        // Uppercased to match the keys produced by the one-argument overload.
        paramColumn = paramColumn.ToUpper();
        Dictionary<string, EnumInternal.SQLiteColumnType> dicDetail = this.GetColumnType(paramTable);
        if (dicDetail == null || dicDetail.Count < 1)
        { throw new ExCommonSystem("列情報取得に失敗。[{0}]", paramTable); }
        else if (!dicDetail.ContainsKey(paramColumn))
        { throw new ExCommonSystem("列情報取得に失敗。[{0}.{1}]", paramTable, paramColumn); }
        else
        { return dicDetail[paramColumn]; }
      }
      catch (Exception ex)
      {
        Type type = MethodInfo.GetCurrentMethod().DeclaringType;
        string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
        string strErr = "発生場所：" + strMethod + Environment.NewLine;
        strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        strErr += new String('-', 50) + Environment.NewLine;
        strErr += ex.Message;
        throw new Exception(strErr, ex);
      }
    }

    /// <summary>
    /// テーブルの指定列の存在チェック
    /// </summary>
    /// <returns></returns>
    internal bool IsColumn(string paramTable, string paramColumn)
    {
      // Case-insensitive check of a column name against GetColumns. A null or empty table, or a
      // table that does not exist, throws instead of returning false.
      try
      {
        if (SClsCommonUtil.IsNullValue(paramTable) || !this.IsTable(paramTable))
        { throw new ExCommonParameter(); }

        string[] buf = this.GetColumns(paramTable);
        if (buf == null || buf.Length < 1)
        { throw new ExCommonSystem("列一覧が不明。", paramTable); }

        foreach (string strTemp in buf)
        {
          // A null paramColumn throws NullReferenceException here; the catch block wraps it.
          if (strTemp.ToUpper().Equals(paramColumn.ToUpper())) { return true; }
        }
        return false;
      }
      catch (Exception ex)
      {
        Type type = MethodInfo.GetCurrentMethod().DeclaringType;
        string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
        string strErr = "発生場所：" + strMethod + Environment.NewLine;
        strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        strErr += new String('-', 50) + Environment.NewLine;
        strErr += ex.Message;
        throw new Exception(strErr, ex);
      }
    }

    /// <summary>
    /// テーブルの列一覧取得
    /// </summary>
    internal string[] GetColumns(string paramTable, bool isUpper = true)
    {
      // 宣言部
      ClsCommonRecordset objCrset = null;

      // Lists the column names of a table in declaration order, uppercased unless isUpper is
      // false.
      try
      {
        if (SClsCommonUtil.IsNullValue(paramTable) || !this.IsTable(paramTable))
        { throw new ExCommonParameter(); }

        // SQL発行
        string strSql = string.Format(@"PRAGMA table_info ({0})", paramTable);
        objCrset = this.SQLSelect(strSql);
        if (objCrset == null || objCrset.RecordCount < 1)
        { throw new ExCommonSystem("テーブル情報取得に失敗。[{0}]", paramTable); }

        // 列一覧
        List<string> lstItem = new List<string>();
        objCrset.MoveFirst();
        while (!objCrset.EOF)
        {
          object objName = objCrset.Value("name");
          if (SClsCommonUtil.IsNullValue(objName))
          { throw new ExCommonSystem("列名が不明。"); }
          // The default true means that IsColumn and the other callers compare against uppercase
          // names.
          lstItem.Add(isUpper ? objName.ToString().ToUpper() : objName.ToString());
          objCrset.MoveNext();
        }
        return (lstItem == null || lstItem.Count < 1) ? null : lstItem.ToArray();
      }
      catch (Exception ex)
      {
        Type type = MethodInfo.GetCurrentMethod().DeclaringType;
        string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
        string strErr = "発生場所：" + strMethod + Environment.NewLine;
        strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        strErr += new String('-', 50) + Environment.NewLine;
        strErr += ex.Message;
        throw new Exception(strErr, ex);
      }
      finally
      {
        SClsCommonUtil.CloseRecordset(ref objCrset);
      }
    }

    /// <summary>
    /// インデックス名一覧取得
    /// </summary>
    /// <returns></returns>
    internal Dictionary<EnumInternal.SQLiteIndexType, string> GetTableIndexName(string paramTable)
    {
      // Collects the first index name of each index type other than UNKNOWN into a dictionary.
      // Types with no index are left out, and null is returned when the table has no index of any
      // listed type.
      try
      {
        if (SClsCommonUtil.IsNullValue(paramTable) || !this.IsTable(paramTable))
        { throw new ExCommonParameter(); }

        Dictionary<EnumInternal.SQLiteIndexType, string> dicIndex = null;
        foreach (EnumInternal.SQLiteIndexType enmType in Enum.GetValues(typeof(EnumInternal.SQLiteIndexType)))
        {
          // UNKNOWN has no origin code, and the single-type overload would throw on it, so it is
          // skipped.
          if (enmType == EnumInternal.SQLiteIndexType.UNKNOWN) { continue; }

          string strIndexName = this.GetTableIndexName(paramTable, enmType);
          if (SClsCommonUtil.IsNullValue(strIndexName)) { continue; }

          if (dicIndex == null)
          { dicIndex = new Dictionary<EnumInternal.SQLiteIndexType, string>(); }
          else if (dicIndex.ContainsKey(enmType))
          { throw new ExCommonSystem("定義が重複しています。[{0}][{1}]", paramTable, enmType.ToString()); }
          dicIndex.Add(enmType, strIndexName);
        }
        return (dicIndex == null || dicIndex.Count < 1) ? null : dicIndex;
      }
      catch (Exception ex)
      {
        Type type = MethodInfo.GetCurrentMethod().DeclaringType;
        string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
        string strErr = "発生場所：" + strMethod + Environment.NewLine;
        strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        strErr += new String('-', 50) + Environment.NewLine;
        strErr += ex.Message;
        throw new Exception(strErr, ex);
      }
    }

    /// <summary>
    /// インデックス名取得
    /// </summary>
    /// <returns></returns>
    internal string GetTableIndexName(string paramTable, EnumInternal.SQLiteIndexType paramType)
    {
      // 宣言部
      ClsCommonRecordset objCrset = null;

      try
      {
        // パラメータチェック
        if (SClsCommonUtil.IsNullValue(paramTable) || !this.IsTable(paramTable))
        { throw new ExCommonParameter(); }

        // 出力タイプ
        string strType = null;
        switch (paramType)
        {
          case EnumInternal.SQLiteIndexType.INDEX:
            strType = "c";
            break;

          case EnumInternal.SQLiteIndexType.UNIQUE:
            strType = "u";
            break;

          case EnumInternal.SQLiteIndexType.PRIMARY:
            strType = "pk";
            break;

          default:
            throw new ExCommonParameter("paramType");
        }

        // SQL発行
        string strSql = string.Format("PRAGMA index_list ('{0}')", paramTable);
        // The table name is put in single quotes. A table that has no indexes returns null, not an
        // error.
        objCrset = this.SQLSelect(strSql);
        if (objCrset == null || objCrset.RecordCount < 1)
        { return null; }

        // インデックス名取得
        string strIndexName = null;
        objCrset.MoveFirst();
        while (!objCrset.EOF)
        {
          // インデックス名
          object objValue = objCrset.Value("name");
          if (SClsCommonUtil.IsNullValue(objValue))
          { throw new ExCommonSystem("インデックス名が不明。"); }
          strIndexName = objValue.ToString();

          // タイプ
          objValue = objCrset.Value("origin");
          // A row with no origin value aborts the search instead of being skipped.
          if (SClsCommonUtil.IsNullValue(objValue))
          { throw new ExCommonSystem("インデックスタイプが不明。", strIndexName); }

          // 処理中タイプのインデックスの取得を試みる
          if (objValue.ToString().ToLower().Equals(strType))
          { return strIndexName; }

          // Reset after each non-matching row, so the method returns the first matching index or
          // null, never the name of the last row read. An INTEGER PRIMARY KEY column has no index
          // entry, so PRIMARY can give null for such a table.
          strIndexName = null; // 失敗
          objCrset.MoveNext();
        }
        return strIndexName;
      }
      catch (Exception ex)
      {
        Type type = MethodInfo.GetCurrentMethod().DeclaringType;
        string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
        string strErr = "発生場所：" + strMethod + Environment.NewLine;
        strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        strErr += new String('-', 50) + Environment.NewLine;
        strErr += ex.Message;
        throw new Exception(strErr, ex);
      }
      finally
      {
        SClsCommonUtil.CloseRecordset(ref objCrset);
      }
    }

    /// <summary>
    /// 指定テーブルのインデックスの列一覧取得
    /// </summary>
    /// <returns></returns>
    internal Dictionary<EnumInternal.SQLiteIndexType, string[]> GetColumnsIndex(string paramTable)
    {
      // For each index type other than UNKNOWN, collects the key columns of that type's first
      // index. Types with no index or no columns are left out, and null is returned when nothing
      // was found.
      try
      {
        if (SClsCommonUtil.IsNullValue(paramTable) || !this.IsTable(paramTable))
        { throw new ExCommonParameter(); }

        Dictionary<EnumInternal.SQLiteIndexType, string[]> dicIndex = null;
        foreach (EnumInternal.SQLiteIndexType enmType in Enum.GetValues(typeof(EnumInternal.SQLiteIndexType)))
        {
          if (enmType == EnumInternal.SQLiteIndexType.UNKNOWN) { continue; }
          string[] strColumns = this.GetColumnsIndex(paramTable, enmType);
          if (strColumns == null || strColumns.Length < 1) { continue; }

          if (dicIndex == null)
          { dicIndex = new Dictionary<EnumInternal.SQLiteIndexType, string[]>(); }
          else if (dicIndex.ContainsKey(enmType))
          { throw new ExCommonSystem("インデックス名が重複。[{0}][{1}]", paramTable, enmType.ToString("0")); }
          dicIndex.Add(enmType, strColumns);
        }
        return (dicIndex == null || dicIndex.Count < 1) ? null : dicIndex;
      }
      catch (Exception ex)
      {
        Type type = MethodInfo.GetCurrentMethod().DeclaringType;
        string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
        string strErr = "発生場所：" + strMethod + Environment.NewLine;
        strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        strErr += new String('-', 50) + Environment.NewLine;
        strErr += ex.Message;
        throw new Exception(strErr, ex);
      }
    }

    /// <summary>
    /// 指定テーブルのインデックスの列取得
    /// </summary>
    /// <returns></returns>
    internal string[] GetColumnsIndex(string paramTable, EnumInternal.SQLiteIndexType paramType)
    {
      // 宣言部
      ClsCommonRecordset objCRS = null;

      // Finds the first index of the requested type and returns its key columns, uppercased. It
      // returns null when no such index exists or the index has no columns.
      try
      {
        // パラメータチェック
        if (SClsCommonUtil.IsNullValue(paramTable) || !this.IsTable(paramTable))
        { throw new ExCommonParameter(); }

        // インデックス名取得
        string strIndexName = this.GetTableIndexName(paramTable, paramType);
        if (SClsCommonUtil.IsNullValue(strIndexName))
        { return null; }

        // 列名取得SQL発行
        string strSql = string.Format("PRAGMA index_info ('{0}')", strIndexName);
        objCRS = this.SQLSelect(strSql);
        if (objCRS == null || objCRS.RecordCount < 1)
        { return null; }

        // 列名取得
        List<ClsValueName> lstValueName = new List<ClsValueName>();
        objCRS.MoveFirst();
        while (!objCRS.EOF)
        {
          // SEQ
          object objSeq = objCRS.Value("seqno");
          int intSeq = -1;
          // A missing, non-numeric or negative seqno aborts the whole call.
          if (SClsCommonUtil.IsNullValue(objSeq) || !int.TryParse(objSeq.ToString(), out intSeq) || intSeq < 0)
          { throw new ExCommonSystem("SEQが不正。"); }

          // 列名
          object objColumn = objCRS.Value("name");
          // An index over an expression reports a null column name, which aborts the call here.
          if (SClsCommonUtil.IsNullValue(objColumn))
          { throw new ExCommonSystem("列名が不明。"); }

          // 格納
          lstValueName.Add(new ClsValueName(intSeq.ToString("0"), objColumn.ToString().ToUpper()));
          // Entries are ordered by NumValue and reduced to their names, so the key columns come
          // out in the order of the seqno stored with each one.
          objCRS.MoveNext();
        }

        // SEQ順に整列
        return lstValueName.OrderBy(r => r.NumValue).Select(r => r.Name).ToArray();
      }
      catch (Exception ex)
      {
        Type type = MethodInfo.GetCurrentMethod().DeclaringType;
        string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
        string strErr = "発生場所：" + strMethod + Environment.NewLine;
        strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        strErr += new String('-', 50) + Environment.NewLine;
        strErr += ex.Message;
        throw new Exception(strErr, ex);
      }
      finally
      {
        SClsCommonUtil.CloseRecordset(ref objCRS);
      }
    }

    /// <summary>
    /// 指定テーブルの主キー列取得
    /// </summary>
    /// <returns></returns>
    internal string[] GetColumnsPrimary(string paramTable)
    {
      // 宣言部
      ClsCommonRecordset objCRS = null;

      // Lists the uppercased names of the columns whose pk value is non-zero, in table declaration
      // order, or null if there are none.
      try
      {
        // パラメータチェック
        if (SClsCommonUtil.IsNullValue(paramTable) || !this.IsTable(paramTable))
        { throw new ExCommonParameter(); }

        // SQL発行
        string strSql = string.Format(@"PRAGMA table_info ({0})", paramTable);
        objCRS = this.SQLSelect(strSql);
        if (objCRS == null || objCRS.RecordCount < 1)
        { throw new ExCommonSystem("テーブル情報取得に失敗。[{0}]", paramTable); }

        // 主キー列取得
        List<string> lstItem = new List<string>();
        objCRS.MoveFirst();
        while (!objCRS.EOF)
        {
          // 列名
          object objValue = objCRS.Value("name");
          if (SClsCommonUtil.IsNullValue(objValue))
          { throw new ExCommonSystem("列名が不明。"); }
          string strName = objValue.ToString().ToUpper();

          // 主キー
          objValue = objCRS.Value("pk");
          int intNum = 0;
          if (SClsCommonUtil.IsNullValue(objValue) || !int.TryParse(objValue.ToString(), out intNum))
          { intNum = 0; }
          // pk is the column's 1-based position within the primary key, but the list keeps table
          // order. For example, columns b, a with PRIMARY KEY (a, b) give b pk 2 and a pk 1, and
          // the result is B, A.
          if (intNum != 0)
          { lstItem.Add(strName); }

          objCRS.MoveNext();
        }
        return (lstItem == null || lstItem.Count < 1) ? null : lstItem.ToArray();
      }
      catch (Exception ex)
      {
        Type type = MethodInfo.GetCurrentMethod().DeclaringType;
        string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
        string strErr = "発生場所：" + strMethod + Environment.NewLine;
        strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        strErr += new String('-', 50) + Environment.NewLine;
        strErr += ex.Message;
        throw new Exception(strErr, ex);
      }
      finally
      {
        SClsCommonUtil.CloseRecordset(ref objCRS);
      }
    }

    /// <summary>
    /// 指定テーブルのNULL不可列取得
    /// </summary>
    /// <returns></returns>
    internal string[] GetColumnsNotNull(string paramTable)
    {
      // 宣言部
      ClsCommonRecordset objCRS = null;

      // Lists the uppercased names of the columns declared NOT NULL, in table declaration order,
      // or null if there are none.
      try
      {
        // パラメータチェック
        if (SClsCommonUtil.IsNullValue(paramTable) || !this.IsTable(paramTable))
        { throw new ExCommonParameter(); }

        // SQL発行
        string strSql = string.Format(@"PRAGMA table_info ({0})", paramTable);
        objCRS = this.SQLSelect(strSql);
        if (objCRS == null || objCRS.RecordCount < 1)
        { throw new ExCommonSystem("テーブル情報取得に失敗。[{0}]", paramTable); }

        // NULL不可列取得
        List<string> lstItem = new List<string>();
        objCRS.MoveFirst();
        while (!objCRS.EOF)
        {
          // 列名
          object objValue = objCRS.Value("name");
          if (SClsCommonUtil.IsNullValue(objValue))
          { throw new ExCommonSystem("列名が不明。"); }
          string strName = objValue.ToString().ToUpper();
          objValue = objCRS.Value("notnull");
          int intNum = 0;
          if (SClsCommonUtil.IsNullValue(objValue) || !int.TryParse(objValue.ToString(), out intNum))
          { intNum = 0; }
          // A missing or non-numeric notnull value counts as 0, so the column is treated as
          // nullable.
          if (intNum != 0)
          { lstItem.Add(strName); }

          objCRS.MoveNext();
        }
        return (lstItem == null || lstItem.Count < 1) ? null : lstItem.ToArray();
      }
      catch (Exception ex)
      {
        Type type = MethodInfo.GetCurrentMethod().DeclaringType;
        string strMethod = type.Name + "." + MethodInfo.GetCurrentMethod().Name;
        string strErr = "発生場所：" + strMethod + Environment.NewLine;
        strErr += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
        strErr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
        strErr += new String('-', 50) + Environment.NewLine;
        strErr += ex.Message;
        throw new Exception(strErr, ex);
      }
      finally
      {
        SClsCommonUtil.CloseRecordset(ref objCRS);
      }
    }

    #endregion
  }
}
