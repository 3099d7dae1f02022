namespace KentanFutan.EnumInternal
{
    /// <summary>
    /// Fee-schedule codes for provider kind; values are fixed codes, so 2 and 5 are deliberately
    /// absent.
    /// </summary>
    enum TensuhyoCd
    {
        /// <summary>
        /// 医科
        /// </summary>
        医科 = 1,

        /// <summary>
        /// 歯科
        /// </summary>
        歯科 = 3,

        /// <summary>
        /// 薬局
        /// </summary>
        薬局 = 4,

        /// <summary>
        /// 訪問看護ステーション
        /// </summary>
        訪問看護ステーション = 6,

    }
}
