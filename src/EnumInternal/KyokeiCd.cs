namespace KentanFutan.EnumInternal
{
    /// <summary>
    /// 協定・契約コード定義クラス
    /// </summary>
    enum KyokeiCd
    {
        /// <summary>協定</summary>
        協定登録 = 8,

        /// <summary>契約</summary>
        契約登録 = 9,
    }
}
