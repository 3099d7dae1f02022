namespace KentanFutan.Class.Singleton.Table
{
    /// <summary>
    /// システム情報テーブル定義(テーブル名・列名)
    /// </summary>
    internal static class STClsTblSysInfoEntity
    {
        /// <summary>テーブル名</summary>
        internal const string TBL_NAME = "TBL_SYS_INFO";

        /// <summary>バージョン</summary>
        internal const string COL_VERSION = "Version";

        /// <summary>請求年月(YYYYMM)</summary>
        internal const string COL_SEIKYU_YM = "SeikyuYM";

        /// <summary>データ加工年月日(YYYYMMDD)</summary>
        internal const string COL_DATA_OUT_YMD = "DataOutYmd";

        /// <summary>システム更新年月日(YYYYMMDD)</summary>
        internal const string COL_SYS_UPDATE_YMD = "SysUpdateYmd";

        /// <summary>データバックアップ年月日(YYYYMMDD)</summary>
        internal const string COL_DATA_BACKUP_YMD = "DataBackupYmd";

        /// <summary>医療機関コード</summary>
        internal const string COL_IRYOKIKAN_CD = "IryokikanCd";

        /// <summary>医療機関名称</summary>
        internal const string COL_IRYOKIKAN_NAME = "IryokikanName";

        /// <summary>点数表コード</summary>
        internal const string COL_TENSUHYO_CD = "TensuhyoCd";

        /// <summary>協定・契約コード</summary>
        internal const string COL_KYO_KEI_CD = "KyoKeiCd";

        /// <summary>県コード</summary>
        internal const string COL_KEN_CD = "KenCd";

        /// <summary>年号</summary>
        internal const string COL_NENGO = "Nengo";

        /// <summary>Updateプログラムのあり処</summary>
        internal const string COL_UPDATE_PROGRAM_URL = "UpdateProgramUrl";

        /// <summary>国保郵便番号</summary>
        internal const string COL_KOKUHO_ZIP_CODE = "KokuhoZipCode";

        /// <summary>国保地区住所</summary>
        internal const string COL_KOKUHO_ADDRESS = "KokuhoAddress";

        /// <summary>国保団体名</summary>
        internal const string COL_KOKUHO_DAN_NAME = "KokuhoDanName";

        /// <summary>国保課名(プログラム表示)</summary>
        internal const string COL_KOKUHO_KA_NAME_PROG = "KokuhoKaNameProg";

        /// <summary>国保課名(印刷)</summary>
        internal const string COL_KOKUHO_KA_NAME_PRINT = "KokuhoKaNamePrint";

        /// <summary>国保連絡先(プログラム表示)</summary>
        internal const string COL_KOKUHO_TEL_PROG = "KokuhoTelProg";

        /// <summary>国保連絡先(印刷)</summary>
        internal const string COL_KOKUHO_TEL_PRINT = "KokuhoTelPrint";

        /// <summary>Ver管理ファイルフォルダ</summary>
        internal const string COL_LAST_VERUP_FOLDER = "LastVerupFolder";
    }
}
