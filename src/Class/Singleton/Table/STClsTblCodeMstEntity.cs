namespace KentanFutan.Class.Singleton.Table
{
    /// <summary>
    /// コードマスタテーブル定義(テーブル名・列名)
    /// </summary>
    internal static class STClsTblCodeMstEntity
    {
        /// <summary>テーブル名</summary>
        internal const string TBL_NAME = "TBL_CODE_MST";

        /// <summary>コードグループNo</summary>
        internal const string COL_CD_GROUP_NO = "CdGroupNo";

        /// <summary>ID</summary>
        internal const string COL_ID = "Id";

        /// <summary>内容</summary>
        internal const string COL_NAIYO = "Naiyo";

        /// <summary>略称</summary>
        internal const string COL_SHORT_NAIYO = "ShortNaiyo";

        /// <summary>表示名称</summary>
        internal const string COL_DISP_NAIYO = "DispNaiyo";
    }
}
