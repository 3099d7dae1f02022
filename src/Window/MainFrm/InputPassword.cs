/*
 * Asks for the login password in a modal dialog and, when it matches the stored one, records the
 * login in the session and closes with OK. The constructor builds the controls and turns the base
 * back button into the Cancel path. Shown puts the caret in the password box. The OK button, which
 * is also the AcceptButton so Enter fires it, checks for input, encodes it and compares it with
 * the current password row. Exceptions from the constructor and from the OK handler are rethrown
 * with place, line, type and message joined into one text.
 */
using System;
using System.Data;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using KentanFutan.Class.Singleton.Table;
using KentanFutan.Class.Static;
using KentanFutan.Window.Abstract;
using KentanFutanLibrary.Class.Singleton;
using KentanFutanLibrary.Class.Static;

namespace KentanFutan.Window.MainFrm
{
    /// <summary>
    /// ログインパスワード認証画面
    /// 【G01-01-01】
    /// </summary>
    internal sealed partial class InputPassword : AFrmSmall
    {
        /// <summary>
        /// 共通ログ
        /// </summary>
        private readonly STClsCommonLog _clsLog = STClsCommonLog.GetInstance();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal InputPassword()
            : base("ログインパスワード認証", false)
        {
            try
            {
                // Logged before InitializeComponent, so the start is recorded even when building
                // the controls throws.
                _clsLog.Output("***** [ログインパスワード認証画面]：処理開始 *****", false);

                // The base constructor has already run, so btnBack is one of the base's controls.
                // If it is missing, the string indexer returns null and the rename throws into the
                // catch below.
                InitializeComponent();

                // 基底の戻るボタンをキャンセルとする（ShowDialogの戻り値：Cancel）
                Controls["btnBack"].Text = "キャンセル(&C)";

                // Set after InitializeComponent, which assigns the name "InputPassword", so the
                // screen code ends up as the final name.
                Name = "G01-01-01";
            }
            catch (Exception ex)
            {
                string errorMsg;
                errorMsg = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                // Keeps only a trailing "行 <digits>" from the trimmed stack trace; when the trace
                // ends any other way the match is empty and this line stays blank.
                errorMsg += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                errorMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                errorMsg += "--------------------------------------------------" + Environment.NewLine;
                errorMsg += ex.Message;

                // The built text becomes the new message and the original exception stays
                // reachable as InnerException.
                throw new Exception(errorMsg, ex);
            }
        }

        #region イベント
        /// <summary>
        /// 画面表示時の処理（パスワード欄にフォーカス）
        /// </summary>
        /// <param name="sender">イベント発生コントロールオブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void InputPassword_Shown(object sender, EventArgs e)
        {
            // Done in Shown rather than the constructor, because focus can only move once the form
            // is visible.
            txtPassword.Focus();
        }

        /// <summary>
        /// ＯＫボタン押下時処理
        /// </summary>
        /// <param name="sender">イベント発生コントロールオブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // 必須チェック
                if (SClsUtil.IsNullValue(txtPassword.Text))
                {
                    SClsCommonUtil.MsgBoxOkOnly("パスワードが入力されていません。", "必須エラー", MessageBoxIcon.Warning, this);
                    txtPassword.Focus();
                    // Returning without setting DialogResult keeps the dialog open for another
                    // try.
                    return;
                }

                // 入力パスワードを格納時と同じ方法で暗号化し、現在パスワードと比較する
                string encPassword = txtPassword.Text;
                if (SClsCommonUtil.IsPasswordValidChar(txtPassword.Text))
                {
                    // Only text that passes the character check is encoded; any other text is
                    // compared exactly as typed.
                    encPassword = SClsCommonUtil.PasswordEncode2(txtPassword.Text);
                }

                DataRow drPassInfo = STClsTblPassInfo.GetDataRow();
                // Equals is an ordinal, case-sensitive comparison against the text form of the
                // stored column.
                if (!encPassword.Equals(drPassInfo[STClsTblPassInfoEntity.COL_NOW_PASSWORD].ToString()))
                {
                    _clsLog.Output("[ログインパスワード認証画面]：パスワード不一致", false);
                    SClsCommonUtil.MsgBoxOkOnly("パスワードが正しくありません。", "認証エラー", MessageBoxIcon.Warning, this);
                    // Cleared so the next attempt starts from an empty box.
                    txtPassword.Text = "";
                    txtPassword.Focus();
                    return;
                }

                // ログインパスワード認証済み
                SessionProperty.SetLoginPasswordFlag(true);

                _clsLog.Output("***** [ログインパスワード認証画面]：認証完了 *****", false);

                // 画面を閉じる（ShowDialogの戻り値：OK）
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                string errorMsg;
                errorMsg = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                errorMsg += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                errorMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                errorMsg += "--------------------------------------------------" + Environment.NewLine;
                errorMsg += ex.Message;

                throw new Exception(errorMsg, ex);
            }
        }
        #endregion
    }
}
