namespace KentanFutan.Class.Singleton.Sql
{
    /// <summary>
    /// パスワード情報テーブルSQL定義
    /// </summary>
    internal static class STClsTblPassInfoSql
    {
        /// <summary>
        /// 全件取得(列順：本番パスワード、現在パスワード、初期パスワード)
        /// </summary>
        internal const string SELECT_ALL =
            "SELECT MasPassword, NowPassword, IniPassword FROM TBL_PASS_INFO";

        /// <summary>
        /// 本番パスワード更新
        /// {0}：本番パスワード
        /// </summary>
        internal const string UPDATE_MAS_PASSWORD =
            "UPDATE TBL_PASS_INFO SET MasPassword = '{0}'";

        /// <summary>
        /// 現在パスワード更新
        /// {0}：現在パスワード
        /// </summary>
        internal const string UPDATE_NOW_PASSWORD =
            "UPDATE TBL_PASS_INFO SET NowPassword = '{0}'";

        /// <summary>
        /// パスワード初期化(現在パスワードに初期パスワードを設定)
        /// </summary>
        internal const string UPDATE_PASSWORD_INIT =
            "UPDATE TBL_PASS_INFO SET NowPassword = IniPassword";
    }
}
