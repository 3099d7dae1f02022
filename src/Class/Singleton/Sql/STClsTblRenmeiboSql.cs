namespace KentanFutan.Class.Singleton.Sql
{
    /// <summary>
    /// 連名簿テーブルSQL定義
    /// </summary>
    internal static class STClsTblRenmeiboSql
    {
        #region " 検索 "

        /// <summary>
        /// 1件取得(テーブル定義の取得用、全列)
        /// </summary>
        internal const string SELECT_ONE_RANDOM =
            "SELECT * FROM TBL_RENMEIBO LIMIT 1";

        /// <summary>
        /// 全件取得
        /// </summary>
        internal const string SELECT_ALL =
            "SELECT * FROM TBL_RENMEIBO ORDER BY Seq";

        /// <summary>
        /// 請求年月別の件数取得
        /// </summary>
        internal const string SELECT_COUNT_AND_SEIKYUYM =
            "SELECT SeikyuYm, COUNT(*) AS Count, SeikyuNengoCd FROM TBL_RENMEIBO GROUP BY SeikyuYm ORDER BY SeikyuYm";

        /// <summary>
        /// 条件検索の基本部(末尾に空白あり、WHERE句は呼出側で付加)
        /// </summary>
        internal const string SELECT_JYOKEN_BASE =
            "SELECT * FROM TBL_RENMEIBO ";

        /// <summary>
        /// 条件：受給者証番号
        /// {0}：受給者証番号
        /// </summary>
        internal const string WHERE_JYUKYU_NO =
            "JyukyushashoNo = '{0}'";

        /// <summary>
        /// 条件：年月
        /// {0}：列名、{1}：年月(YYYYMM)
        /// </summary>
        internal const string WHERE_JYOKEN_YM =
            "{0} = '{1}'";

        /// <summary>
        /// 条件：請求年月
        /// {0}：請求年月(YYYYMM)
        /// </summary>
        internal const string WHERE_JYOKEN_SEIKYUYM =
            "SeikyuYm = '{0}'";

        /// <summary>
        /// 並び順：受給者証番号、受診日
        /// </summary>
        internal const string ORDERBY_JYUKYUSHASHO_JYUSHINBI =
            " ORDER BY JyukyushashoNo, JushinYMD";

        /// <summary>
        /// 並び順：受診日の降順
        /// </summary>
        internal const string ORDER_BY_JYUSINBI_DESC =
            " ORDER BY JushinYMD DESC";

        /// <summary>
        /// 1件のみ
        /// </summary>
        internal const string SELECT_LIMIT_ONE =
            " LIMIT 1";

        /// <summary>
        /// バックアップデータ取得
        /// {0}：開始請求年月、{1}：終了請求年月
        /// </summary>
        internal const string SELECT_BACKUP_DATA =
            "SELECT * FROM TBL_RENMEIBO WHERE SeikyuYm BETWEEN '{0}' AND '{1}' ORDER BY Seq";

        /// <summary>
        /// 窓口負担額合計取得(WHERE句は呼出側で付加)
        /// </summary>
        internal const string SELECT_JYOKEN_MADOFTNGK =
            "SELECT SUM(MadoFtnGk) AS MaxGk FROM TBL_RENMEIBO";

        /// <summary>
        /// 条件：保険者番号
        /// {0}：保険者番号
        /// </summary>
        internal const string WHERE_HOKENSHA =
            "HokenshaNo = '{0}'";

        /// <summary>
        /// 条件：被保険者証記号
        /// {0}：被保険者証記号
        /// </summary>
        internal const string WHERE_HIHOKENSHA_KIGO =
            "HiHokenshashoKigo = '{0}'";

        /// <summary>
        /// 条件：被保険者証番号
        /// {0}：被保険者証番号
        /// </summary>
        internal const string WHERE_HIHOKENSHA_NO =
            "HiHokenshashoNo = '{0}'";

        /// <summary>
        /// 条件：入外区分
        /// {0}：入外区分コード
        /// </summary>
        internal const string WHERE_NYUGAI_KB =
            "NyugaiKbCd = {0}";

        /// <summary>
        /// 条件：診療年月
        /// {0}：診療年月(YYYYMM)
        /// </summary>
        internal const string WHERE_SHINRYO_YM =
            "ShinryoYM = '{0}'";

        /// <summary>
        /// 条件：処方箋発行医療機関番号
        /// {0}：処方箋発行医療機関番号
        /// </summary>
        internal const string WHERE_SHOHO =
            "ShohoIryoKikanCd = '{0}'";

        /// <summary>
        /// 窓口負担額合計の集計単位
        /// </summary>
        internal const string GROUP_BY_MADOFTNGK =
            " GROUP BY JyukyushashoNo";

        #endregion " 検索 "

        #region " 登録・更新・削除 "

        /// <summary>
        /// 1件登録(SEQは自動採番)
        /// {0}～{20}：受給者証番号、受診日、保険者番号、保険者番号桁数、被保険者証記号、被保険者証番号、受給者氏名、
        /// 性別コード、生年月日、生年月日年号コード、診療年月、診療年月年号コード、請求年月、請求年月年号コード、
        /// 入外区分コード、処方箋発行医療機関番号、一部負担金、窓口負担額、窓口負担額０円チェック、強制入力時チェック、表示用生年月日
        /// </summary>
        internal const string INSERT_ONE =
            "INSERT INTO TBL_RENMEIBO (" +
            "JyukyushashoNo, JushinYMD, HokenshaNo, HokenshaNoDigit, HiHokenshashoKigo, HiHokenshashoNo, JyukyushaName, " +
            "SeibtCd, BirthYMD, BirthNengoCd, ShinryoYM, ShinryoNengoCd, SeikyuYm, SeikyuNengoCd, " +
            "NyugaiKbCd, ShohoIryoKikanCd, IcbFtnGk, MadoFtnGk, MadoFtnCheck, KyoseCheck, DispBirthYMD" +
            ") VALUES (" +
            "'{0}', '{1}', '{2}', {3}, '{4}', '{5}', '{6}', " +
            "{7}, '{8}', {9}, '{10}', {11}, '{12}', {13}, " +
            "{14}, '{15}', {16}, {17}, {18}, {19}, '{20}')";

        /// <summary>
        /// 1件復元(SEQを指定して登録)
        /// {0}：SEQ、{1}～{21}：INSERT_ONEの{0}～{20}
        /// </summary>
        internal const string FUKUGEN_ONE =
            "INSERT INTO TBL_RENMEIBO (Seq, " +
            "JyukyushashoNo, JushinYMD, HokenshaNo, HokenshaNoDigit, HiHokenshashoKigo, HiHokenshashoNo, JyukyushaName, " +
            "SeibtCd, BirthYMD, BirthNengoCd, ShinryoYM, ShinryoNengoCd, SeikyuYm, SeikyuNengoCd, " +
            "NyugaiKbCd, ShohoIryoKikanCd, IcbFtnGk, MadoFtnGk, MadoFtnCheck, KyoseCheck, DispBirthYMD" +
            ") VALUES ({0}, " +
            "'{1}', '{2}', '{3}', {4}, '{5}', '{6}', '{7}', " +
            "{8}, '{9}', {10}, '{11}', {12}, '{13}', {14}, " +
            "{15}, '{16}', {17}, {18}, {19}, {20}, '{21}')";

        /// <summary>
        /// 1件更新(データ修正画面)
        /// {0}：受診日、{1}：保険者番号、{2}：保険者番号桁数、{3}：被保険者証記号、{4}：被保険者証番号、
        /// {5}：受給者氏名、{6}：性別コード、{7}：SEQ
        /// </summary>
        internal const string UPDATE_ONE =
            "UPDATE TBL_RENMEIBO SET " +
            "JushinYMD = '{0}', HokenshaNo = '{1}', HokenshaNoDigit = {2}, HiHokenshashoKigo = '{3}', " +
            "HiHokenshashoNo = '{4}', JyukyushaName = '{5}', SeibtCd = {6} " +
            "WHERE Seq = {7}";

        /// <summary>
        /// 1件更新(詳細)
        /// {0}～{18}：INSERT_ONEから請求年月・請求年月年号コードを除いた項目、{19}：SEQ
        /// </summary>
        internal const string UPDATE_ONE_DETAIL =
            "UPDATE TBL_RENMEIBO SET " +
            "JyukyushashoNo = '{0}', JushinYMD = '{1}', HokenshaNo = '{2}', HokenshaNoDigit = {3}, " +
            "HiHokenshashoKigo = '{4}', HiHokenshashoNo = '{5}', JyukyushaName = '{6}', SeibtCd = {7}, " +
            "BirthYMD = '{8}', BirthNengoCd = {9}, ShinryoYM = '{10}', ShinryoNengoCd = {11}, " +
            "NyugaiKbCd = {12}, ShohoIryoKikanCd = '{13}', IcbFtnGk = {14}, MadoFtnGk = {15}, " +
            "MadoFtnCheck = {16}, KyoseCheck = {17}, DispBirthYMD = '{18}' " +
            "WHERE Seq = {19}";

        /// <summary>
        /// 請求年月範囲で削除
        /// {0}：開始請求年月、{1}：終了請求年月
        /// </summary>
        internal const string DELETE =
            "DELETE FROM TBL_RENMEIBO WHERE SeikyuYm BETWEEN '{0}' AND '{1}'";

        #endregion " 登録・更新・削除 "
    }
}
