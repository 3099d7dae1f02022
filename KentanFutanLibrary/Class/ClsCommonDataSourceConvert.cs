/*
 * Collects value and display-text pairs in a two-column DataTable and binds copies of it to
 * ComboBox or ListBox controls, which show the "Name" column and return the "Value" column. Add
 * builds the list in order. Each SetComboBox or SetListBox call binds a fresh copy made by
 * CreateSource, optionally with a blank first row, so bound controls keep working after Dispose
 * releases the internal table.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace KentanFutanLibrary.Class
{
    /// <summary>
    /// リスト系コントロールのデータソース変換（値と表示文字列の一覧を ComboBox／ListBox に設定する）
    /// </summary>
    public class ClsCommonDataSourceConvert : IDisposable
    {
        #region 定数

        /// <summary>値の列名</summary>
        private const string PCST_COL_VALUE = "Value";
        /// <summary>表示文字列の列名</summary>
        private const string PCST_COL_NAME = "Name";

        #endregion
        #region フィールド

        /// <summary>一覧</summary>
        private DataTable _dttbl;

        #endregion
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ（値の型は object）
        /// </summary>
        public ClsCommonDataSourceConvert() : this(null) { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="paramValueType">値の型（null は object）</param>
        public ClsCommonDataSourceConvert(Type paramValueType)
        {
            this._dttbl = new DataTable();
            // The value column's type decides how added values are stored. A null type gives
            // object, so values keep their own runtime types.
            this._dttbl.Columns.Add(PCST_COL_VALUE, paramValueType ?? typeof(object));
            this._dttbl.Columns.Add(PCST_COL_NAME, typeof(string));
        }

        #endregion
        #region 主処理

        /// <summary>
        /// 項目追加
        /// </summary>
        /// <param name="paramValue">値</param>
        /// <param name="paramText">表示文字列</param>
        /// <param name="paramSkipDuplicate">真：同じ値が既にあれば追加しない</param>
        public void Add(object paramValue, string paramText, bool paramSkipDuplicate = true)
        {
            if (paramSkipDuplicate)
            {
                foreach (DataRow row in this._dttbl.Rows)
                {
                    // Null is stored as DBNull, so the comparison maps it the same way. Equals
                    // compares boxed values, so in an object column an int 1 and a long 1 count as
                    // different values and both are added.
                    if (Equals(row[PCST_COL_VALUE], paramValue ?? DBNull.Value))
                    {
                        return;
                    }
                }
            }
            this._dttbl.Rows.Add(paramValue ?? DBNull.Value, paramText);
        }

        /// <summary>
        /// ComboBox に設定
        /// </summary>
        /// <param name="prmretComboBox">対象</param>
        /// <param name="paramIsNotNull">真：空白行を追加しない、偽：先頭に空白行を追加する</param>
        public void SetComboBox(ref ComboBox prmretComboBox, bool paramIsNotNull)
        {
            // Clearing the binding first lets DisplayMember and ValueMember be set before the new
            // table is attached, so the control binds once with its final member names.
            prmretComboBox.DataSource = null;
            prmretComboBox.DisplayMember = PCST_COL_NAME;
            prmretComboBox.ValueMember = PCST_COL_VALUE;
            prmretComboBox.DataSource = this.CreateSource(paramIsNotNull);
        }

        /// <summary>
        /// ListBox に設定
        /// </summary>
        /// <param name="prmretListBox">対象</param>
        /// <param name="paramIsNotNull">真：空白行を追加しない、偽：先頭に空白行を追加する</param>
        public void SetListBox(ref ListBox prmretListBox, bool paramIsNotNull)
        {
            prmretListBox.DataSource = null;
            prmretListBox.DisplayMember = PCST_COL_NAME;
            prmretListBox.ValueMember = PCST_COL_VALUE;
            prmretListBox.DataSource = this.CreateSource(paramIsNotNull);
        }

        /// <summary>
        /// 破棄処理（設定済みのコントロールのデータソースは残る）
        /// </summary>
        public void Dispose()
        {
            // Setting the field to null lets Dispose run more than once without disposing twice.
            if (this._dttbl != null)
            {
                this._dttbl.Dispose();
                this._dttbl = null;
            }
            GC.SuppressFinalize(this);
        }

        #endregion
        #region 内部処理

        /// <summary>
        /// コントロール用データソース作成（本インスタンスの破棄後も使えるよう複製する）
        /// </summary>
        /// <param name="paramIsNotNull">偽：先頭に空白行を追加する</param>
        /// <returns>データソース</returns>
        private DataTable CreateSource(bool paramIsNotNull)
        {
            // Copy duplicates schema and rows, so later Add calls leave already bound lists
            // unchanged, and the blank row never reaches the internal table.
            DataTable dttbl = this._dttbl.Copy();
            if (!paramIsNotNull)
            {
                DataRow row = dttbl.NewRow();
                // The blank row's value is DBNull, so selecting it gives a SelectedValue of DBNull
                // rather than null.
                row[PCST_COL_VALUE] = DBNull.Value;
                row[PCST_COL_NAME] = string.Empty;
                dttbl.Rows.InsertAt(row, 0);
            }
            return dttbl;
        }

        #endregion
    }
}
