namespace KentanFutan.Class.Singleton.Table
{
    /// <summary>
    /// パスワード情報テーブル定義(テーブル名・列名)
    /// </summary>
    internal static class STClsTblPassInfoEntity
    {
        /// <summary>テーブル名</summary>
        internal const string TBL_NAME = "TBL_PASS_INFO";

        /// <summary>現在パスワード</summary>
        internal const string COL_NOW_PASSWORD = "NowPassword";

        /// <summary>初期パスワード</summary>
        internal const string COL_INI_PASSWORD = "IniPassword";
    }
}
