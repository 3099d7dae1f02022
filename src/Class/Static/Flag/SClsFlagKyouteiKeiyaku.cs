/*
 * Holds the two registration codes for agreement and contract as ClsValueName pairs, "8" and "9",
 * which the static constructor sets before either field is first read.
 */
using KentanFutan.Interface;

namespace KentanFutan.Class.Static.Flag
{
    /// <summary>
    /// 【定義】
    /// 協定契約
    /// @1　2011.05.29 協定・契約登録区分のコード
    /// </summary>
    internal sealed class SClsFlagKyouteiKeiyaku : IClsFlag
    {
        /// <summary>協定登録コード</summary>
        internal static ClsValueName KYOUTEI;
        /// <summary>契約登録コード</summary>
        internal static ClsValueName KEIYAKU;

        /// <summary>
        /// 静的コンストラクタ
        /// </summary>
        static SClsFlagKyouteiKeiyaku()
        {
            SClsFlagKyouteiKeiyaku.KYOUTEI = new ClsValueName("8", "協定登録");
            SClsFlagKyouteiKeiyaku.KEIYAKU = new ClsValueName("9", "契約登録");
        }
    }
}
