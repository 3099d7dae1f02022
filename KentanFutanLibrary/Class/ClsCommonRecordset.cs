/*
 * Walks a DataTable row by row with a cursor. MoveFirst and MoveNext change the position, and
 * Value reads columns from the current row. EOF is true once the position reaches the row count,
 * which happens at once for an empty or null table, and reading at EOF throws ExCommonSystem.
 * Dispose disposes the table that was passed in, so callers must not keep using that table
 * afterwards.
 */
using KentanFutanLibrary.Class.Error;
using System;
using System.Data;
using System.Linq;

namespace KentanFutanLibrary.Class
{
    /// <summary>
    /// レコードセット（SELECT 結果の DataTable を先頭から順に読む）
    /// </summary>
    public class ClsCommonRecordset : IDisposable
    {
        #region フィールド

        /// <summary>現在行の位置</summary>
        private int _intPosition;

        #endregion
        #region プロパティ

        /// <summary>結果テーブル</summary>
        public DataTable Table { get; private set; }

        /// <summary>件数</summary>
        public int RecordCount
        {
            get { return this.Table == null ? 0 : this.Table.Rows.Count; }
        }

        /// <summary>最終行を越えたか否か</summary>
        public bool EOF
        {
            // With a null table RecordCount is 0, so EOF is already true and a loop such as while
            // (!rs.EOF) never runs.
            get { return this._intPosition >= this.RecordCount; }
        }

        /// <summary>列名</summary>
        public string[] Columns
        {
            get { return this.Table == null ? new string[0] : this.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray(); }
        }

        #endregion
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="paramTable">結果テーブル</param>
        public ClsCommonRecordset(DataTable paramTable)
        {
            this.Table = paramTable;
            this._intPosition = 0;
        }

        #endregion
        #region 主処理

        /// <summary>
        /// 先頭行へ移動
        /// </summary>
        public void MoveFirst()
        {
            this._intPosition = 0;
        }

        /// <summary>
        /// 次行へ移動
        /// </summary>
        public void MoveNext()
        {
            if (!this.EOF)
            {
                // The position stops at RecordCount. With three rows it reaches 3 and no further,
                // so extra MoveNext calls do nothing.
                this._intPosition++;
            }
        }

        /// <summary>
        /// 現在行の値（列名指定）
        /// </summary>
        /// <param name="paramColumn">列名</param>
        /// <returns>値（DBNull の場合あり）</returns>
        public object Value(string paramColumn)
        {
            return this.CurrentRow()[paramColumn];
        }

        /// <summary>
        /// 現在行の値（列番号指定）
        /// </summary>
        /// <param name="paramIndex">列番号（0～）</param>
        /// <returns>値（DBNull の場合あり）</returns>
        public object Value(int paramIndex)
        {
            return this.CurrentRow()[paramIndex];
        }

        /// <summary>
        /// 破棄処理
        /// </summary>
        public void Dispose()
        {
            if (this.Table != null)
            {
                this.Table.Dispose();
                this.Table = null;
            }
            GC.SuppressFinalize(this);
        }

        #endregion
        #region 内部処理

        /// <summary>
        /// 現在行
        /// </summary>
        /// <returns>行</returns>
        private DataRow CurrentRow()
        {
            if (this.EOF)
            {
                // This is the only guard for Value, so reading after the last MoveNext, or from an
                // empty set, ends here rather than in the row indexer.
                throw new ExCommonSystem("レコードが存在しない。[位置:{0}]", this._intPosition.ToString("0"));
            }
            return this.Table.Rows[this._intPosition];
        }

        #endregion
    }
}
