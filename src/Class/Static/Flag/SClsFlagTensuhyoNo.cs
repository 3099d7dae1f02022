/*
 * Holds the score-table numbers as ClsValueName value and label pairs for medical, dental,
 * pharmacy and home-visit nursing station, set by the static constructor.
 */
using KentanFutan.Interface;

namespace KentanFutan.Class.Static.Flag
{
    /// <summary>
    /// 【定義】
    /// 点数表番号
    /// @1　2011.05.24 点数表番号定義
    /// </summary>
    internal sealed class SClsFlagTensuhyoNo : IClsFlag
    {
        /// <summary>医科</summary>
        internal static ClsValueName IKA;
        /// <summary>歯科</summary>
        internal static ClsValueName SHIKA;
        /// <summary>薬局</summary>
        internal static ClsValueName YAKKYOKU;
        /// <summary>訪問看護ステーション</summary>
        internal static ClsValueName HOUMON_KANGO;
        

        /// <summary>
        /// 静的コンストラクタ
        /// </summary>
        static SClsFlagTensuhyoNo()
        {
            SClsFlagTensuhyoNo.IKA = new ClsValueName("1", "医科");
            SClsFlagTensuhyoNo.SHIKA = new ClsValueName("2", "歯科");
            // The values are 1, 2, 4 and 6, not a contiguous run, so code must not treat them as a
            // dense range.
            SClsFlagTensuhyoNo.YAKKYOKU = new ClsValueName("4", "薬局");
            SClsFlagTensuhyoNo.HOUMON_KANGO = new ClsValueName("6", "訪問看護ステーション");
        }
    }
}
