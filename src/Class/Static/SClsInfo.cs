namespace KentanFutan.Class.Static
{
    /// <summary>
    /// システム情報定義
    /// </summary>
    internal static class SClsInfo
    {
        /// <summary>名前空間(DBファイル名・DBテンプレートのリソース名)</summary>
        internal const string ICST_NAMESPACE = "KentanFutan";

        /// <summary>バージョン(実行ファイルのファイルバージョン)</summary>
        internal static readonly string ICST_VERSION = System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(SClsInfo).Assembly.Location).FileVersion;

        /// <summary>実行ファイル名</summary>
        internal const string ICST_EXE_NAME = "KentanFutan.exe";

        /// <summary>更新前の実行ファイルの退避名</summary>
        internal const string ICST_EXE_OLD_NAME = "KentanFutan_old.exe";

        /// <summary>連名簿CSV出力フォルダ名</summary>
        internal const string ICST_DIR_NAME_RENMEIBO_CSV = "連名簿CSV";

        /// <summary>バックアップファイル暗号化パスワード</summary>
        internal const string ICST_ENCRYPT_PASSWORD = "<ENCRYPT_PASSWORD>";

        /// <summary>SQLite予約語(大文字)</summary>
        internal static readonly string[] ICST_SQLITE_RESERVED_WORD = new string[]
        {
            "ABORT", "ACTION", "ADD", "AFTER", "ALL", "ALTER", "ALWAYS", "ANALYZE", "AND", "AS", "ASC",
            "ATTACH", "AUTOINCREMENT", "BEFORE", "BEGIN", "BETWEEN", "BY", "CASCADE", "CASE", "CAST",
            "CHECK", "COLLATE", "COLUMN", "COMMIT", "CONFLICT", "CONSTRAINT", "CREATE", "CROSS",
            "CURRENT", "CURRENT_DATE", "CURRENT_TIME", "CURRENT_TIMESTAMP", "DATABASE", "DEFAULT",
            "DEFERRABLE", "DEFERRED", "DELETE", "DESC", "DETACH", "DISTINCT", "DO", "DROP", "EACH",
            "ELSE", "END", "ESCAPE", "EXCEPT", "EXCLUDE", "EXCLUSIVE", "EXISTS", "EXPLAIN", "FAIL",
            "FILTER", "FIRST", "FOLLOWING", "FOR", "FOREIGN", "FROM", "FULL", "GENERATED", "GLOB",
            "GROUP", "GROUPS", "HAVING", "IF", "IGNORE", "IMMEDIATE", "IN", "INDEX", "INDEXED",
            "INITIALLY", "INNER", "INSERT", "INSTEAD", "INTERSECT", "INTO", "IS", "ISNULL", "JOIN",
            "KEY", "LAST", "LEFT", "LIKE", "LIMIT", "MATCH", "MATERIALIZED", "NATURAL", "NO", "NOT",
            "NOTHING", "NOTNULL", "NULL", "NULLS", "OF", "OFFSET", "ON", "OR", "ORDER", "OTHERS",
            "OUTER", "OVER", "PARTITION", "PLAN", "PRAGMA", "PRECEDING", "PRIMARY", "QUERY", "RAISE",
            "RANGE", "RECURSIVE", "REFERENCES", "REGEXP", "REINDEX", "RELEASE", "RENAME", "REPLACE",
            "RESTRICT", "RETURNING", "RIGHT", "ROLLBACK", "ROW", "ROWS", "SAVEPOINT", "SELECT", "SET",
            "TABLE", "TEMP", "TEMPORARY", "THEN", "TIES", "TO", "TRANSACTION", "TRIGGER", "UNBOUNDED",
            "UNION", "UNIQUE", "UPDATE", "USING", "VACUUM", "VALUES", "VIEW", "VIRTUAL", "WHEN",
            "WHERE", "WINDOW", "WITH", "WITHOUT",
        };
    }
}
