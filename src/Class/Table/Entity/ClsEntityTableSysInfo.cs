using KentanFutan.Class.Abstract;
using KentanFutan.Class.Attrib;
using KentanFutan.EnumInternal;

namespace KentanFutan.Class.Table.Entity
{
    /// <summary>
    /// システム情報テーブルのエンティティ(1行)
    /// </summary>
    internal sealed class ClsEntityTableSysInfo : AClsEntityTable
    {
        /// <summary>テーブル名</summary>
        internal const string TABLE_NAME = "TBL_SYS_INFO";

        /// <summary>インデックス名(なし)</summary>
        internal const string INDEX_NAME = null;

        /// <summary>バージョン</summary>
        internal const string COL_VERSION = "Version";

        /// <summary>請求年月</summary>
        internal const string COL_SEIKYU_YM = "SeikyuYM";

        /// <summary>データ加工年月日</summary>
        internal const string COL_DATA_OUT_YMD = "DataOutYmd";

        /// <summary>システム更新年月日</summary>
        internal const string COL_SYS_UPDATE_YMD = "SysUpdateYmd";

        /// <summary>データバックアップ年月日</summary>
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

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private ClsEntityTableSysInfo()
        {
        }

        /// <summary>
        /// バージョン
        /// </summary>
        [ATClsFieldTable("バージョン", SQLiteColumnType.TEXT)]
        internal decimal Version { get; set; }

        /// <summary>
        /// 請求年月
        /// </summary>
        [ATClsFieldTable("請求年月", SQLiteColumnType.TEXT)]
        internal string SeikyuYM { get; set; }

        /// <summary>
        /// データ加工年月日
        /// </summary>
        [ATClsFieldTable("データ加工年月日", SQLiteColumnType.TEXT)]
        internal string DataOutYmd { get; set; }

        /// <summary>
        /// システム更新年月日
        /// </summary>
        [ATClsFieldTable("システム更新年月日", SQLiteColumnType.TEXT)]
        internal string SysUpdateYmd { get; set; }

        /// <summary>
        /// データバックアップ年月日
        /// </summary>
        [ATClsFieldTable("データバックアップ年月日", SQLiteColumnType.TEXT)]
        internal string DataBackupYmd { get; set; }

        /// <summary>
        /// 医療機関コード
        /// </summary>
        [ATClsFieldTable("医療機関コード", SQLiteColumnType.TEXT)]
        internal string IryokikanCd { get; set; }

        /// <summary>
        /// 医療機関名称
        /// </summary>
        [ATClsFieldTable("医療機関名称", SQLiteColumnType.TEXT)]
        internal string IryokikanName { get; set; }

        /// <summary>
        /// 点数表コード
        /// </summary>
        [ATClsFieldTable("点数表コード", SQLiteColumnType.INTEGER)]
        internal int TensuhyoCd { get; set; }

        /// <summary>
        /// 協定・契約コード
        /// </summary>
        [ATClsFieldTable("協定・契約コード", SQLiteColumnType.INTEGER)]
        internal int KyoKeiCd { get; set; }

        /// <summary>
        /// 県コード
        /// </summary>
        [ATClsFieldTable("県コード", SQLiteColumnType.TEXT)]
        internal string KenCd { get; set; }

        /// <summary>
        /// 年号
        /// </summary>
        [ATClsFieldTable("年号", SQLiteColumnType.INTEGER)]
        internal int Nengo { get; set; }

        /// <summary>
        /// Updateプログラムのあり処
        /// </summary>
        [ATClsFieldTable("Updateプログラムのあり処", SQLiteColumnType.TEXT)]
        internal string UpdateProgramUrl { get; set; }

        /// <summary>
        /// 国保郵便番号
        /// </summary>
        [ATClsFieldTable("国保郵便番号", SQLiteColumnType.TEXT)]
        internal string KokuhoZipCode { get; set; }

        /// <summary>
        /// 国保地区住所
        /// </summary>
        [ATClsFieldTable("国保地区住所", SQLiteColumnType.TEXT)]
        internal string KokuhoAddress { get; set; }

        /// <summary>
        /// 国保団体名
        /// </summary>
        [ATClsFieldTable("国保団体名", SQLiteColumnType.TEXT)]
        internal string KokuhoDanName { get; set; }

        /// <summary>
        /// 国保課名(プログラム表示)
        /// </summary>
        [ATClsFieldTable("国保課名(プログラム表示)", SQLiteColumnType.TEXT)]
        internal string KokuhoKaNameProg { get; set; }

        /// <summary>
        /// 国保課名(印刷)
        /// </summary>
        [ATClsFieldTable("国保課名(印刷)", SQLiteColumnType.TEXT)]
        internal string KokuhoKaNamePrint { get; set; }

        /// <summary>
        /// 国保連絡先(プログラム表示)
        /// </summary>
        [ATClsFieldTable("国保連絡先(プログラム表示)", SQLiteColumnType.TEXT)]
        internal string KokuhoTelProg { get; set; }

        /// <summary>
        /// 国保連絡先(印刷)
        /// </summary>
        [ATClsFieldTable("国保連絡先(印刷)", SQLiteColumnType.TEXT)]
        internal string KokuhoTelPrint { get; set; }

        /// <summary>
        /// Ver管理ファイルフォルダ
        /// </summary>
        [ATClsFieldTable("Ver管理ファイルフォルダ", SQLiteColumnType.TEXT)]
        internal string LastVerupFolder { get; set; }
    }
}
