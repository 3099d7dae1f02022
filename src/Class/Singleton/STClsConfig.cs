/*
 * Keeps the application's saved settings for the previous version and the last database backup
 * (date, output directory, file name) behind one lazily created shared instance. Each accessor
 * maps to a fixed key constant and reads or writes through the inherited GetValue and SetValue,
 * converting or checking the value on the way. Dates are stored as text and parsed back,
 * directories are checked for existence and given a separator, and versions must be four
 * dot-separated numbers. Every method wraps any failure in a new Exception whose message carries
 * location and type details, with the original kept as the inner exception. DoDispose drops the
 * shared instance so that the next GetInstance builds a fresh one.
 */
using KentanFutanLibrary.Class.Error;
using KentanFutanLibrary.Class.Static;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;

namespace KentanFutan.Class.Singleton
{
    /// <summary>
    /// Sealed with a private constructor so GetInstance is the only way to obtain an object; the
    /// constructor hands a fixed name string to the base config class.
    /// </summary>
    internal sealed class STClsConfig : KentanFutanLibrary.Class.Abstract.AClsCommonConfig
    {
        #region 定数

        /// <summary>バージョン</summary>
        private const string PCST_KEY_VERSION_BEF = "VersionBef";
        /// <summary>最終バックアップ日時</summary>
        private const string PCST_KEY_BACKUP_LAST_DATE = "DBBackupLastDate";
        /// <summary>最終バックアップ出力先</summary>
        private const string PCST_KEY_BACKUP_LAST_OUTPUT_DIR = "DBBackupLastOutputDir";
        /// <summary>最終バックアップファイル名称</summary>
        private const string PCST_KEY_BACKUP_LAST_FILE_NAME = "DBBackupLastFileName";

        #endregion
        #region インスタンス（静的フィールド）

        /// <summary>インスタンス</summary>
        private static STClsConfig _clsInstance;

        #endregion
        #region コンストラクタ

        /// <summary>
        /// <para>コンストラクタ</para>
        /// <para>他クラスからインスタンスを生成する場合は、"GetInstance" を使用する</para>
        /// </summary>
        private STClsConfig() : base("KentanFutan") { }

        #endregion
        #region 主処理

        /// <summary>
        /// インスタンスを取得する
        /// </summary>
        /// <returns>インスタンス</returns>
        internal static STClsConfig GetInstance()
        {
            // The first call creates the object, and later calls return that same object until
            // DoDispose clears the static field.
            try
            {
                // コンストラクタを直接たたいてインスタンスを生成できないようにしておく
                if (_clsInstance == null)
                {
                    // Reached only on the first call or after DoDispose has set the field back to
                    // null.
                    _clsInstance = new STClsConfig();
                }


                // 戻り値判定
                return _clsInstance;
            }
            catch (Exception ex)
            {
                // 例外再スロー
                string ParamMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                // Picks "行" plus spaces and digits from the very end of the trimmed stack trace,
                // e.g. a trace ending in "行 54" yields "行 54"; if the trace does not end that way,
                // Match.Value is an empty string and this message line is blank.
                ParamMessage += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                ParamMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                ParamMessage += "--------------------------------------------------" + Environment.NewLine;
                ParamMessage += ex.Message;

                // The original exception is kept as InnerException, so callers always see a plain
                // Exception here and must look at InnerException to tell, for example,
                // ExCommonParameter from ExCommonSystem.
                throw new Exception(ParamMessage, ex);
            }
        }

        /// <summary>
        /// 破棄処理（保持しているオブジェクトのメモリを全て解放する）
        /// </summary>
        /// <exception cref="Exception">例外</exception>
        internal static void DoDispose()
        {
            try
            {
                // インスタンスがある場合のみ実行
                if (_clsInstance != null)
                {
                    // Disposes the shared object, re-registers it for finalization so its
                    // finalizer can still run when it is collected, then clears the field.
                    _clsInstance.Dispose();
                    GC.ReRegisterForFinalize(_clsInstance);
                    // Any reference a caller obtained earlier from GetInstance still points to the
                    // disposed object; only new GetInstance calls get a fresh instance.
                    _clsInstance = null;
                }
            }
            catch (Exception ex)
            {
                // 例外再スロー
                string ParamMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                ParamMessage += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                ParamMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                ParamMessage += "--------------------------------------------------" + Environment.NewLine;
                ParamMessage += ex.Message;

                throw new Exception(ParamMessage, ex);
            }
        }

        /// <summary>
        /// 最終バックアップファイル名称の設定
        /// </summary>
        /// <param name="paramName">ファイル名称</param>
        /// <exception cref="Exception">例外</exception>
        internal void SetBackupLastFileName(string paramName = null)
        {
            // No check is made on the name, and the default null is passed straight to SetValue.
            try
            {
                // 設定
                this.SetValue(PCST_KEY_BACKUP_LAST_FILE_NAME, paramName);
            }
            catch (Exception ex)
            {
                // 例外再スロー
                string ParamMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                ParamMessage += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                ParamMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                ParamMessage += "--------------------------------------------------" + Environment.NewLine;
                ParamMessage += ex.Message;

                throw new Exception(ParamMessage, ex);
            }
        }

        /// <summary>
        /// 最終バックアップファイル名称の取得
        /// </summary>
        /// <returns>ファイル名称</returns>
        /// <exception cref="Exception">例外</exception>
        internal string GetBackupLastFileName()
        {
            try
            {
                // The stored text is returned unchanged, so the caller receives whatever GetValue
                // yields for an unset key.
                var ParamMethodResult = this.GetValue(PCST_KEY_BACKUP_LAST_FILE_NAME);

                return ParamMethodResult;
            }
            catch (Exception ex)
            {
                // 例外再スロー
                string ParamMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                ParamMessage += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                ParamMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                ParamMessage += "--------------------------------------------------" + Environment.NewLine;
                ParamMessage += ex.Message;

                throw new Exception(ParamMessage, ex);
            }
        }

        /// <summary>
        /// 最終バックアップ出力先の取得
        /// </summary>
        /// <returns>出力先</returns>
        /// <exception cref="DirectoryNotFoundException">指定したパスが存在しない場合</exception>
        /// <exception cref="Exception">例外</exception>
        internal string GetBackupLastOutputDir()
        {
            // ローカル変数
            string ParamReturn;

            // On any failure, control goes to the catch; otherwise ParamReturn is assigned in both
            // branches before the return that follows the try.
            try
            {
                // ディレクトリの取得
                ParamReturn = this.GetValue(PCST_KEY_BACKUP_LAST_OUTPUT_DIR);

                // ディレクトリの存在チェック
                //   - 存在しない場合は def を使用する
                if (SClsCommonUtil.IsNullValue(ParamReturn) || SClsCommonDirectory.IsDirectory(ParamReturn) == false)
                {
                    // A missing or no-longer-existing directory gives null rather than an
                    // exception, which lets the caller fall back to its own default location.
                    ParamReturn = null;
                }
                else
                {
                    // パスセパレータ付与
                    SClsCommonDirectory.PathSeparator(ref ParamReturn);
                }
            }
            catch (Exception ex)
            {
                // 例外再スロー
                string ParamMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                ParamMessage += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                ParamMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                ParamMessage += "--------------------------------------------------" + Environment.NewLine;
                ParamMessage += ex.Message;

                throw new Exception(ParamMessage, ex);
            }

            // Holds either null or an existing directory that has passed through PathSeparator.
            return ParamReturn;
        }

        /// <summary>
        /// 最終バックアップ出力先の設定
        /// </summary>
        /// <param name="paramDir">出力先</param>
        /// <exception cref="DirectoryNotFoundException">指定したパスが存在しない場合</exception>
        /// <exception cref="Exception">例外</exception>
        internal void SetBackupLastOutputDir(string paramDir)
        {
            // Applies the same checks as GetBackupLastOutputDir, so the value that is stored and
            // the value that is read back are normalised the same way.
            try
            {
                // ディレクトリの存在チェック
                //   - 存在しない場合はデフォルトに戻す
                if (SClsCommonUtil.IsNullValue(paramDir) || SClsCommonDirectory.IsDirectory(paramDir) == false)
                {
                    // A path that does not exist clears the setting instead of raising an error,
                    // so a later GetBackupLastOutputDir returns null.
                    paramDir = null;
                }
                else
                {
                    // パスセパレータ付与
                    SClsCommonDirectory.PathSeparator(ref paramDir);
                }

                // 設定
                this.SetValue(PCST_KEY_BACKUP_LAST_OUTPUT_DIR, paramDir);
            }
            catch (Exception ex)
            {
                // 例外再スロー
                string ParamMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                ParamMessage += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                ParamMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                ParamMessage += "--------------------------------------------------" + Environment.NewLine;
                ParamMessage += ex.Message;

                throw new Exception(ParamMessage, ex);
            }
        }

        /// <summary>
        /// 最終バックアップ日時の取得
        /// </summary>
        /// <returns>最終バックアップ日時（処理失敗時 or 未設定）</returns>
        /// <exception cref="Exception">例外</exception>
        internal DateTime GetBackupLastDate()
        {
            // ローカル変数
            DateTime ParamReturn;

            // An unset value and unparseable text both give default(DateTime), so callers cannot
            // tell a missing setting from a corrupted one.
            try
            {
                var ParamMethodResult = this.GetValue(PCST_KEY_BACKUP_LAST_DATE);

                // Short-circuit evaluation means TryParse is skipped for a null value; both paths
                // then assign ParamReturn in the branch, which satisfies definite assignment.
                // TryParse uses the current culture, which matches the format written by
                // SetBackupLastDate.
                if (SClsCommonUtil.IsNullValue(ParamMethodResult) || DateTime.TryParse(ParamMethodResult, out ParamReturn) == false)
                {
                    // null 値の場合
                    //   もしくは
                    // 日付型に変換できない場合には
                    ParamReturn = default(DateTime);
                }
            }
            catch (Exception ex)
            {
                // 例外再スロー
                string ParamMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                ParamMessage += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                ParamMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                ParamMessage += "--------------------------------------------------" + Environment.NewLine;
                ParamMessage += ex.Message;

                throw new Exception(ParamMessage, ex);
            }

            // default(DateTime) is DateTime.MinValue, the marker for "never backed up" or "not
            // readable".
            return ParamReturn;
        }

        /// <summary>
        /// 最終バックアップ日時の設定
        /// </summary>
        /// <param name="paramDate">バックアップ日時</param>
        /// <exception cref="Exception">例外</exception>
        internal void SetBackupLastDate(DateTime paramDate = default(DateTime))
        {
            // Calling SetBackupLastDate() with no argument records the current local time, because
            // the default parameter counts as an empty date.
            try
            {
                // 空日付の場合には「現在日時」を自動設定する
                paramDate = SClsCommonUtil.IsEmptyDate(paramDate) ? DateTime.Now : paramDate;

                // 設定
                this.SetValue(PCST_KEY_BACKUP_LAST_DATE, paramDate.ToString("yyyy/MM/dd HH:mm:ss"));
            }
            catch (Exception ex)
            {
                // 例外再スロー
                string ParamMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                ParamMessage += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                ParamMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                ParamMessage += "--------------------------------------------------" + Environment.NewLine;
                ParamMessage += ex.Message;

                throw new Exception(ParamMessage, ex);
            }
        }

        /// <summary>
        /// バージョンの取得
        /// </summary>
        /// <returns>バージョン</returns>
        /// <exception cref="ExCommonSystem">例外（ロジックミス）</exception>
        /// <exception cref="Exception">例外</exception>
        internal string GetVersionBef()
        {
            // ローカル変数
            string ParamReturn;

            // A null or empty stored value returns early; any other value must match the four-part
            // pattern or the method throws.
            try
            {
                // アプリバージョンの取得
                ParamReturn = this.GetValue(PCST_KEY_VERSION_BEF);
                // The early return inside try skips the later return; an unset value is treated as
                // "no previous version", not as an error.
                if (SClsCommonUtil.IsNullValue(ParamReturn))
                {
                    return null;
                }
                else if (Regex.IsMatch(ParamReturn, "^\\d+\\.\\d+\\.\\d+\\.\\d+$") == false)
                {
                    throw new ExCommonSystem("バージョン情報が不正。[{0}]", ParamReturn);
                }
            }
            catch (Exception ex)
            {
                // 例外再スロー
                string ParamMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                ParamMessage += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                ParamMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                ParamMessage += "--------------------------------------------------" + Environment.NewLine;
                ParamMessage += ex.Message;

                throw new Exception(ParamMessage, ex);
            }

            // Reached only when the stored value matched the four-part pattern.
            return ParamReturn;
        }

        /// <summary>
        /// バージョンの設定
        /// </summary>
        /// <param name="paramVersion">バージョン</param>
        /// <exception cref="ExCommonParameter">例外（パラメータ不正）</exception>
        /// <exception cref="Exception">例外</exception>
        internal void SetVersionBef(string paramVersion = null)
        {
            // Any failure below, including the parameter check, comes out as a wrapped Exception.
            try
            {
                // パラメータチェック
                paramVersion = (SClsCommonUtil.IsNullValue(paramVersion)) ? FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileVersion : paramVersion;
                // The same four-part numeric pattern as in GetVersionBef, so any value written
                // here can be read back without GetVersionBef throwing.
                if (Regex.IsMatch(paramVersion, "^\\d+\\.\\d+\\.\\d+\\.\\d+$") == false)
                {
                    // For example, passing "2.0" reaches this line; the ExCommonParameter becomes
                    // the inner exception of the wrapped Exception.
                    throw new ExCommonParameter();
                }

                // バージョンを設定しなおす
                this.SetValue(PCST_KEY_VERSION_BEF, paramVersion);
            }
            catch (Exception ex)
            {
                // 例外再スロー
                string ParamMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                ParamMessage += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                ParamMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                ParamMessage += "--------------------------------------------------" + Environment.NewLine;
                ParamMessage += ex.Message;

                throw new Exception(ParamMessage, ex);
            }
        }

        /// <summary>
        /// バージョンのクリア
        /// </summary>
        /// <exception cref="Exception">例外</exception>
        internal void ClearVersionBef()
        {
            try
            {
                // Writes null directly under the version key, without the substitution
                // SetVersionBef makes. This differs from SetVersionBef(null), which stores the
                // running assembly's file version instead of clearing the setting.
                this.SetValue(PCST_KEY_VERSION_BEF, null);
            }
            catch (Exception ex)
            {
                // 例外再スロー
                string ParamMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                ParamMessage += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                ParamMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                ParamMessage += "--------------------------------------------------" + Environment.NewLine;
                ParamMessage += ex.Message;

                throw new Exception(ParamMessage, ex);
            }
        }

        #endregion
    }
}
