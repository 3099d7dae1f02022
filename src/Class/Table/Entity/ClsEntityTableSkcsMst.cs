using KentanFutan.Class.Abstract;
using KentanFutan.Class.Attrib;
using KentanFutan.EnumInternal;

namespace KentanFutan.Class.Table.Entity
{
    /// <summary>
    /// 市町村マスタテーブルのエンティティ(1行)
    /// </summary>
    internal sealed class ClsEntityTableSkcsMst : AClsEntityTable
    {
        /// <summary>テーブル名</summary>
        internal const string TABLE_NAME = "TBL_SKCS_MST";

        /// <summary>インデックス名(なし)</summary>
        internal const string INDEX_NAME = null;

        /// <summary>市町村コード</summary>
        internal const string COL_SKCS_CD = "SkcsCd";

        /// <summary>市町村名</summary>
        internal const string COL_SKCS_NAME = "SkcsName";

        /// <summary>市町村名(総括票)</summary>
        internal const string COL_SKCS_LARGE_NAME = "SkcsLargeName";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private ClsEntityTableSkcsMst()
        {
        }

        /// <summary>
        /// 市町村コード
        /// </summary>
        [ATClsFieldTable("市町村コード", SQLiteColumnType.TEXT, Primary = true)]
        internal string SkcsCd { get; set; }

        /// <summary>
        /// 市町村名
        /// </summary>
        [ATClsFieldTable("市町村名", SQLiteColumnType.TEXT)]
        internal string SkcsName { get; set; }

        /// <summary>
        /// 市町村名(総括票)
        /// </summary>
        [ATClsFieldTable("市町村名(総括票)", SQLiteColumnType.TEXT)]
        internal string SkcsLargeName { get; set; }
    }
}
