namespace KentanFutan.EnumInternal
{
    /// <summary>
    /// SQLite IndexType定義
    /// </summary>
    internal enum SQLiteIndexType : int
    {
        /// <summary>
        /// INDEX
        /// </summary>
        INDEX = 1,

        /// <summary>
        /// UNIQUE
        /// </summary>
        UNIQUE = 2,

        /// <summary>
        /// PRIMARY
        /// </summary>
        PRIMARY = 3,

        /// <summary>
        /// 指定なし（不明）
        /// </summary>
        UNKNOWN = -1,

    }
}
