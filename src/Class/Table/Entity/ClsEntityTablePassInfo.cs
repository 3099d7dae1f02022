using KentanFutan.Class.Abstract;
using KentanFutan.Class.Attrib;
using KentanFutan.EnumInternal;

namespace KentanFutan.Class.Table.Entity
{
    /// <summary>
    /// パスワード情報テーブルのエンティティ(1行)
    /// </summary>
    internal sealed class ClsEntityTablePassInfo : AClsEntityTable
    {
        /// <summary>テーブル名</summary>
        internal const string TABLE_NAME = "TBL_PASS_INFO";

        /// <summary>インデックス名(なし)</summary>
        internal const string INDEX_NAME = null;

        /// <summary>本番パスワード</summary>
        internal const string COL_MAS_PASSWORD = "MasPassword";

        /// <summary>現在パスワード</summary>
        internal const string COL_NOW_PASSWORD = "NowPassword";

        /// <summary>初期パスワード</summary>
        internal const string COL_INI_PASSWORD = "IniPassword";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private ClsEntityTablePassInfo()
        {
        }

        /// <summary>
        /// 本番パスワード
        /// </summary>
        [ATClsFieldTable("本番パスワード", SQLiteColumnType.TEXT)]
        internal string MasPassword { get; set; }

        /// <summary>
        /// 現在パスワード
        /// </summary>
        [ATClsFieldTable("現在パスワード", SQLiteColumnType.TEXT)]
        internal string NowPassword { get; set; }

        /// <summary>
        /// 初期パスワード
        /// </summary>
        [ATClsFieldTable("初期パスワード", SQLiteColumnType.TEXT)]
        internal string IniPassword { get; set; }
    }
}
