/*
 * Provides a shared instance whose DateAdd shifts a date by whole years or months through
 * DateTime.AddYears and AddMonths. Every other DateInterval value is rejected with
 * ExCommonParameter.
 */
using KentanFutanLibrary.Class.Error;
using KentanFutanLibrary.EnumCommon;
using System;

namespace KentanFutanLibrary.Class.Singleton
{
    /// <summary>
    /// 共通日付計算管理クラス
    /// </summary>
    public sealed class STClsCommonDateCalc
    {
        #region インスタンス（静的フィールド）

        /// <summary>インスタンス</summary>
        internal static STClsCommonDateCalc _clsInstance;

        #endregion
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private STClsCommonDateCalc() { }

        #endregion
        #region 主処理

        /// <summary>
        /// インスタンスを取得する
        /// </summary>
        /// <returns>インスタンス</returns>
        public static STClsCommonDateCalc GetInstance()
        {
            if (_clsInstance == null)
            {
                _clsInstance = new STClsCommonDateCalc();
            }
            return _clsInstance;
        }

        /// <summary>
        /// 日付加算（月末を超える場合は月末日に丸める）
        /// </summary>
        /// <param name="paramInterval">加算単位</param>
        /// <param name="paramNumber">加算値（負数は減算）</param>
        /// <param name="paramDate">基準日</param>
        /// <returns>加算後の日付</returns>
        public DateTime DateAdd(DateInterval paramInterval, int paramNumber, DateTime paramDate)
        {
            switch (paramInterval)
            {
                // AddYears clamps a leap day, so 2024/02/29 plus one year gives 2025/02/28.
                case DateInterval.year:
                    return paramDate.AddYears(paramNumber);
                // AddMonths clamps to the month's last day, so 2023/01/31 plus one month gives
                // 2023/02/28. Results outside the DateTime range throw
                // ArgumentOutOfRangeException.
                case DateInterval.Month:
                    return paramDate.AddMonths(paramNumber);
                default:
                    throw new ExCommonParameter("paramInterval");
            }
        }

        #endregion
    }
}
