namespace KentanFutan.Class.Singleton.Table
{
    /// <summary>
    /// 年号西暦マスタテーブル定義(テーブル名・列名)
    /// </summary>
    internal static class STClsTblNenSeiMstEntity
    {
        /// <summary>テーブル名</summary>
        internal const string TBL_NAME = "TBL_NENSEI_MST";

        /// <summary>年号コード</summary>
        internal const string COL_SHINRYO_NENGO_CD = "ShinryoNengoCd";

        /// <summary>西暦(和暦年 = 西暦年 - 本値)</summary>
        internal const string COL_SEIREKI = "Seireki";

        /// <summary>開始日(YYYYMMDD)</summary>
        internal const string COL_START_DATE = "StartDate";

        /// <summary>終了日(YYYYMMDD)</summary>
        internal const string COL_END_DATE = "EndDate";
    }
}
