// Stand-in for Musashi.RprtNET.PrintControl, the report renderer the program was built against,
// which this machine lacks. Only the members the program calls are here. OpenFile reads a page
// layout file (the .rpr resources are placeholder layouts: lines starting with ';' are comments,
// any other line is fixed text printed at the top of the page) and clears the previous page's
// values; SetText and SetTableCellText collect values by field name, any name being accepted;
// PrintPage draws the fixed text and then every value as a "name：value" line with System.Drawing,
// in two columns of 70 lines measured in the printer's default unit (1/100 inch), a line too wide
// for its column wrapping within it. The layout stays within 595 x 841 units, so it fits an A4 page
// also where Mono's printer Graphics takes the units as points (1/72 inch).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;

namespace Musashi.RprtNET
{
    /// <summary>
    /// 帳票印刷コントロール（代替）
    /// </summary>
    public class PrintControl : IDisposable
    {
        /// <summary>1列の行数</summary>
        private const int LINES_PER_COLUMN = 70;

        /// <summary>列の幅(1/100インチ)</summary>
        private const float COLUMN_WIDTH = 270f;

        /// <summary>余白(1/100インチ)</summary>
        private const float MARGIN = 30f;

        /// <summary>レイアウトの固定文字列</summary>
        private readonly List<string> _fixedTexts = new List<string>();

        /// <summary>項目名と値(設定順)</summary>
        private readonly OrderedDictionary _values = new OrderedDictionary();

        /// <summary>印字フォント</summary>
        private Font _font = new Font(FontFamily.GenericSansSerif, 7f);

        /// <summary>
        /// 帳票レイアウトファイルを開く（前ページの値は消去）
        /// </summary>
        /// <param name="fileName">[IN]レイアウトファイル名</param>
        public void OpenFile(string fileName)
        {
            string[] lines = File.ReadAllLines(fileName);
            _fixedTexts.Clear();
            _values.Clear();
            foreach (string line in lines)
            {
                if (line.Trim().Length > 0 && !line.StartsWith(";"))
                {
                    _fixedTexts.Add(line);
                }
            }
        }

        /// <summary>
        /// 項目に文字列を設定
        /// </summary>
        /// <param name="fieldName">[IN]項目名</param>
        /// <param name="text">[IN]文字列</param>
        public void SetText(string fieldName, string text)
        {
            _values[fieldName] = text;
        }

        /// <summary>
        /// 表のセルに文字列を設定
        /// </summary>
        /// <param name="tableName">[IN]表の名前</param>
        /// <param name="row">[IN]行(0～)</param>
        /// <param name="column">[IN]列(0～)</param>
        /// <param name="text">[IN]文字列</param>
        public void SetTableCellText(string tableName, int row, int column, string text)
        {
            _values[string.Format("{0}[{1},{2}]", tableName, row, column)] = text;
        }

        /// <summary>
        /// 1ページを描画
        /// </summary>
        /// <param name="g">[IN]描画先</param>
        public void PrintPage(Graphics g)
        {
            List<string> lines = new List<string>(_fixedTexts);
            foreach (System.Collections.DictionaryEntry entry in _values)
            {
                lines.Add(entry.Key + "：" + entry.Value);
            }

            // A value wider than its column wraps onto the next lines of the same column
            // instead of running into the column beside it. NoClip: the printer's Graphics under
            // Mono has an empty visible clip, which would drop every clipped string.
            float lineHeight = _font.GetHeight(g);
            float width = COLUMN_WIDTH - 20f;
            int row = 0;
            using (StringFormat format = new StringFormat(StringFormatFlags.NoClip))
            {
                foreach (string line in lines)
                {
                    int rows = Math.Max(1, (int)Math.Round(g.MeasureString(line, _font, (int)width).Height / lineHeight));
                    if (row % LINES_PER_COLUMN + rows > LINES_PER_COLUMN)
                    {
                        row += LINES_PER_COLUMN - row % LINES_PER_COLUMN;
                    }
                    g.DrawString(line, _font, Brushes.Black, new RectangleF(
                        MARGIN + (row / LINES_PER_COLUMN) * COLUMN_WIDTH,
                        MARGIN + (row % LINES_PER_COLUMN) * lineHeight,
                        width, rows * lineHeight), format);
                    row += rows;
                }
            }
        }

        /// <summary>
        /// 資源解放
        /// </summary>
        public void Dispose()
        {
            if (_font != null)
            {
                _font.Dispose();
                _font = null;
            }
        }
    }
}
