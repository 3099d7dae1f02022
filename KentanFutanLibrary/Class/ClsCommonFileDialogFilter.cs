/*
 * Gathers description and pattern pairs in the order added and joins them into the string that
 * FileDialog.Filter expects. Dispose only empties the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace KentanFutanLibrary.Class
{
    /// <summary>
    /// ファイル選択ダイアログのフィルタ
    /// </summary>
    public class ClsCommonFileDialogFilter : IDisposable
    {
        #region フィールド

        /// <summary>説明とパターン</summary>
        private List<KeyValuePair<string, string>> _lstFilter = new List<KeyValuePair<string, string>>();

        #endregion
        #region 主処理

        /// <summary>
        /// フィルタ追加
        /// </summary>
        /// <param name="paramDescription">説明</param>
        /// <param name="paramPattern">パターン（ファイル名、ワイルドカード可）</param>
        public void Add(string paramDescription, string paramPattern)
        {
            this._lstFilter.Add(new KeyValuePair<string, string>(paramDescription, paramPattern));
        }

        /// <summary>
        /// FileDialog.Filter 形式の文字列（"説明(パターン)|パターン|…"）
        /// </summary>
        /// <returns>フィルタ文字列</returns>
        public override string ToString()
        {
            // Each pair becomes "description(pattern)|pattern", so ("CSV", "*.csv") gives
            // "CSV(*.csv)|*.csv". Pairs are joined by "|", and an empty list gives an empty
            // string.
            return string.Join("|", this._lstFilter.Select(f => string.Format("{0}({1})|{1}", f.Key, f.Value)));
        }

        /// <summary>
        /// 破棄処理
        /// </summary>
        public void Dispose()
        {
            this._lstFilter.Clear();
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
