/*
 * Appends timestamped lines to a daily log file in a Log folder under the running folder, creating
 * the folder when needed. Each Output call opens, appends to and closes the file under a static
 * lock, so writes from threads in one process do not interleave. Debug-flagged lines are written
 * only when STClsCmdParm already holds an instance with Debug set. The formatted overloads build
 * the message and pass it to the main Output.
 */
using KentanFutanLibrary.Class.Static;
using System;
using System.Diagnostics;
using System.IO;

namespace KentanFutanLibrary.Class.Singleton
{
    /// <summary>
    /// ログクラス
    /// <para>実行フォルダの Log\yyyyMMdd.log に1行ずつ追記する（UTF-8）</para>
    /// <para>デバッグフラグ付きの行は、起動パラメータ /Debug 指定時のみ出力する</para>
    /// </summary>
    public sealed class STClsCommonLog
    {
        #region インスタンス（静的フィールド）

        /// <summary>インスタンス</summary>
        private static STClsCommonLog _clsInstance;

        /// <summary>排他用</summary>
        private static readonly object _objLock = new object();

        #endregion
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private STClsCommonLog() { }

        #endregion
        #region 主処理

        /// <summary>
        /// インスタンスを取得する
        /// </summary>
        /// <returns>インスタンス</returns>
        public static STClsCommonLog GetInstance()
        {
            if (_clsInstance == null)
            {
                _clsInstance = new STClsCommonLog();
            }
            return _clsInstance;
        }

        /// <summary>
        /// 破棄処理
        /// </summary>
        public static void DoDispose()
        {
            _clsInstance = null;
        }

        /// <summary>
        /// ログ出力
        /// </summary>
        /// <param name="paramMessage">メッセージ</param>
        /// <param name="paramDebug">デバッグフラグ（真：デバッグ時のみ出力）</param>
        public void Output(string paramMessage, bool paramDebug = false)
        {
            // デバッグ行はデバッグ起動時のみ
            if (paramDebug && (STClsCmdParm._clsInstance == null || !STClsCmdParm._clsInstance.Debug))
            {
                // STClsCmdParm is read without being created, so every debug line is dropped until
                // GetInstance has parsed the arguments.
                return;
            }

            string strDir = Path.Combine(SClsCommonDirectory.GetPathRunning(), "Log");
            // A line reads "yyyy/MM/dd HH:mm:ss.fff [pid][DEBUG] message", and non-debug lines
            // omit the tag. The process id separates lines from instances running at the same
            // time.
            string strLine = string.Format("{0:yyyy/MM/dd HH:mm:ss.fff} [{1}]{2} {3}",
                                           DateTime.Now,
                                           Process.GetCurrentProcess().Id.ToString("0"),
                                           paramDebug ? "[DEBUG]" : string.Empty,
                                           paramMessage);
            lock (_objLock)
            {
                Directory.CreateDirectory(strDir);
                // The file name takes the date at write time, so a new file starts each day.
                File.AppendAllText(Path.Combine(strDir, DateTime.Now.ToString("yyyyMMdd") + ".log"),
                                   strLine + Environment.NewLine,
                                   SClsCommonInfo.GCST_ENCODE_UTF8_NON);
            }
        }

        /// <summary>
        /// ログ出力（書式指定、値1つ）
        /// </summary>
        /// <param name="paramFormat">書式</param>
        /// <param name="paramArg">値</param>
        /// <param name="paramDebug">デバッグフラグ</param>
        public void Output(string paramFormat, string paramArg, bool paramDebug)
        {
            // string.Format throws FormatException when the format refers to a missing index, such
            // as "{1}" with a single value.
            this.Output(string.Format(paramFormat, paramArg), paramDebug);
        }

        /// <summary>
        /// ログ出力（書式指定、値複数）
        /// </summary>
        /// <param name="paramFormat">書式</param>
        /// <param name="paramArgs">値</param>
        /// <param name="paramDebug">デバッグフラグ</param>
        public void Output(string paramFormat, string[] paramArgs, bool paramDebug)
        {
            this.Output(string.Format(paramFormat, paramArgs), paramDebug);
        }

        #endregion
    }
}
