using KentanFutan.Class.Abstract;
using KentanFutan.Class.Attrib;
using KentanFutan.EnumInternal;

namespace KentanFutan.Class.Table.Entity
{
    /// <summary>
    /// 負担額マスタテーブルのエンティティ(1行)
    /// </summary>
    internal sealed class ClsEntityTableFtngkMst : AClsEntityTable
    {
        /// <summary>テーブル名</summary>
        internal const string TABLE_NAME = "TBL_FTNGK_MST";

        /// <summary>インデックス名(なし)</summary>
        internal const string INDEX_NAME = null;

        /// <summary>県コード</summary>
        internal const string COL_KEN_CD = "KenCd";

        /// <summary>市町村コード</summary>
        internal const string COL_SKCS_CD = "SkcsCd";

        /// <summary>事業コード</summary>
        internal const string COL_JIGYO_CD = "JigyoCd";

        /// <summary>入外区分コード</summary>
        internal const string COL_NYUGAI_KB_CD = "NyugaiKbCd";

        /// <summary>算定用年齢</summary>
        internal const string COL_NENREI_SAN_CD = "NenreiSanCd";

        /// <summary>開始日</summary>
        internal const string COL_START_DT = "StartDt";

        /// <summary>終了日</summary>
        internal const string COL_END_DT = "EndDt";

        /// <summary>現物給付フラグ</summary>
        internal const string COL_GENBUTU_FLG = "GenbutuFlg";

        /// <summary>窓口負担上限額</summary>
        internal const string COL_MADO_MAX_FTNGK = "MadoMaxFtngk";

        /// <summary>予備1</summary>
        internal const string COL_YOBI_1 = "Yobi1";

        /// <summary>予備2</summary>
        internal const string COL_YOBI_2 = "Yobi2";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private ClsEntityTableFtngkMst()
        {
        }

        /// <summary>
        /// 県コード
        /// </summary>
        [ATClsFieldTable("県コード", SQLiteColumnType.TEXT)]
        internal string KenCd { get; set; }

        /// <summary>
        /// 市町村コード
        /// </summary>
        [ATClsFieldTable("市町村コード", SQLiteColumnType.TEXT)]
        internal string SkcsCd { get; set; }

        /// <summary>
        /// 事業コード
        /// </summary>
        [ATClsFieldTable("事業コード", SQLiteColumnType.TEXT)]
        internal string JigyoCd { get; set; }

        /// <summary>
        /// 入外区分コード
        /// </summary>
        [ATClsFieldTable("入外区分コード", SQLiteColumnType.INTEGER)]
        internal int NyugaiKbCd { get; set; }

        /// <summary>
        /// 算定用年齢
        /// </summary>
        [ATClsFieldTable("算定用年齢", SQLiteColumnType.INTEGER)]
        internal int NenreiSanCd { get; set; }

        /// <summary>
        /// 開始日
        /// </summary>
        [ATClsFieldTable("開始日", SQLiteColumnType.TEXT)]
        internal string StartDt { get; set; }

        /// <summary>
        /// 終了日
        /// </summary>
        [ATClsFieldTable("終了日", SQLiteColumnType.TEXT)]
        internal string EndDt { get; set; }

        /// <summary>
        /// 現物給付フラグ
        /// </summary>
        [ATClsFieldTable("現物給付フラグ", SQLiteColumnType.INTEGER)]
        internal int GenbutuFlg { get; set; }

        /// <summary>
        /// 窓口負担上限額
        /// </summary>
        [ATClsFieldTable("窓口負担上限額", SQLiteColumnType.INTEGER)]
        internal int MadoMaxFtngk { get; set; }

        /// <summary>
        /// 予備1
        /// </summary>
        [ATClsFieldTable("予備1", SQLiteColumnType.TEXT)]
        internal string Yobi1 { get; set; }

        /// <summary>
        /// 予備2
        /// </summary>
        [ATClsFieldTable("予備2", SQLiteColumnType.TEXT)]
        internal string Yobi2 { get; set; }
    }
}
