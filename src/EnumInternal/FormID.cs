namespace KentanFutan.EnumInternal
{
    /// <summary>
    /// 画面ID定義クラス
    /// </summary>
    /// <remarks>
    /// 画面IDは「_」を「-」に置き換えて使用する（例：G02_03 → G02-03）
    /// </remarks>
    enum FormID
    {
        /// <summary>メイン画面</summary>
        G01_01,

        /// <summary>データ修正画面</summary>
        G02_03,
    }
}
