namespace KentanFutan.Class.Singleton.Sql
{
    /// <summary>
    /// システム情報テーブルSQL定義
    /// </summary>
    internal static class STClsTblSysInfoSql
    {
        /// <summary>
        /// 全件取得
        /// </summary>
        internal const string SELECT_ALL =
            "SELECT * FROM TBL_SYS_INFO";

        /// <summary>
        /// バージョン更新
        /// {0}：バージョン
        /// </summary>
        internal const string UPDATE_SYS_VERSION =
            "UPDATE TBL_SYS_INFO SET Version = '{0}'";

        /// <summary>
        /// 保険医療機関等情報更新
        /// {0}：点数表コード、{1}：医療機関コード、{2}：協定・契約コード、{3}：医療機関名称
        /// (点数表コード・協定・契約コードは未使用側に"(null)"が渡るため引用符なし)
        /// </summary>
        internal const string UPDATE_SYSTEM_INFO =
            "UPDATE TBL_SYS_INFO SET TensuhyoCd = {0}, IryokikanCd = '{1}', KyoKeiCd = {2}, IryokikanName = '{3}'";

        /// <summary>
        /// Ver管理ファイルフォルダ更新
        /// {0}：フォルダ
        /// </summary>
        internal const string UPDATE_LAST_VERUP_FOLDER =
            "UPDATE TBL_SYS_INFO SET LastVerupFolder = '{0}'";

        /// <summary>
        /// 日付列をシステム日付で更新
        /// {0}：列名、{1}：日付(YYYYMMDD)
        /// </summary>
        internal const string UPDATE_COL_SYS_DATE =
            "UPDATE TBL_SYS_INFO SET {0} = '{1}'";

        /// <summary>
        /// 指定列更新
        /// {0}：列名、{1}：値
        /// </summary>
        internal const string UPDATE_SYSINFO_DATA =
            "UPDATE TBL_SYS_INFO SET {0} = '{1}'";

        /// <summary>
        /// 請求年月更新
        /// {0}：請求年月(YYYYMM)、{1}：年号
        /// </summary>
        internal const string UPDATE_SEIKYU_YM =
            "UPDATE TBL_SYS_INFO SET SeikyuYM = '{0}', Nengo = {1}";
    }
}
