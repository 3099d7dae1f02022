using System.Reflection;
using System.Text;

namespace KentanFutanLibrary.Class.Static
{
    /// <summary>
    /// 共通定数
    /// </summary>
    public static class SClsCommonInfo
    {
        /// <summary>フィールド取得用バインディングフラグ（静的／インスタンス、公開／非公開）</summary>
        public const BindingFlags GCST_BINDING_FLAGS_FIELD = BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>プロパティ取得用バインディングフラグ（インスタンス、公開／非公開）</summary>
        public const BindingFlags GCST_BINDING_FLAGS_PROPERTY = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>メソッド取得用バインディングフラグ（インスタンス、公開／非公開）</summary>
        public const BindingFlags GCST_BINDING_FLAGS_METHOD = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>ダブルクォーテーション</summary>
        public const string GCST_CHAR_DOUBLEQUOTATION = "\"";
        /// <summary>タブ</summary>
        public const string GCST_CHAR_TAB = "\t";
        /// <summary>文字コード（Shift_JIS）</summary>
        public static readonly Encoding GCST_ENCODE_SHIFT_JIS = Encoding.GetEncoding("shift_jis");
        /// <summary>文字コード（UTF-8、BOM無し）</summary>
        public static readonly Encoding GCST_ENCODE_UTF8_NON = new UTF8Encoding(false);
    }
}
