namespace KentanFutanLibrary.EnumCommon
{
    /// <summary>
    /// 処理結果
    /// </summary>
    public enum FuncResult
    {
        /// <summary>成功</summary>
        Success = 0,
        /// <summary>正常（成功と同値）</summary>
        Normal = Success,
        /// <summary>失敗</summary>
        Failure = 1,
        /// <summary>異常（失敗と同値）</summary>
        Abnormal = Failure,
        /// <summary>チェックエラー</summary>
        CheckFailure = 2,
    }

    /// <summary>
    /// 日付計算の単位
    /// </summary>
    public enum DateInterval
    {
        /// <summary>年</summary>
        year,
        /// <summary>月</summary>
        Month,
    }

    /// <summary>
    /// カレンダー表示位置（基準コントロールに対する位置）
    /// </summary>
    public enum CalendarPosition
    {
        /// <summary>右側</summary>
        RIGHT,
    }
}
