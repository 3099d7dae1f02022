/*
 * Converts Gregorian dates to Japanese era form through a shared instance. Three parallel arrays,
 * newest era first, hold each era's code, name and start date. GetGengoIndex picks the first era
 * whose start is not later than the date. Both conversions count the era year as the year
 * difference plus one.
 */
using System;

namespace KentanFutanLibrary.Class.Singleton
{
    /// <summary>
    /// 共通和暦変換管理クラス
    /// <para>元号コード：1 明治、2 大正、3 昭和、4 平成、5 令和</para>
    /// </summary>
    public sealed class STClsCommonWareki
    {
        #region 定数

        /// <summary>元号コード（新しい順）</summary>
        private static readonly string[] PCST_GENGO_CODE = { "5", "4", "3", "2", "1" };
        /// <summary>元号名</summary>
        private static readonly string[] PCST_GENGO_NAME = { "令和", "平成", "昭和", "大正", "明治" };
        /// <summary>元号開始日</summary>
        private static readonly DateTime[] PCST_GENGO_START =
        {
            new DateTime(2019, 5, 1),
            new DateTime(1989, 1, 8),
            new DateTime(1926, 12, 25),
            new DateTime(1912, 7, 30),
            new DateTime(1868, 9, 8),
        };

        #endregion
        #region インスタンス（静的フィールド）

        /// <summary>インスタンス</summary>
        internal static STClsCommonWareki _clsInstance;

        #endregion
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private STClsCommonWareki() { }

        #endregion
        #region 主処理

        /// <summary>
        /// インスタンスを取得する
        /// </summary>
        /// <returns>インスタンス</returns>
        public static STClsCommonWareki GetInstance()
        {
            if (_clsInstance == null)
            {
                _clsInstance = new STClsCommonWareki();
            }
            return _clsInstance;
        }

        /// <summary>
        /// 和暦変換（元号名付き）
        /// <para>例：2023/04/10 → "令和05年04月10日"（日無しは "令和05年04月"）</para>
        /// </summary>
        /// <param name="paramDate">西暦日付</param>
        /// <param name="paramWithDay">日を付けるか否か</param>
        /// <returns>和暦文字列（明治より前は null）</returns>
        public string ConvWarekiJapanese(DateTime paramDate, bool paramWithDay = true)
        {
            int intIndex = GetGengoIndex(paramDate);
            if (intIndex < 0)
            {
                return null;
            }

            // 1989/12/31 falls in 平成, giving 1989 - 1989 + 1 = 1 and "平成01年12月31日". 1989/01/07
            // falls in 昭和, giving year 64.
            int intYear = paramDate.Year - PCST_GENGO_START[intIndex].Year + 1;
            string strWareki = string.Format("{0}{1:00}年{2:00}月", PCST_GENGO_NAME[intIndex], intYear, paramDate.Month);
            return paramWithDay ? strWareki + paramDate.Day.ToString("00") + "日" : strWareki;
        }

        /// <summary>
        /// 和暦変換（数値）
        /// <para>元号コード1桁＋年2桁＋月2桁＋日2桁（例：2023/04/10 → "5050410"）</para>
        /// <para>元号コード "0"・"9"（大正以前）は、コード＋西暦8桁（例："919100315"）</para>
        /// </summary>
        /// <param name="paramDate">西暦日付</param>
        /// <param name="paramNengoCode">元号コード（null は日付から判定）</param>
        /// <returns>数値文字列（変換できない場合は null）</returns>
        public string ConvWarekiNumber(DateTime paramDate, string paramNengoCode)
        {
            // Codes "0" and "9" skip the era lookup and take the full yyyyMMdd, so the two-digit
            // year check below does not apply to them.
            if (paramNengoCode == "0" || paramNengoCode == "9")
            {
                return paramNengoCode + paramDate.ToString("yyyyMMdd");
            }

            // An empty string counts as no code. A given code is not checked against the date, so
            // code "4" with a 2023 date gives year 35. An unknown code gives -1 and null.
            int intIndex = string.IsNullOrEmpty(paramNengoCode) ? GetGengoIndex(paramDate) : Array.IndexOf(PCST_GENGO_CODE, paramNengoCode);
            if (intIndex < 0)
            {
                return null;
            }

            int intYear = paramDate.Year - PCST_GENGO_START[intIndex].Year + 1;
            // The year must fit in two digits. Code "1" with a 1970 date gives 103 and returns
            // null.
            if (intYear < 1 || intYear > 99)
            {
                return null;
            }
            return string.Concat(PCST_GENGO_CODE[intIndex], intYear.ToString("00"), paramDate.ToString("MMdd"));
        }

        #endregion
        #region 内部処理

        /// <summary>
        /// 日付の属する元号の添字
        /// </summary>
        /// <param name="paramDate">西暦日付</param>
        /// <returns>添字（明治より前は -1）</returns>
        private static int GetGengoIndex(DateTime paramDate)
        {
            for (int i = 0; i < PCST_GENGO_START.Length; i++)
            {
                // Date drops the time of day. The newest-first order makes the first match the
                // right era, so 2019/04/30 matches 平成 and 2019/05/01 matches 令和.
                if (paramDate.Date >= PCST_GENGO_START[i])
                {
                    return i;
                }
            }
            return -1;
        }

        #endregion
    }
}
