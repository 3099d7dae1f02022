namespace KentanFutan.Class.Singleton.Sql
{
    /// <summary>
    /// コードマスタテーブルSQL定義
    /// </summary>
    internal static class STClsTblCodeMstSql
    {
        /// <summary>
        /// 全件取得
        /// </summary>
        internal const string SELECT_ALL =
            "SELECT CdGroupNo, Id, Naiyo, ShortNaiyo, DispNaiyo FROM TBL_CODE_MST ORDER BY CdGroupNo, Id";
    }
}
