namespace KentanFutan.Class.Singleton.Table
{
    /// <summary>
    /// 連名簿テーブル定義(テーブル名・列名)
    /// </summary>
    internal static class STClsTblRenmeiboEntity
    {
        /// <summary>テーブル名</summary>
        internal const string TBL_NAME = "TBL_RENMEIBO";

        /// <summary>SEQ</summary>
        internal const string COL_SEQ = "Seq";

        /// <summary>受給者証番号</summary>
        internal const string COL_JYUKYUSHASHO_NO = "JyukyushashoNo";

        /// <summary>受診日(YYYYMMDD)</summary>
        internal const string COL_JUSHIN_YMD = "JushinYMD";

        /// <summary>保険者番号</summary>
        internal const string COL_HOKENSHA_NO = "HokenshaNo";

        /// <summary>保険者番号桁数</summary>
        internal const string COL_HOKENSHA_NO_DIGIT = "HokenshaNoDigit";

        /// <summary>被保険者証記号</summary>
        internal const string COL_HI_HOKENSHASHO_KIGO = "HiHokenshashoKigo";

        /// <summary>被保険者証番号</summary>
        internal const string COL_HI_HOKENSHASHO_NO = "HiHokenshashoNo";

        /// <summary>受給者氏名</summary>
        internal const string COL_JYUKYUSHA_NAME = "JyukyushaName";

        /// <summary>性別コード</summary>
        internal const string COL_SEIBT_CD = "SeibtCd";

        /// <summary>生年月日(YYYYMMDD)</summary>
        internal const string COL_BIRTH_YMD = "BirthYMD";

        /// <summary>生年月日年号コード</summary>
        internal const string COL_BIRTH_NENGO_CD = "BirthNengoCd";

        /// <summary>診療年月(YYYYMM)</summary>
        internal const string COL_SHINRYO_YM = "ShinryoYM";

        /// <summary>診療年月年号コード</summary>
        internal const string COL_SHINRYO_NENGO_CD = "ShinryoNengoCd";

        /// <summary>請求年月(YYYYMM)</summary>
        internal const string COL_SEIKYU_YM = "SeikyuYm";

        /// <summary>請求年月年号コード</summary>
        internal const string COL_SEIKYU_NENGO_CD = "SeikyuNengoCd";

        /// <summary>入外区分コード</summary>
        internal const string COL_NYUGAI_KB_CD = "NyugaiKbCd";

        /// <summary>処方箋発行医療機関番号</summary>
        internal const string COL_SHOHO_IRYO_KIKAN_CD = "ShohoIryoKikanCd";

        /// <summary>一部負担金</summary>
        internal const string COL_ICB_FTN_GK = "IcbFtnGk";

        /// <summary>窓口負担額</summary>
        internal const string COL_MADO_FTN_GK = "MadoFtnGk";

        /// <summary>窓口負担額０円チェック</summary>
        internal const string COL_MADO_FTN_CHECK = "MadoFtnCheck";

        /// <summary>強制入力時チェック</summary>
        internal const string COL_KYOSE_CHECK = "KyoseCheck";

        /// <summary>表示用生年月日</summary>
        internal const string COL_DISP_BIRTH_YMD = "DispBirthYMD";

        /// <summary>窓口負担額合計(検索結果の別名)</summary>
        internal const string COL_MAXGK = "MaxGk";
    }
}
