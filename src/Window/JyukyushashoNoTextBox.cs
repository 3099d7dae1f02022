/*
 * A WinForms text box for a number of up to 11 digits, with digit-only input and hyphenated
 * display. OnKeyPress blocks non-digit keystrokes except backspace and the copy, cut and paste
 * control characters, and WndProc drops a paste whose clipboard text is not all ASCII digits. On
 * entry the full-width hyphens are stripped so the user edits bare digits. The Enter key widens
 * the text through the shared string helper. On leaving, the text is narrowed, split with hyphens
 * and widened again. The IME is disabled once in the constructor, and the hidden ImeMode property
 * ignores later assignments made through it.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using KentanFutanLibrary.Class.Singleton;

namespace KentanFutan.Window
{
    /// <summary>
    /// 受給者証テキストボックス
    /// </summary>
    sealed class JyukyushashoNoTextBox : TextBox
    {
        #region 宣言
        /// <summary>ペースト時で検知に必要な値</summary>
        private const int WND_MESSAGE_PASTE = 0x302;
        /// <summary>Keyイベント処理内で許可する文字</summary>
        private char[] _allowKeyChars;
        /// <summary>KeyPress処理で入力している文字</summary>
        private char _pressKey;
        /// <summary>
        /// ログクラス
        /// </summary>
        private readonly STClsCommonLog _clsLog = STClsCommonLog.GetInstance();

        #endregion

        #region 初期処理
        /// <summary>
        /// 受給者証番号欄の初期処理
        /// </summary>
        internal JyukyushashoNoTextBox()
        {
            //デザイナ処理
            this.InitializeComponent();

            //IMEモード
            base.ImeMode = ImeMode.Disable;

            //入力可能文字
            this.SetAllowKeyChars(new char[] { '\b', '\x03', '\x16', '\x18' });
        } 
        #endregion

        #region 親クラスオーバーライドイベント
        /// <summary>
        /// WndProcをオーバーライドしてペースト用の処理を追加
        /// </summary>
        /// <param name="message">Window メッセージ</param>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        protected override void WndProc(ref Message message)
        {
            // ペーストの場合
            if (message.Msg == WND_MESSAGE_PASTE)
            {
                // クリップボードのデータを取得
                var clipboardData = Clipboard.GetDataObject();

                // If the clipboard holds no text, the check is skipped and the paste goes to the
                // base handler unchanged.
                if ((clipboardData != null) && clipboardData.GetDataPresent(DataFormats.Text))
                {
                    // テキストデータの場合
                    var pasteText = clipboardData.GetData(DataFormats.Text).ToString();

                    // Empty text, full-width digits or any mixed text fail the pattern. For
                    // example, "12a3" is rejected as a whole, not filtered down to "123".
                    if (!Regex.IsMatch(pasteText, "^[0-9]+$"))
                    {
                        // Returning without calling base.WndProc swallows the paste message, so
                        // nothing at all is inserted.
                        return;
                    }
                }
            }

            // ベースとなる処理
            base.WndProc(ref message);
        }

        /// <summary>
        /// KeyPress
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // The base call raises KeyPress to subscribers before this filter decides whether to
            // cancel the key.
            base.OnKeyPress(e);
            
            // Only '0'-'9' and the characters in _allowKeyChars pass. The constructor sets that to
            // backspace and the copy, cut and paste control characters.
            if(e.KeyChar < '0' || e.KeyChar > '9')
            {
                //数字でなくて
                if(Array.IndexOf(_allowKeyChars, e.KeyChar) < 0)
                {
                    //入力不可文字の場合はキーをキャンセルして終了
                    e.Handled = true;
                    return;
                }
            }
            //入力文字を取っておく
            _pressKey = e.KeyChar;
        }
        #endregion

        #region デザイン
        /// <summary>
        /// デザイン
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.MaxLength = 11;

            this.Enter += new System.EventHandler(this.JyukyushashoNoTextBox_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtJyukyushashoNo_KeyDown);
            this.Leave += new System.EventHandler(this.JyukyushashoNoTextBox_Leave);

            this.ResumeLayout(false);
        }

        /// <summary>
        /// プロパティオーバーライド。IMEモードが変わらないようにする。
        /// </summary>
        [System.ComponentModel.Browsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private new ImeMode ImeMode
        {
            // Reads through to the base value, which the constructor set to Disable.
            get
            {
                return base.ImeMode;
            }
            // The setter discards the value, so assignments through this class's ImeMode leave
            // Disable in place.
            set
            {
                //意図的に動かないようにしてる。
            }
        }
        #endregion

        #region イベント
        /// <summary>
        /// テキストボックス進入時のイベント
        /// </summary>
        /// <param name="sender">イベント送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        internal void JyukyushashoNoTextBox_Enter(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.Text))
            {
                // This removes the separators added on Leave, so the caret moves over digits only
                // while editing.
                this.Text = this.Text.Replace("－", "");
            }
        }

        /// <summary>
        /// エンターキーが押された時に全角に変換させる
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントデータ</param>
        internal void TxtJyukyushashoNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (!string.IsNullOrEmpty(this.Text))
                {
                    //常にインスタンスを生成
                    STClsCommonString _objStr = STClsCommonString.GetInstance();
                    // The converted text replaces Text only when Enter is pressed on a non-empty
                    // box.
                    this.Text = _objStr.ToWide(this.Text);
                }
            }
        }

        /// <summary>
        /// フォーカス抜け時のイベント
        /// </summary>
        /// <param name="sender">イベント送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        internal void JyukyushashoNoTextBox_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(this.Text))
                {
                    STClsCommonString _objStr = STClsCommonString.GetInstance();
                    //半角変換後に"-"を除く
                    string strText = _objStr.ToHalf(this.Text.Replace("－", ""));

                    // Rebuilds the string one character at a time, placing a separator after
                    // indexes 1, 3 and 9. For example, "12345678901" becomes "12－34－567890－1".
                    StringBuilder strVal = new StringBuilder();
                    for (int i = 0; i < strText.Length; i++)
                    {
                        strVal.Append(strText.Substring(i, 1));
                        //２桁目、４桁目、１０桁目の後にはハイフンを挿入
                        switch (i)
                        {
                            case 1:
                            case 3:
                            case 9:
                                // The separator is added only if more characters follow, so no
                                // trailing hyphen appears. For example, "12" stays "12" because
                                // index 1 is the last index. The length compared is that of the
                                // current Text with hyphens removed.
                                if (i < this.Text.Replace("－", "").Length - 1)
                                {
                                    strVal.Append("－");
                                }
                                break;
                            default:
                                // Acts the same as break: it moves on to the next character with
                                // no separator.
                                continue;
                        }
                    }

                    // The hyphenated half-width string is widened before it is written back, so
                    // the display ends in full-width form.
                    this.Text = _objStr.ToWide(strVal.ToString());
                }
            }
            catch (Exception ex)
            {
                // Wraps the failure in a new exception whose message holds the class and method
                // name, the line suffix matched at the end of the stack trace, the exception type
                // and the original message. The caught exception is kept as the inner exception.
                string strMessage = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                //エラー発生行を探る
                strMessage += System.Text.RegularExpressions.Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                strMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                strMessage += "--------------------------------------------------" + Environment.NewLine;
                strMessage += ex.Message;
                throw new Exception(strMessage, ex);
            }
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// KeyPressで入力可能な文字を設定
        /// </summary>
        /// <param name="keyChars">入力可能な文字の配列</param>
        private void SetAllowKeyChars(char[] keyChars)
        {
            // Stores the given array itself. OnKeyPress searches this array with Array.IndexOf on
            // each non-digit key.
            _allowKeyChars = keyChars;
        }
        /// <summary>
        /// KeyPressで入力可能な文字を取得
        /// </summary>
        /// <returns>入力可能な文字の配列</returns>
        private char[] GetAllowKeyChars()
        {
            return _allowKeyChars;
        } 
        #endregion
    }
}
