/*
 * Hooks a shared static key handler onto the DropDownList-style ComboBoxes that
 * SClsCommonUtil.GetAllControls returns for a form, so Delete or BackSpace clears their selection.
 * The constructor attaches the handler and remembers each box, and Dispose detaches it from
 * exactly those boxes. Boxes added to the form after construction are not covered.
 */
using KentanFutanLibrary.Class.Static;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace KentanFutanLibrary.Class
{
    /// <summary>
    /// リスト系コントロールの入力サポート
    /// <para>画面上のドロップダウンリスト形式の ComboBox で、Delete／BackSpace キーにより選択を解除できるようにする</para>
    /// </summary>
    public class ClsCommonListControlInputSupport : IDisposable
    {
        #region フィールド

        /// <summary>対象コントロール</summary>
        private List<ComboBox> _lstCombo;

        #endregion
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="paramForm">対象画面</param>
        /// <param name="paramClearByDelete">真：Delete／BackSpace で選択解除</param>
        public ClsCommonListControlInputSupport(Form paramForm, bool paramClearByDelete)
        {
            this._lstCombo = new List<ComboBox>();
            // With no form, or with the option off, the list stays empty and Dispose has nothing
            // to detach.
            if (paramForm == null || !paramClearByDelete)
            {
                return;
            }

            foreach (ComboBox cbo in SClsCommonUtil.GetAllControls(paramForm).OfType<ComboBox>())
            {
                // Editable styles are left alone, so in them Delete and BackSpace keep editing the
                // text.
                if (cbo.DropDownStyle == ComboBoxStyle.DropDownList)
                {
                    cbo.KeyDown += EventComboKeyDown;
                    this._lstCombo.Add(cbo);
                }
            }
        }

        #endregion
        #region 主処理

        /// <summary>
        /// 破棄処理（イベントを外す）
        /// </summary>
        public void Dispose()
        {
            if (this._lstCombo != null)
            {
                foreach (ComboBox cbo in this._lstCombo)
                {
                    cbo.KeyDown -= EventComboKeyDown;
                }
                // Nulling the list makes a second Dispose skip detaching.
                this._lstCombo = null;
            }
            GC.SuppressFinalize(this);
        }

        #endregion
        #region イベント

        /// <summary>
        /// ComboBox キー押下
        /// </summary>
        /// <param name="sender">ComboBox</param>
        /// <param name="e">キー情報</param>
        private static void EventComboKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                ((ComboBox)sender).SelectedIndex = -1;
                // Marking the key handled stops further processing of the key once the selection
                // is cleared to -1.
                e.Handled = true;
            }
        }

        #endregion
    }
}
