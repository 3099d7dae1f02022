/*
 * Parses command-line switches into OldPid and Debug and keeps the result in a shared instance.
 * GetInstance with arguments reparses and replaces that instance. Without arguments it returns the
 * existing instance, or creates one holding 0 and false. STClsCommonLog reads _clsInstance
 * directly, so debug logging depends on GetInstance having been called with the arguments first.
 */
using System;
using System.Text.RegularExpressions;

namespace KentanFutanLibrary.Class.Singleton
{
    /// <summary>
    /// コマンドライン引数クラス
    /// <para>/OldPid=N：更新による再起動時の旧プロセスID、/Debug：デバッグログ出力</para>
    /// </summary>
    public sealed class STClsCmdParm
    {
        #region インスタンス（静的フィールド）

        /// <summary>インスタンス</summary>
        internal static STClsCmdParm _clsInstance;

        #endregion
        #region プロパティ

        /// <summary>旧プロセスID（指定なしは0）</summary>
        public int OldPid { get; private set; }

        /// <summary>デバッグフラグ</summary>
        public bool Debug { get; private set; }

        #endregion
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ（引数を解析する）
        /// </summary>
        /// <param name="paramArgs">コマンドライン引数</param>
        private STClsCmdParm(string[] paramArgs)
        {
            foreach (string arg in paramArgs ?? new string[0])
            {
                if (arg == null)
                {
                    continue;
                }

                // Each argument is trimmed and matched whole without regard to case, so
                // "/oldpid=1234" sets 1234. A later match overwrites an earlier one, and arguments
                // matching neither switch are ignored.
                Match objMt = Regex.Match(arg.Trim(), @"^/OldPid=(?<PID>\d+)$", RegexOptions.IgnoreCase);
                if (objMt.Success)
                {
                    int intPid;
                    // Digits too large for an int, such as "/OldPid=99999999999", fail TryParse
                    // and leave 0.
                    this.OldPid = int.TryParse(objMt.Groups["PID"].Value, out intPid) ? intPid : 0;
                }
                else if (string.Equals(arg.Trim(), "/Debug", StringComparison.OrdinalIgnoreCase))
                {
                    this.Debug = true;
                }
            }
        }

        #endregion
        #region 主処理

        /// <summary>
        /// インスタンスを取得する
        /// <para>引数を指定した場合は、その引数で解析し直す</para>
        /// </summary>
        /// <param name="paramArgs">コマンドライン引数</param>
        /// <returns>インスタンス</returns>
        public static STClsCmdParm GetInstance(string[] paramArgs = null)
        {
            if (_clsInstance == null || paramArgs != null)
            {
                _clsInstance = new STClsCmdParm(paramArgs);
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

        #endregion
    }
}
