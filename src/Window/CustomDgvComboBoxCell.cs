/*
 * Converts between a cell's stored value and its displayed text by looking up rows in the
 * DataTable bound as DataSource. Cell text is compared as strings, so values of different numeric
 * types still match. GetFormattedValue maps a value to DisplayMember text, and ParseFormattedValue
 * maps text back to ValueMember; both fall back to the base cell when no row matches.
 * InitializeEditingControl then selects the item whose text equals the formatted value.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace KentanFutan.Window
{
    /// <summary>
    /// グリッド用コンボボックスセル
    /// </summary>
    /// <remarks>
    /// 値（ValueMember）と表示文字列（DisplayMember）の変換をデータソースの表から直接行う。
    /// 値の型が表と異なっても（Int32とInt64等）文字列として一致すれば表示・選択できる。
    /// </remarks>
    internal class CustomDgvComboBoxCell : DataGridViewComboBoxCell
    {
        /// <summary>
        /// 表示文字列の取得（値 → DisplayMember）
        /// </summary>
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            DataRow row = FindRow(ValueMember, value);
            if (row == null)
            {
                return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            }
            return row[DisplayMember].ToString();
        }

        /// <summary>
        /// 値の取得（表示文字列 → ValueMember）
        /// </summary>
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            DataRow row = FindRow(DisplayMember, formattedValue);
            if (row == null)
            {
                return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
            }
            // The table's value is converted to the cell's ValueType. For example, an Int64 5 from
            // the table comes back as Int32 5 when ValueType is Int32.
            return ValueType == null ? row[ValueMember] : Convert.ChangeType(row[ValueMember], ValueType);
        }

        /// <summary>
        /// 編集用コンボボックスの初期化（現在の表示文字列の項目を選択）
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            ComboBox comboBox = DataGridView.EditingControl as ComboBox;
            if (comboBox != null && initialFormattedValue != null)
            {
                // FindStringExact returns -1 when no item has this text, which leaves nothing
                // selected.
                comboBox.SelectedIndex = comboBox.FindStringExact(initialFormattedValue.ToString());
            }
        }

        /// <summary>
        /// データソースの表から、指定列の文字列が一致する行を探す
        /// </summary>
        /// <param name="columnName">列名</param>
        /// <param name="key">探す値</param>
        /// <returns>一致した行（なければnull）</returns>
        private DataRow FindRow(string columnName, object key)
        {
            DataTable dt = DataSource as DataTable;
            // Returning null here sends both callers to the base conversion. This happens when the
            // DataSource is not a DataTable, when the key is null, or when the column is missing.
            if (dt == null || key == null || string.IsNullOrEmpty(columnName) || !dt.Columns.Contains(columnName))
            {
                return null;
            }
            foreach (DataRow row in dt.Rows)
            {
                // String.Equals compares ordinally. Rows are scanned in order, so when a column
                // holds duplicates, the first matching row wins.
                if (row[columnName].ToString().Equals(key.ToString()))
                {
                    return row;
                }
            }
            return null;
        }
    }
}
