namespace KentanFutan.EnumInternal
{
    /// <summary>
    /// コードグループ定義クラス
    /// </summary>
    enum CdGroup
    {
        /// <summary>点数表番号コード</summary>
        点数表番号コード = 1,

        /// <summary>協定契約登録コード</summary>
        協定契約登録コード = 2,

        /// <summary>入外区分コード</summary>
        入外区分コード = 3,

        /// <summary>性別コード</summary>
        性別コード = 4,

        /// <summary>生年月日(年号)コード</summary>
        生年月日_年号_コード = 5,

        /// <summary>診療年月(年号)コード</summary>
        診療年月_年号_コード = 6,
    }
}
