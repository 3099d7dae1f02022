namespace KentanFutan.EnumInternal
{
    /// <summary>
    /// SQLite ColumnType定義
    /// </summary>
    internal enum SQLiteColumnType : int
    {
        /// <summary>
        /// 型なし
        /// </summary>
        NULL             = 1,

        /// <summary>
        /// 整数値
        /// </summary>
        INTEGER          = 2,

        /// <summary>
        /// 実数
        /// </summary>
        REAL             = 3,

        /// <summary>
        /// 文字列
        /// </summary>
        TEXT             = 4,

        /// <summary>
        /// バイナリデータ
        /// </summary>
        BLOB             = 5,

        /// <summary>
        /// run-time extensions@since version 3.3.0.
        /// Recommended: Storage Class DATETIME@
        /// </summary>
        DATETIME         = 10,

        /// <summary>
        /// @since version 3.4.0.
        /// Recommended: Storage Class INTEGER
        /// </summary>
        BOOLEAN          = 11,
        

        /// <summary>
        /// AUTOINCREMENT
        /// </summary>
        AUTOINCREMENT    = 999,

        /// <summary>
        /// 不明な型
        /// </summary>
        UNKNOWN          = -1,

    }
}
