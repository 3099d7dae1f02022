namespace KentanFutan.EnumInternal
{
    /// <summary>
    /// グリッドフィールド定義クラス
    /// </summary>
    /// <remarks>
    /// 注意！！
    /// デザイナーのヘッダーも、同じ順番に並び替えること
    /// </remarks>
    enum GridColName
    {
        /// <summary>選択</summary>
        選択 = 0,

        /// <summary>No.</summary>
        SEQ = 1,

        /// <summary>受給者証番号</summary>
        受給者証番号,

        /// <summary>受診日</summary>
        受診日,

        /// <summary>保険者番号桁数</summary>
        保険者番号桁数,

        /// <summary>保険者番号</summary>
        保険者番号,

        /// <summary>被保険者証記号</summary>
        被保険者証記号,

        /// <summary>被保険者証番号</summary>
        被保険者証番号,

        /// <summary>受給者氏名</summary>
        受給者氏名,

        /// <summary>性別</summary>
        性別,

        /// <summary>生年月日</summary>
        生年月日,

        /// <summary>生年月日年号</summary>
        生年月日_年号,

        /// <summary>診療年月</summary>
        診療年月,

        /// <summary>診療年月年号</summary>
        診療年月_年号,

        /// <summary>請求年月</summary>
        請求年月,

        /// <summary>請求年月年号</summary>
        請求年月_年号,

        /// <summary>入外区分</summary>
        入外区分,

        /// <summary>処方箋発行医療機関番号</summary>
        処方箋発行医療機関番号,

        /// <summary>一部負担金</summary>
        一部負担金,

        /// <summary>窓口負担額</summary>
        窓口負担額,

        /// <summary>窓口0円フラグ</summary>
        窓口０円,

        /// <summary>強制入力</summary>
        強制入力,

        /// <summary>表示用生年月日</summary>
        表示用生年月日,

        /// <summary>登録フラグ（DBデータ⇔入力）</summary>
        変更フラグ,

        /// <summary>未満児</summary>
        未満児フラグ,

        /// <summary>未就学</summary>
        未就学フラグ,

    }
}
