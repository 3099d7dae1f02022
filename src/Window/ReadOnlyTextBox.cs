using System.Windows.Forms;

namespace KentanFutan
{
    /// <summary>
    /// 表示専用テキストボックス
    /// </summary>
    /// <remarks>読取専用・タブ移動なし等の設定は各画面のデザイナで行う</remarks>
    internal class ReadOnlyTextBox : TextBox
    {
    }
}
