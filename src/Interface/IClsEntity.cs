namespace KentanFutan.Interface
{
    /// <summary>
    /// エンティティ(テーブル・ビューの1行)インターフェース
    /// </summary>
    internal interface IClsEntity
    {
        /// <summary>
        /// 開放
        /// </summary>
        void Dispose();
    }
}
