/*
 * Limits a text box to ASCII digits for typing and pasting, while text set from code is left
 * alone. Paste messages are checked in WndProc against the clipboard text, and typed characters
 * are filtered in OnKeyPress.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace KentanFutan.Window
{
    /// <summary>
    /// 数値入力テキストボックス
    /// </summary>
    /// <remarks>キー入力・貼り付けとも半角数字のみ受け付ける（プログラムからの設定値は制限しない）</remarks>
    internal class NumericTextBox : TextBox
    {
        #region 宣言
        /// <summary>ペースト時で検知に必要な値</summary>
        private const int WND_MESSAGE_PASTE = 0x302;
        #endregion

        #region 親クラスオーバーライドイベント
        /// <summary>
        /// WndProcをオーバーライドしてペースト用の処理を追加
        /// </summary>
        /// <param name="message">Window メッセージ</param>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        protected override void WndProc(ref Message message)
        {
            // ペーストの場合
            if (message.Msg == WND_MESSAGE_PASTE)
            {
                // クリップボードのデータを取得
                var clipboardData = Clipboard.GetDataObject();

                // Only text clipboard data is checked. "123" is pasted, while "12a", "１２" or an
                // empty string fail the pattern.
                if ((clipboardData != null) && clipboardData.GetDataPresent(DataFormats.Text))
                {
                    // 半角数字以外を含む場合は貼り付けない
                    if (!Regex.IsMatch(clipboardData.GetData(DataFormats.Text).ToString(), "^[0-9]+$"))
                    {
                        // Returning without calling the base drops the paste message, so the box
                        // text is left unchanged.
                        return;
                    }
                }
            }

            // ベースとなる処理
            base.WndProc(ref message);
        }

        /// <summary>
        /// KeyPress
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Calling the base first lets KeyPress handlers see each character before the filter
            // below marks it handled.
            base.OnKeyPress(e);

            //０～９、バックスペース、コピー・切り取り・貼り付けの文字以外は、入力をキャンセルする
            if ((e.KeyChar < '0' || e.KeyChar > '9') && Array.IndexOf(new char[] { '\b', '\x03', '\x16', '\x18' }, e.KeyChar) < 0)
            {
                // Marking the character handled stops the box from inserting it. Keys such as
                // Delete or the arrows raise no KeyPress and stay usable.
                e.Handled = true;
            }
        }
        #endregion
    }
}
