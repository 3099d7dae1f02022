namespace KentanFutan.Window.Control
{
    /// <summary>
    /// 表示専用テキストボックス（メイン画面用）
    /// </summary>
    /// <remarks>メイン画面のフィールドは KentanFutan.ReadOnlyTextBox 型のため、その派生とする</remarks>
    internal class ReadOnlyTextBox : KentanFutan.ReadOnlyTextBox
    {
    }
}
