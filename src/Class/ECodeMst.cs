namespace KentanFutan.Class
{
    /// <summary>
    /// コードマスタのコードグループ番号定義クラス
    /// </summary>
    enum ECodeMst
    {
        /// <summary>請求年月(年号)コード</summary>
        请求年 = 6,
    }
}
