namespace KentanFutan.Class.Static
{
    /// <summary>
    /// 定数定義クラス
    /// </summary>
    internal static class Constant
    {
        /// <summary>
        /// 年号区分（コードマスタの年号コード）
        /// </summary>
        internal enum MstNengouKbn
        {
            /// <summary>令和</summary>
            Reiwa = 5,
        }

        /// <summary>
        /// 請求年月の入力制限
        /// </summary>
        internal enum SeikyuLimit
        {
            /// <summary>令和１年で入力できる最初の月（令和は５月から）</summary>
            NENLimit = 5,
        }
    }
}
