namespace KentanFutan.Class.Singleton.Sql
{
    /// <summary>
    /// 負担額マスタテーブルSQL定義
    /// </summary>
    internal static class STClsTblFtngkMstSql
    {
        /// <summary>
        /// 全件取得
        /// </summary>
        internal const string SELECT_ALL =
            "SELECT * FROM TBL_FTNGK_MST";

        /// <summary>
        /// 条件検索
        /// {0}：市町村コード、{1}：事業コード、{2}：入外区分、{3}：診療年月日(YYYYMMDD)、{4}：算定用年齢
        /// </summary>
        internal const string SELECT_JYOKEN =
            "SELECT * FROM TBL_FTNGK_MST" +
            " WHERE SkcsCd = '{0}'" +
            " AND JigyoCd = '{1}'" +
            " AND NyugaiKbCd = {2}" +
            " AND StartDt <= '{3}' AND '{3}' <= EndDt" +
            " AND NenreiSanCd = {4}" +
            " AND GenbutuFlg = 1";
    }
}
