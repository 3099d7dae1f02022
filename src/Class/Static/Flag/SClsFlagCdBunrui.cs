/*
 * Lists six classification categories, each a ClsValueName pairing a string value from "1" to "6"
 * with its Japanese label. The static constructor sets all six before any of them is first read.
 * The fields are not readonly, so assigning one elsewhere would change it for every reader.
 */
using KentanFutan.Interface;

namespace KentanFutan.Class.Static.Flag
{
    /// <summary>
    /// 【定義】
    /// 点数表区分
    /// @1　2011.05.29 センター提供データ取込について実装
    /// </summary>
    internal sealed class SClsFlagCdBunrui : IClsFlag
    {
        /// <summary>
        /// 点数表番号
        /// </summary>
        internal static ClsValueName TENSUHYO_NO;

        /// <summary>
        /// 協定契約登録
        /// </summary>
        internal static ClsValueName KYOUTEI_KEIYAKU_TOROKU;

        /// <summary>
        /// 入外区分
        /// </summary>
        internal static ClsValueName NYUGAI_KB;

        /// <summary>
        /// 性別コード
        /// </summary>
        internal static ClsValueName SEIBT;

        /// <summary>
        /// 生年月日年号コード
        /// </summary>
        internal static ClsValueName BIRTHYMD_NENGO;

        /// <summary>
        /// 診療年月年号コード
        /// </summary>
        internal static ClsValueName SHINRYOYM_NENGO;

        /// <summary>
        /// 静的コンストラクタ
        /// </summary>
        static SClsFlagCdBunrui()
        {
            // Values run consecutively from "1" to "6", and no two fields share a value.
            SClsFlagCdBunrui.TENSUHYO_NO = new ClsValueName("1", "点数表番号コード");
            SClsFlagCdBunrui.KYOUTEI_KEIYAKU_TOROKU = new ClsValueName("2","協定契約登録コード");
            SClsFlagCdBunrui.NYUGAI_KB = new ClsValueName("3", "入外区分コード");
            SClsFlagCdBunrui.SEIBT = new ClsValueName("4", "性別コード");
            SClsFlagCdBunrui.BIRTHYMD_NENGO = new ClsValueName("5", "生年月日年号コード");
            SClsFlagCdBunrui.SHINRYOYM_NENGO = new ClsValueName("6", "診療年月年号コード");
        }
    }
}
