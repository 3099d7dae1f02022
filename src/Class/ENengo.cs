namespace KentanFutan.Class
{
    /// <summary>
    /// 年号コード定義クラス
    /// </summary>
    enum ENengo
    {
        /// <summary>令和</summary>
        Reiwa = 5,
    }
}
