namespace KentanFutan.Class.Singleton.Table
{
    /// <summary>
    /// 負担額マスタテーブル定義(テーブル名・列名)
    /// </summary>
    internal static class STClsTblFtngkMstEntity
    {
        /// <summary>テーブル名</summary>
        internal const string TBL_NAME = "TBL_FTNGK_MST";

        /// <summary>市町村コード('0'+受給者証番号の先頭2桁)</summary>
        internal const string COL_SKCS_CD = "SkcsCd";

        /// <summary>事業コード</summary>
        internal const string COL_JIGYO_CD = "JigyoCd";

        /// <summary>窓口負担上限額</summary>
        internal const string COL_MADO_MAX_FTNGK = "MadoMaxFtngk";

        /// <summary>予備1(空白以外：予備2の計算方法で算出)</summary>
        internal const string COL_YOBI_1 = "Yobi1";

        /// <summary>予備2(負担額計算方法)</summary>
        internal const string COL_YOBI_2 = "Yobi2";
    }
}
