/*
 * Converts printable ASCII, the space and katakana between half-width and full-width forms through
 * a shared instance. ASCII maps by the fixed 0xFEE0 offset. Katakana maps through two parallel
 * strings in which one index holds the half-width and full-width form, so both strings must keep
 * the same length and order. ToHalf splits voiced and semi-voiced kana into a base plus a mark,
 * and ToWide rejoins them.
 */
using System.Text;

namespace KentanFutanLibrary.Class.Singleton
{
    /// <summary>
    /// 共通文字列変換管理クラス（半角／全角変換）
    /// </summary>
    public sealed class STClsCommonString
    {
        #region 定数

        /// <summary>半角カナ（U+FF61～U+FF9F）</summary>
        private const string PCST_KANA_HALF = "｡｢｣､･ｦｧｨｩｪｫｬｭｮｯｰｱｲｳｴｵｶｷｸｹｺｻｼｽｾｿﾀﾁﾂﾃﾄﾅﾆﾇﾈﾉﾊﾋﾌﾍﾎﾏﾐﾑﾒﾓﾔﾕﾖﾗﾘﾙﾚﾛﾜﾝﾞﾟ";
        /// <summary>全角カナ（半角カナと同順）</summary>
        private const string PCST_KANA_WIDE = "。「」、・ヲァィゥェォャュョッーアイウエオカキクケコサシスセソタチツテトナニヌネノハヒフヘホマミムメモヤユヨラリルレロワン゛゜";
        /// <summary>濁点付き全角カナ（元の文字＋1）</summary>
        private const string PCST_KANA_DAKUTEN = "ガギグゲゴザジズゼゾダヂヅデドバビブベボ";
        /// <summary>半濁点付き全角カナ（元の文字＋2）</summary>
        private const string PCST_KANA_HANDAKUTEN = "パピプペポ";

        #endregion
        #region インスタンス（静的フィールド）

        /// <summary>インスタンス</summary>
        internal static STClsCommonString _clsInstance;

        #endregion
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private STClsCommonString() { }

        #endregion
        #region 主処理

        /// <summary>
        /// インスタンスを取得する
        /// </summary>
        /// <returns>インスタンス</returns>
        public static STClsCommonString GetInstance()
        {
            if (_clsInstance == null)
            {
                _clsInstance = new STClsCommonString();
            }
            return _clsInstance;
        }

        /// <summary>
        /// 全角→半角変換（英数記号、空白、カタカナ）
        /// </summary>
        /// <param name="paramValue">変換対象</param>
        /// <returns>変換後の文字列（null は null）</returns>
        public string ToHalf(string paramValue)
        {
            if (paramValue == null)
            {
                return null;
            }

            StringBuilder sb = new StringBuilder(paramValue.Length);
            foreach (char c in paramValue)
            {
                // Voiced kana sit one code point after their base and semi-voiced ones two after.
                // ガ minus 1 gives カ, whose index picks ｶ, followed by ﾞ, and パ likewise becomes
                // ﾊﾟ. ヴ is handled apart as ｳﾞ. Characters in no table, such as hiragana and
                // kanji, pass through unchanged.
                int intKana;
                // U+FF01 to U+FF5E map to 0x21 to 0x7E, so 'Ａ' (U+FF21) becomes 'A' (U+0041).
                if (c >= '\uFF01' && c <= '\uFF5E')
                { sb.Append((char)(c - 0xFEE0)); }
                else if (c == '\u3000')
                { sb.Append(' '); }
                else if (c == 'ヴ')
                { sb.Append("ｳﾞ"); }
                else if (PCST_KANA_DAKUTEN.IndexOf(c) >= 0)
                { sb.Append(PCST_KANA_HALF[PCST_KANA_WIDE.IndexOf((char)(c - 1))]).Append('ﾞ'); }
                else if (PCST_KANA_HANDAKUTEN.IndexOf(c) >= 0)
                { sb.Append(PCST_KANA_HALF[PCST_KANA_WIDE.IndexOf((char)(c - 2))]).Append('ﾟ'); }
                else if ((intKana = PCST_KANA_WIDE.IndexOf(c)) >= 0)
                { sb.Append(PCST_KANA_HALF[intKana]); }
                else
                { sb.Append(c); }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 半角→全角変換（英数記号、空白、カタカナ。濁点・半濁点は前の文字と結合）
        /// </summary>
        /// <param name="paramValue">変換対象</param>
        /// <returns>変換後の文字列（null は null）</returns>
        public string ToWide(string paramValue)
        {
            if (paramValue == null)
            {
                return null;
            }

            StringBuilder sb = new StringBuilder(paramValue.Length);
            for (int i = 0; i < paramValue.Length; i++)
            {
                char c = paramValue[i];
                int intKana;
                // The reverse offset maps '!' through '~' onto U+FF01 to U+FF5E.
                if (c >= '!' && c <= '~')
                { sb.Append((char)(c + 0xFEE0)); }
                else if (c == ' ')
                { sb.Append('\u3000'); }
                else if ((intKana = PCST_KANA_HALF.IndexOf(c)) >= 0)
                {
                    char w = PCST_KANA_WIDE[intKana];
                    // The next character is peeked, with '\0' past the end, so a following ﾞ or ﾟ
                    // can merge into the base.
                    char next = (i + 1 < paramValue.Length) ? paramValue[i + 1] : '\0';
                    // A merge consumes the mark by advancing i, so "ｶﾞ" gives ガ, "ﾊﾟ" gives パ and
                    // "ｳﾞ" gives ヴ. If the base takes no mark, as in "ｱﾞ", the mark stays and
                    // becomes ゛ on its own in the next round.
                    if (next == 'ﾞ' && w == 'ウ')
                    { w = 'ヴ'; i++; }
                    else if (next == 'ﾞ' && PCST_KANA_DAKUTEN.IndexOf((char)(w + 1)) >= 0)
                    { w = (char)(w + 1); i++; }
                    else if (next == 'ﾟ' && PCST_KANA_HANDAKUTEN.IndexOf((char)(w + 2)) >= 0)
                    { w = (char)(w + 2); i++; }
                    sb.Append(w);
                }
                else
                { sb.Append(c); }
            }
            return sb.ToString();
        }

        #endregion
    }
}
