namespace KentanFutan.Interface
{
    /// <summary>
    /// フラグ定義(値・名称の静的フィールドを持つクラス)インターフェース
    /// </summary>
    internal interface IClsFlag
    {
    }
}
