using KentanFutan.Class.Abstract;
using KentanFutan.Class.Attrib;
using KentanFutan.EnumInternal;

namespace KentanFutan.Class.Table.Entity
{
    /// <summary>
    /// 連名簿テーブルのエンティティ(1行)
    /// </summary>
    internal sealed class ClsEntityTableRenmeibo : AClsEntityTable
    {
        /// <summary>テーブル名</summary>
        internal const string TABLE_NAME = "TBL_RENMEIBO";

        /// <summary>インデックス名(なし)</summary>
        internal const string INDEX_NAME = null;

        /// <summary>SEQ</summary>
        internal const string COL_SEQ = "Seq";

        /// <summary>受給者証番号</summary>
        internal const string COL_JYUKYUSHASHO_NO = "JyukyushashoNo";

        /// <summary>受診日</summary>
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

        /// <summary>生年月日</summary>
        internal const string COL_BIRTH_YMD = "BirthYMD";

        /// <summary>生年月日年号コード</summary>
        internal const string COL_BIRTH_NENGO_CD = "BirthNengoCd";

        /// <summary>診療年月</summary>
        internal const string COL_SHINRYO_YM = "ShinryoYM";

        /// <summary>診療年月年号コード</summary>
        internal const string COL_SHINRYO_NENGO_CD = "ShinryoNengoCd";

        /// <summary>請求年月</summary>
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

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private ClsEntityTableRenmeibo()
        {
        }

        /// <summary>
        /// SEQ
        /// </summary>
        [ATClsFieldTable("SEQ", SQLiteColumnType.AUTOINCREMENT, Primary = true)]
        internal long Seq { get; set; }

        /// <summary>
        /// 受給者証番号
        /// </summary>
        [ATClsFieldTable("受給者証番号", SQLiteColumnType.TEXT)]
        internal string JyukyushashoNo { get; set; }

        /// <summary>
        /// 受診日
        /// </summary>
        [ATClsFieldTable("受診日", SQLiteColumnType.TEXT)]
        internal string JushinYMD { get; set; }

        /// <summary>
        /// 保険者番号
        /// </summary>
        [ATClsFieldTable("保険者番号", SQLiteColumnType.TEXT)]
        internal string HokenshaNo { get; set; }

        /// <summary>
        /// 保険者番号桁数
        /// </summary>
        [ATClsFieldTable("保険者番号桁数", SQLiteColumnType.INTEGER)]
        internal int HokenshaNoDigit { get; set; }

        /// <summary>
        /// 被保険者証記号
        /// </summary>
        [ATClsFieldTable("被保険者証記号", SQLiteColumnType.TEXT)]
        internal string HiHokenshashoKigo { get; set; }

        /// <summary>
        /// 被保険者証番号
        /// </summary>
        [ATClsFieldTable("被保険者証番号", SQLiteColumnType.TEXT)]
        internal string HiHokenshashoNo { get; set; }

        /// <summary>
        /// 受給者氏名
        /// </summary>
        [ATClsFieldTable("受給者氏名", SQLiteColumnType.TEXT)]
        internal string JyukyushaName { get; set; }

        /// <summary>
        /// 性別コード
        /// </summary>
        [ATClsFieldTable("性別コード", SQLiteColumnType.INTEGER)]
        internal int SeibtCd { get; set; }

        /// <summary>
        /// 生年月日
        /// </summary>
        [ATClsFieldTable("生年月日", SQLiteColumnType.TEXT)]
        internal string BirthYMD { get; set; }

        /// <summary>
        /// 生年月日年号コード
        /// </summary>
        [ATClsFieldTable("生年月日年号コード", SQLiteColumnType.INTEGER)]
        internal int BirthNengoCd { get; set; }

        /// <summary>
        /// 診療年月
        /// </summary>
        [ATClsFieldTable("診療年月", SQLiteColumnType.TEXT)]
        internal string ShinryoYM { get; set; }

        /// <summary>
        /// 診療年月年号コード
        /// </summary>
        [ATClsFieldTable("診療年月年号コード", SQLiteColumnType.INTEGER)]
        internal int ShinryoNengoCd { get; set; }

        /// <summary>
        /// 請求年月
        /// </summary>
        [ATClsFieldTable("請求年月", SQLiteColumnType.TEXT)]
        internal string SeikyuYm { get; set; }

        /// <summary>
        /// 請求年月年号コード
        /// </summary>
        [ATClsFieldTable("請求年月年号コード", SQLiteColumnType.INTEGER)]
        internal int SeikyuNengoCd { get; set; }

        /// <summary>
        /// 入外区分コード
        /// </summary>
        [ATClsFieldTable("入外区分コード", SQLiteColumnType.INTEGER)]
        internal int NyugaiKbCd { get; set; }

        /// <summary>
        /// 処方箋発行医療機関番号
        /// </summary>
        [ATClsFieldTable("処方箋発行医療機関番号", SQLiteColumnType.TEXT)]
        internal string ShohoIryoKikanCd { get; set; }

        /// <summary>
        /// 一部負担金
        /// </summary>
        [ATClsFieldTable("一部負担金", SQLiteColumnType.INTEGER)]
        internal int IcbFtnGk { get; set; }

        /// <summary>
        /// 窓口負担額
        /// </summary>
        [ATClsFieldTable("窓口負担額", SQLiteColumnType.INTEGER)]
        internal int MadoFtnGk { get; set; }

        /// <summary>
        /// 窓口負担額０円チェック
        /// </summary>
        [ATClsFieldTable("窓口負担額０円チェック", SQLiteColumnType.BOOLEAN)]
        internal bool MadoFtnCheck { get; set; }

        /// <summary>
        /// 強制入力時チェック
        /// </summary>
        [ATClsFieldTable("強制入力時チェック", SQLiteColumnType.BOOLEAN)]
        internal bool KyoseCheck { get; set; }

        /// <summary>
        /// 表示用生年月日
        /// </summary>
        [ATClsFieldTable("表示用生年月日", SQLiteColumnType.TEXT)]
        internal string DispBirthYMD { get; set; }
    }
}
