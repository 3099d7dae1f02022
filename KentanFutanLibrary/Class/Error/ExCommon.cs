using System;

namespace KentanFutanLibrary.Class.Error
{
    /// <summary>
    /// 例外（ロジックミス）
    /// </summary>
    public class ExCommonSystem : Exception
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="paramFormat">メッセージ（書式）</param>
        /// <param name="paramArgs">書式に埋め込む値（書式に無い値は無視）</param>
        public ExCommonSystem(string paramFormat, params string[] paramArgs)
            : base(paramArgs == null || paramArgs.Length < 1 ? paramFormat : string.Format(paramFormat, paramArgs)) { }
    }

    /// <summary>
    /// 例外（パラメータ不正）
    /// </summary>
    public class ExCommonParameter : Exception
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="paramName">不正なパラメータ名</param>
        public ExCommonParameter(string paramName = null)
            : base(paramName == null ? "引数エラー。" : string.Format("引数エラー。[{0}]", paramName)) { }
    }

    /// <summary>
    /// 例外（インスタンス未生成）
    /// </summary>
    public class ExCommonNullInstance : Exception
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="paramName">未生成のインスタンス名</param>
        public ExCommonNullInstance(string paramName = null)
            : base(paramName == null ? "インスタンスが未生成。" : string.Format("インスタンスが未生成。[{0}]", paramName)) { }
    }

    /// <summary>
    /// 例外（タイムアウト）
    /// </summary>
    public class ExCommonTimeout : Exception
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="paramMilliseconds">待機時間（ミリ秒）</param>
        public ExCommonTimeout(int paramMilliseconds)
            : base(string.Format("タイムアウト。[{0}ms]", paramMilliseconds.ToString("0"))) { }
    }
}
