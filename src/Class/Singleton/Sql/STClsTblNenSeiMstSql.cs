namespace KentanFutan.Class.Singleton.Sql
{
    /// <summary>
    /// 年号西暦マスタテーブルSQL定義
    /// </summary>
    internal static class STClsTblNenSeiMstSql
    {
        /// <summary>
        /// 全件取得
        /// </summary>
        internal const string SELECT_ALL =
            "SELECT ShinryoNengoCd, Seireki, StartDate, EndDate FROM TBL_NENSEI_MST ORDER BY ShinryoNengoCd";
    }
}
