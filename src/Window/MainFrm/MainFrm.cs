/*
 * Runs the main menu screen: when first shown and again each time it becomes visible, it fills the
 * read-only boxes from the system info tables and runs a password gate that keeps panel1 disabled
 * until the session's login flag is set. Most menu buttons record "G01-01" as the calling screen,
 * open another form without blocking, and hide this one. The handler for becoming visible is
 * registered only inside Shown, so every later re-show reruns the refresh and the gate. The
 * change-password and debug buttons instead open modal dialogs and leave this form visible, and
 * the arrow keys move focus like Tab.
 */
using System;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using KentanFutan.Class.Singleton.Table;
using KentanFutan.Class.Static;
using KentanFutan.Window.Abstract;
using KentanFutanLibrary.Class.Singleton;
using KentanFutanLibrary.Class.Static;
using KentanFutan.Window.ChangePassword;
using KentanFutan.Window.ChangeSeikyuYM;
using KentanFutan.Window.InputData;
using KentanFutan.Window.InquiryData;
using KentanFutan.Window.RenmeiOutput;
using KentanFutan.Window.ShuseiData;
using KentanFutan.Window.SystemUpdate;

namespace KentanFutan.Window.MainFrm
{
    /// <summary>
    /// メイン画面
    /// 【G01-01】
    /// </summary>
    internal sealed partial class MainFrm : AFrmLarge
    {
        /// <summary>
        /// 共通ログ
        /// </summary>
        private readonly STClsCommonLog _clsLog = STClsCommonLog.GetInstance();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal MainFrm()
            : base("メイン画面", true, true)
        {
            // Any failure in designer setup or title setup is rethrown as a new exception whose
            // message records where it happened.
            try
            {
                InitializeComponent();

                // This replaces the name "MainFrm" that InitializeComponent sets, so it has to
                // stay after that call.
                Name = "G01-01";

                //タイトル設定
                SetSystemTitle();
            }
            catch (Exception ex)
            {
                // The message is built in a fixed order: the declaring type and method from
                // reflection, the line marker from the stack trace, the exception type name, a
                // dashed separator, and then the original message.
                string errorMsg;
                errorMsg = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                // Matches only a trailing "行" followed by spaces and digits at the end of the
                // trimmed stack trace, for example "... 行 430" gives "行 430". If nothing matches,
                // Value is empty and just a newline is added.
                errorMsg += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                errorMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                errorMsg += "--------------------------------------------------" + Environment.NewLine;
                errorMsg += ex.Message;

                // The original exception is kept as InnerException, so its full stack trace is not
                // lost.
                throw new Exception(errorMsg, ex);
            }
        }
        #region 初期処理
        /// <summary>
        /// 初期化処理
        /// </summary>
        internal void Initialize()
        {
            // 入力元画面を種類を保存する。
            SessionProperty.SetBeforeGamenId("G01-01");

            // The local variable has the same name as its type, so later uses of
            // STClsCommonString.ToWide go through this name.
            STClsCommonString STClsCommonString = STClsCommonString.GetInstance();

            // Each date box is written only when its source is non-empty. On a re-show, an empty
            // source leaves the box's earlier text in place rather than clearing it.
            if (!string.IsNullOrEmpty(STClsTblSysInfo.GetSysSeikyuYmWareki()))
            {
                txtSeikyuYM.Text = STClsCommonString.ToWide(STClsTblSysInfo.GetSysSeikyuYmWareki());
            }
            if (!string.IsNullOrEmpty(STClsTblSysInfo.GetDataOutYmd()))
            {
                // The stored date is passed with -1 to STClsTblNenSeiMst.GetWarekiYMD, and the
                // result is converted to wide characters for display.
                txtDataOutputYMD.Text = STClsCommonString.ToWide(STClsTblNenSeiMst.GetWarekiYMD(STClsTblSysInfo.GetDataOutYmd(), -1));
            }
            if (!string.IsNullOrEmpty(STClsTblSysInfo.GetSysUpdateYmd()))
            {
                txtSystemUpdateYMD.Text = STClsCommonString.ToWide(STClsTblNenSeiMst.GetWarekiYMD(STClsTblSysInfo.GetSysUpdateYmd(), -1));
            }
            if (!string.IsNullOrEmpty(STClsTblSysInfo.GetDataBackupYmd()))
            {
                txtDataBackUpYMD.Text = STClsCommonString.ToWide(STClsTblNenSeiMst.GetWarekiYMD(STClsTblSysInfo.GetDataBackupYmd(), -1));
            }
            // Unlike the boxes above, the medical institution code is assigned even when it is
            // empty.
            txtIryoKikanCd.Text = STClsTblSysInfo.GetIryokikanCdWide();
        }
        #endregion
        #region イベント
        /// <summary>
        /// Formが表示されると行われる処理
        /// </summary>
        /// <param name="sender">イベント発生コントロールオブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        internal void MainFrm_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires when the form is hidden, so this check limits the refresh
            // and the password gate to the moment it becomes visible.
            if (Visible)
            {
                // 初期処理
                Initialize();
                // パスワード変更
                CheckPassword();
            }
        }
        /// <summary>
        /// MainFrmが表示後に行われる処理
        /// </summary>
        /// <param name="sender">イベント発生コントロールオブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void MainFrm_Shown(object sender, EventArgs e)
        {
            //再表示時に初期処理を行うため、VisibleChangedイベントを登録する
            VisibleChanged += MainFrm_VisibleChanged;

            // 初期処理
            Initialize();
            // パスワード変更
            CheckPassword();

            //保険医療機関情報設定
            if (!this.IsRegistIryoKikan())
            {
                // The handler ignores sender and e, so throwaway objects are passed. It hides this
                // form and opens the settings form.
                this.BtnHokenIryoInfoSet_Click(new Object(), new EventArgs());
            }

        }
        /// <summary>
        /// ウィンドウ[×]ボタンにイベントが発生される処理
        /// </summary>
        protected override void CloseCancel()
        {
            // ログインパスワード認証フラグがFalseの場合
            if (!SessionProperty.GetLoginPasswordFlag())
            {
                // パスワードの入力を行う。
                CheckPassword();
            }
        }
        #endregion
        #region 共通ボタン押下時イベント

        /// <summary>
        /// 保険医療機関情報が登録されているか判定する。
        /// </summary>
        /// <returns>True：保険医療機関情報が登録されている。　False：保険医療機関情報が登録されていない。</returns>
        private bool IsRegistIryoKikan()
        {
            //保険医療機関情報が登録されているか判定
            if (string.IsNullOrEmpty(STClsTblSysInfo.GetIryokikanCd()) || string.IsNullOrEmpty(STClsTblSysInfo.GetIryokikanName()))
            {
                // The warning appears on every failed check, including when the data-input button
                // triggers the check.
                SClsCommonUtil.MsgBoxWarning("保険医療機関等コード、保険医療機関等名称が未登録です。\r\nデータ入力の前に、登録を先に行ってください。\r\nＯＫボタンを押下すると、\r\n保険医療機関等情報設定画面に遷移します。");
                // The caller decides what to do next. Both callers shown here respond by opening
                // the institution settings form.
                return false;
            }
            return true;
        }
        /// <summary>
        /// パスワードチェック
        /// </summary>
        private void CheckPassword()
        {
            // ログインパスワード認証フラグがFalseの場合のみ、パスワード認証
            try
            {
                // Once the session login flag is true, the whole gate is skipped, so later
                // re-shows do not ask for the password again.
                if (!SessionProperty.GetLoginPasswordFlag())
                {
                    //編集不可
                    panel1.Enabled = false;
                    
                    //パスワード認証されるまで繰り返すためのフラグ
                    bool dialogFg = false;
                    
                    // The loop ends either when the user declines or cancels, which requests
                    // Close, or when the session flag is true after a dialog. Until then, panel1
                    // stays disabled and the prompt is shown again.
                    do
                    {
                        // The password table is read again on every pass, so after the
                        // change-password dialog the comparison below sees the updated values.
                        using (var dtbl = STClsTblPassInfo.GetDataTable())
                        {
                            // レコードあり
                            if (dtbl != null && 0 < dtbl.Rows.Count)
                            {
                                // 「現在パス」=「初期パス」
                                if (dtbl.Rows[0][STClsTblPassInfoEntity.COL_INI_PASSWORD].Equals(dtbl.Rows[0][STClsTblPassInfoEntity.COL_NOW_PASSWORD]))
                                {
                                    // ログインパスワード変更を促すメッセージ。
                                    if (!SClsCommonUtil.MsgBoxYesNo("システム初回起動時、または、パスワードが初期化されたため\r\nログインパスワードの変更を行う必要があります。\r\nはいボタン押下で、ログインパスワード変更画面が開きます。"))
                                    {
                                        // Declining ends the loop and asks the form to close
                                        // instead of repeating the prompt.
                                        dialogFg = true;
                                        Close();
                                    }
                                    else
                                    {
                                        // ログインパスワード変更画面の起動
                                        panel1.Enabled = true;
                                        // PerformClick raises Click only when the button can be
                                        // selected. That is why panel1 is enabled just for this
                                        // call and then disabled again until the flag is confirmed
                                        // below.
                                        btnChangePassword.PerformClick();
                                        panel1.Enabled = false;
                                    }
                                }
                                else
                                {
                                    // パスワード認証
                                    using (InputPassword InputPassword = new InputPassword())
                                    {
                                        // Centers the password prompt on the screen, because this
                                        // dialog does not open relative to the main form.
                                        InputPassword.StartPosition = FormStartPosition.CenterScreen;
                                        // パスワード認証
                                        if (InputPassword.ShowDialog().Equals(DialogResult.Cancel))
                                        {
                                            dialogFg = true;
                                            // Cancelling the prompt ends the loop and requests
                                            // Close.
                                            Close();
                                        }
                                    }
                                }
                            }
                        }

                        // Whichever dialog ran, only this session flag decides success. When it is
                        // true, the loop ends and the menu panel is usable again.
                        if (SessionProperty.GetLoginPasswordFlag())
                        {
                            dialogFg = true;
                            panel1.Enabled = true;
                        }
                    } while (!dialogFg);
                }
            }
            catch (Exception ex)
            {
                // Builds the same located error message as the constructor, this time naming
                // CheckPassword.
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

        #region ボタン
        /// <summary>
        /// 請求年月切替ボタン押下時処理
        /// </summary>
        /// <param name="sender">イベント発生コントロールオブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void BtnChangeSeikyuYM_Click(object sender, EventArgs e)
        {
            //入力元画面を種類を保存する。
            SessionProperty.SetBeforeGamenId("G01-01");
            // The screen is opened with Show, so this call returns at once and the main form is
            // kept alive but hidden.
            ChangeSeikyuYM.ChangeSeikyuYM ChangeSeikyuYM = new ChangeSeikyuYM.ChangeSeikyuYM();
            ChangeSeikyuYM.Show();
            Visible = false;
        }

        /// <summary>
        /// データ入力ボタン押下時処理
        /// </summary>
        /// <param name="sender">イベント発生コントロールオブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void BtnInputData_Click(object sender, EventArgs e)
        {
            //入力元画面を種類を保存する。
            SessionProperty.SetBeforeGamenId("G01-01");

            //保険医療機関情報が登録されているか判定
            if (this.IsRegistIryoKikan())
            {
                // The data-input screen is constructed with a null argument.
                InputData.InputData inputData = new InputData.InputData(null);
                inputData.Show();

                // The menu is hidden only when institution info is registered. Otherwise the
                // branch below opens the settings form instead.
                Visible = false;
            }
            else
            {
                // The warning has already been shown by IsRegistIryoKikan, so this goes straight
                // to the settings form.
                this.BtnHokenIryoInfoSet_Click(new Object(), new EventArgs());
            }
        }

        /// <summary>
        /// データ照会ボタン押下時処理
        /// </summary>
        /// <param name="sender">イベント発生コントロールオブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void BtnInquiryData_Click(object sender, EventArgs e)
        {
            //入力元画面を種類を保存する。
            SessionProperty.SetBeforeGamenId("G01-01");
            // Opens the data inquiry screen without blocking and hides the menu, as the other
            // navigation buttons do.
            InquiryData.InquiryData InquiryData = new InquiryData.InquiryData();
            InquiryData.Show();
            Visible = false;
        }

        /// <summary>
        /// 連名簿データ出力ボタン押下時処理
        /// </summary>
        /// <param name="sender">イベント発生コントロールオブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void BtnRenmeiOutput_Click(object sender, EventArgs e)
        {
            //入力元画面を種類を保存する。
            SessionProperty.SetBeforeGamenId("G01-01");
            // Opens the joint-list output screen without blocking and hides the menu.
            RenmeiOutput.RenmeiOutput RenmeiOutput = new RenmeiOutput.RenmeiOutput();
            RenmeiOutput.Show();
            Visible = false;
        }

        /// <summary>
        /// データ修正ボタン押下時処理
        /// </summary>
        /// <param name="sender">イベント発生コントロールオブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void BtnShuseiData_Click(object sender, EventArgs e)
        {
            //入力元画面を種類を保存する。
            SessionProperty.SetBeforeGamenId("G01-01");
            // Opens the data correction screen without blocking and hides the menu.
            ShuseiData.ShuseiData ShuseiData = new ShuseiData.ShuseiData();
            ShuseiData.Show();
            Visible = false;
        }

        /// <summary>
        /// プログラムの更新ボタン押下時処理
        /// </summary>
        /// <param name="sender">イベント発生コントロールオブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void BtnSystemUpdate_Click(object sender, EventArgs e)
        {
            //入力元画面を種類を保存する。
            SessionProperty.SetBeforeGamenId("G01-01");
            // Opens the program update screen without blocking and hides the menu.
            SystemUpdate.SystemUpdate SystemUpdate = new SystemUpdate.SystemUpdate();
            SystemUpdate.Show();
            Visible = false;
        }

        /// <summary>
        /// データバックアップボタン押下時処理
        /// </summary>
        /// <param name="sender">イベント発生コントロールオブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void BtnDataBackUp_Click(object sender, EventArgs e)
        {
            //入力元画面を種類を保存する。
            SessionProperty.SetBeforeGamenId("G01-01");
            // Opens the backup and restore screen without blocking and hides the menu.
            DataBackUp.DataBackUp DataBackUp = new DataBackUp.DataBackUp();
            DataBackUp.Show();
            Visible = false;
        }

        /// <summary>
        /// ログインパスワード変更ボタン押下時処理
        /// </summary>
        /// <param name="sender">イベント発生コントロールオブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void BtnChangePassword_Click(object sender, EventArgs e)
        {
            //入力元画面を種類を保存する。
            SessionProperty.SetBeforeGamenId("G01-01");
            // Unlike the other buttons, this dialog is modal and is disposed when it closes, and
            // the menu stays visible. CheckPassword depends on it blocking until the user
            // finishes.
            using (ChangePassword.ChangePassword ChangePassword = new ChangePassword.ChangePassword())
            {
                // Centers the dialog on the screen before it is shown.
                ChangePassword.StartPosition = FormStartPosition.CenterScreen;
                ChangePassword.ShowDialog();
            }
        }

        /// <summary>
        /// 保険医療機関等情報設定ボタン押下時処理
        /// </summary>
        /// <param name="sender">イベント発生コントロールオブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void BtnHokenIryoInfoSet_Click(object sender, EventArgs e)
        {
            //入力元画面を種類を保存する。
            SessionProperty.SetBeforeGamenId("G01-01");
            // Opened without blocking, with the menu hidden. This is also the target when
            // institution info is missing.
            HokenIryoInfoSet.HokenIryoInfoSet HokenIryoInfoSet = new HokenIryoInfoSet.HokenIryoInfoSet();
            HokenIryoInfoSet.Show();
            Visible = false;
        }

        /// <summary>
        /// データの消去押下時処理
        /// </summary>
        /// <param name="sender">イベント発生コントロールオブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void BtnEraseData_Click(object sender, EventArgs e)
        {
            //入力元画面を種類を保存する。
            SessionProperty.SetBeforeGamenId("G01-01");
            // The erase screen follows the same pattern: it opens without blocking and the menu is
            // hidden.
            EraseData.EraseData EraseData = new EraseData.EraseData();
            EraseData.Show();
            Visible = false;
        }
        #endregion

        #region オーバーライド
        /// <summary>
        /// キーデータに対するフォーカス移動を処理します。
        /// </summary>
        /// <param name="keyData">キー</param>
        /// <returns>制御キー/非制御キーをフォーカスが移動出来るかどうか</returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Arrow keys move focus the way Tab does, across nested controls and wrapping at the
            // ends, and returning true marks the key as handled.
            switch (keyData)
            {

                // →、↓
                case Keys.Right:
                case Keys.Down:
                    // Right and Down move focus forward in tab order, wrapping from the last
                    // control back to the first.
                    SelectNextControl(ActiveControl, true, true, true, true);
                    return true;
                // ←、↑
                case Keys.Left:
                case Keys.Up:
                    // Left and Up move focus backward in tab order.
                    SelectNextControl(ActiveControl, false, true, true, true);
                    return true;

                default:
                    // Any other key gets the base dialog-key handling.
                    return base.ProcessDialogKey(keyData);
            }
        }

        #endregion
        /// <summary>
        /// デバッグボタン押下時イベント
        /// </summary>
        /// <param name="sender">イベント発生コントロールオブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void BtnDebug_Click(object sender, EventArgs e)
        {
            // Reached through the 5x5 btnDebug in the panel's top-right corner. The debug form
            // opens modally, centered on the screen, and is disposed when it closes.
            using (Debug frm = new Debug { StartPosition = FormStartPosition.CenterScreen })
            {
                frm.ShowDialog();
            }
        }
    }
}
