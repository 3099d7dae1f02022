/*
 * Lets the user replace the login password kept in the password table. Pressing the change button
 * runs its checks in a fixed order and stops at the first failure, after showing a message and
 * moving focus: all three boxes are filled, the current password matches the stored one after
 * encoding, the new password uses only allowed characters, the confirmation is equal, and the new
 * password differs from the stored initial one. On success it writes the encoded new password,
 * sets the session's login-password flag and returns DialogResult.OK. EncodePassword is the single
 * place that turns typed text into the stored form, so both comparisons and the update agree.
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

namespace KentanFutan.Window.ChangePassword
{
    /// <summary>
    /// ログインパスワード変更画面
    /// 【G01-01-02】
    /// </summary>
    internal sealed partial class ChangePassword : AFrmSmall
    {
        /// <summary>
        /// 共通ログ
        /// </summary>
        private readonly STClsCommonLog _clsLog = STClsCommonLog.GetInstance();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal ChangePassword()
            : base("ログインパスワード変更", false)
        {
            // Any failure here is rethrown as a new Exception. Its message holds the method
            // location, the 行 suffix of the stack trace, the exception type and the original
            // message, and the original is kept as InnerException.
            try
            {
                _clsLog.Output("***** [ログインパスワード変更画面]：処理開始 *****", false);

                InitializeComponent();

                // This is set after InitializeComponent, which assigns the name ChangePassword. In
                // the reverse order the designer value would win.
                Name = "G01-01-02";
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

        #region イベント
        /// <summary>
        /// 画面表示時の処理（現在のパスワード欄にフォーカス）
        /// </summary>
        /// <param name="sender">イベント発生コントロールオブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void ChangePassword_Shown(object sender, EventArgs e)
        {
            txtNowPassword.Focus();
        }

        /// <summary>
        /// 変更ボタン押下時処理
        /// </summary>
        /// <param name="sender">イベント発生コントロールオブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void BtnChange_Click(object sender, EventArgs e)
        {
            try
            {
                // 必須チェック
                if (IsEmpty(txtNowPassword) || IsEmpty(txtNewPassword) || IsEmpty(txtConfirmPassword))
                {
                    return;
                }

                // The stored row is read once per click. It holds both the current and the initial
                // password in encoded form, and the two comparisons below use it.
                DataRow drPassInfo = STClsTblPassInfo.GetDataRow();

                // 現在のパスワードの確認
                if (!EncodePassword(txtNowPassword.Text).Equals(drPassInfo[STClsTblPassInfoEntity.COL_NOW_PASSWORD].ToString()))
                {
                    // This is reached when the encoded input differs from the stored current
                    // password. The boxes keep their text, so the user only has to retype the
                    // current one.
                    _clsLog.Output("[ログインパスワード変更画面]：現在のパスワード不一致", false);
                    SClsCommonUtil.MsgBoxOkOnly("現在のパスワードが正しくありません。", "認証エラー", MessageBoxIcon.Warning, this);
                    txtNowPassword.Focus();
                    return;
                }

                // 使用可能文字のチェック（半角英数字のみ）
                if (!SClsCommonUtil.IsPasswordValidChar(txtNewPassword.Text))
                {
                    SClsCommonUtil.MsgBoxOkOnly("新しいパスワードは半角英数字で入力してください。", "入力エラー", MessageBoxIcon.Warning, this);
                    txtNewPassword.Focus();
                    return;
                }

                // 確認入力のチェック
                if (!txtNewPassword.Text.Equals(txtConfirmPassword.Text))
                {
                    SClsCommonUtil.MsgBoxOkOnly("新しいパスワードと新しいパスワード（確認）が一致しません。", "入力エラー", MessageBoxIcon.Warning, this);
                    txtConfirmPassword.Focus();
                    return;
                }

                // 初期パスワードのままでは、次回起動時に再度変更を求められるため設定させない
                string encPassword = EncodePassword(txtNewPassword.Text);
                // Both sides are encoded, so the check holds whatever form PasswordEncode2
                // produces. Because the character check above passed, EncodePassword always
                // encodes here rather than returning the raw text.
                if (encPassword.Equals(drPassInfo[STClsTblPassInfoEntity.COL_INI_PASSWORD].ToString()))
                {
                    SClsCommonUtil.MsgBoxOkOnly("初期パスワードと同じパスワードは設定できません。", "入力エラー", MessageBoxIcon.Warning, this);
                    txtNewPassword.Focus();
                    return;
                }

                // 現在パスワード更新
                STClsTblPassInfo.GetInstance().UpdateNowPassword(encPassword);

                // 初回起動時（パスワード初期化後）の強制変更では、この変更をもってログイン認証済みとする
                SessionProperty.SetLoginPasswordFlag(true);

                _clsLog.Output("***** [ログインパスワード変更画面]：パスワード変更完了 *****", false);

                // After this message, DialogResult is set to OK, which ends a ShowDialog call with
                // OK. The early returns leave it unset, so the form stays open for correction.
                SClsCommonUtil.MsgBoxNormal("ログインパスワードの変更が完了しました。", this);

                // 画面を閉じる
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

        #region メソッド
        /// <summary>
        /// 未入力判定（未入力の場合はメッセージを表示する）
        /// </summary>
        /// <param name="textBox">対象テキストボックス</param>
        /// <returns>True：未入力　False：入力あり</returns>
        private bool IsEmpty(TextBox textBox)
        {
            // Blank is decided by SClsUtil.IsNullValue, and the message names the box through its
            // Tag, e.g. 新しいパスワード for txtNewPassword. Because the caller chains these calls with
            // ||, only the first empty box is reported and focused.
            if (SClsUtil.IsNullValue(textBox.Text))
            {
                SClsCommonUtil.MsgBoxOkOnly(textBox.Tag + "が入力されていません。", "必須エラー", MessageBoxIcon.Warning, this);
                textBox.Focus();
                return true;
            }
            return false;
        }

        /// <summary>
        /// パスワードを格納時と同じ方法で暗号化する
        /// </summary>
        /// <param name="password">パスワード</param>
        /// <returns>暗号化したパスワード（使用可能文字以外を含む場合はそのまま）</returns>
        private static string EncodePassword(string password)
        {
            // Text with characters outside the allowed set is returned unchanged. A current
            // password typed with such characters is therefore compared raw against the stored
            // value.
            if (SClsCommonUtil.IsPasswordValidChar(password))
            {
                return SClsCommonUtil.PasswordEncode2(password);
            }
            return password;
        }
        #endregion
    }
}
