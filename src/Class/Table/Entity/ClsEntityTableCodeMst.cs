using KentanFutan.Class.Abstract;
using KentanFutan.Class.Attrib;
using KentanFutan.EnumInternal;

namespace KentanFutan.Class.Table.Entity
{
    /// <summary>
    /// コードマスタテーブルのエンティティ(1行)
    /// </summary>
    internal sealed class ClsEntityTableCodeMst : AClsEntityTable
    {
        /// <summary>テーブル名</summary>
        internal const string TABLE_NAME = "TBL_CODE_MST";

        /// <summary>インデックス名(なし)</summary>
        internal const string INDEX_NAME = null;

        /// <summary>コードグループNo</summary>
        internal const string COL_CD_GROUP_NO = "CdGroupNo";

        /// <summary>ID</summary>
        internal const string COL_ID = "Id";

        /// <summary>内容</summary>
        internal const string COL_NAIYO = "Naiyo";

        /// <summary>略称</summary>
        internal const string COL_SHORT_NAIYO = "ShortNaiyo";

        /// <summary>表示名称</summary>
        internal const string COL_DISP_NAIYO = "DispNaiyo";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private ClsEntityTableCodeMst()
        {
        }

        /// <summary>
        /// コードグループNo
        /// </summary>
        [ATClsFieldTable("コードグループNo", SQLiteColumnType.INTEGER, Primary = true)]
        internal int CdGroupNo { get; set; }

        /// <summary>
        /// ID
        /// </summary>
        [ATClsFieldTable("ID", SQLiteColumnType.INTEGER, Primary = true)]
        internal int Id { get; set; }

        /// <summary>
        /// 内容
        /// </summary>
        [ATClsFieldTable("内容", SQLiteColumnType.TEXT)]
        internal string Naiyo { get; set; }

        /// <summary>
        /// 略称
        /// </summary>
        [ATClsFieldTable("略称", SQLiteColumnType.TEXT)]
        internal string ShortNaiyo { get; set; }

        /// <summary>
        /// 表示名称
        /// </summary>
        [ATClsFieldTable("表示名称", SQLiteColumnType.TEXT)]
        internal string DispNaiyo { get; set; }
    }
}
