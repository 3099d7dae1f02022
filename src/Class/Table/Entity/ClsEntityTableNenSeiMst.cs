using KentanFutan.Class.Abstract;
using KentanFutan.Class.Attrib;
using KentanFutan.EnumInternal;

namespace KentanFutan.Class.Table.Entity
{
    /// <summary>
    /// 年号西暦マスタテーブルのエンティティ(1行)
    /// </summary>
    internal sealed class ClsEntityTableNenSeiMst : AClsEntityTable
    {
        /// <summary>テーブル名</summary>
        internal const string TABLE_NAME = "TBL_NENSEI_MST";

        /// <summary>インデックス名(なし)</summary>
        internal const string INDEX_NAME = null;

        /// <summary>年号コード</summary>
        internal const string COL_SHINRYO_NENGO_CD = "ShinryoNengoCd";

        /// <summary>西暦</summary>
        internal const string COL_SEIREKI = "Seireki";

        /// <summary>開始日</summary>
        internal const string COL_START_DATE = "StartDate";

        /// <summary>終了日</summary>
        internal const string COL_END_DATE = "EndDate";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private ClsEntityTableNenSeiMst()
        {
        }

        /// <summary>
        /// 年号コード
        /// </summary>
        [ATClsFieldTable("年号コード", SQLiteColumnType.INTEGER, Primary = true)]
        internal int ShinryoNengoCd { get; set; }

        /// <summary>
        /// 西暦
        /// </summary>
        [ATClsFieldTable("西暦", SQLiteColumnType.INTEGER)]
        internal int Seireki { get; set; }

        /// <summary>
        /// 開始日
        /// </summary>
        [ATClsFieldTable("開始日", SQLiteColumnType.TEXT)]
        internal string StartDate { get; set; }

        /// <summary>
        /// 終了日
        /// </summary>
        [ATClsFieldTable("終了日", SQLiteColumnType.TEXT)]
        internal string EndDate { get; set; }
    }
}
