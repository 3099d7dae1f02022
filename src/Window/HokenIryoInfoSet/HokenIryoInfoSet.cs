/*
 * Sets the institution's identifying code in one of two forms: a prefecture code, score-table code
 * and 7-digit institution code, or an agreement/contract code and 9-digit registration number,
 * plus a name. The constructor fills the fields from stored system info, choosing one of three
 * layouts. Leave handlers turn typed codes full-width. Register runs CheckInputError, converts the
 * codes back to half-width, joins them into one string and writes it to the system info table and
 * the master password table, then reloads system info and closes. Closing makes any form named
 * G01-01 visible again and records G02-07 as the previous screen ID.
 */
using System;
using System.Text;
using System.Windows.Forms;
using KentanFutan.Class.Singleton;
using KentanFutan.Class.Singleton.Table;
using KentanFutan.Class.Static;
using KentanFutan.Window.Abstract;
using KentanFutanLibrary.Class.Static;
using KentanFutanLibrary.Class.Singleton;

namespace KentanFutan.Window.HokenIryoInfoSet
{
    /// <summary>
    /// 保険医療機関等情報設定クラス
    /// </summary>
    internal sealed partial class HokenIryoInfoSet : AFrmLarge
    {
        /// <summary>
        /// ログ出力クラス
        /// </summary>
        private readonly STClsCommonLog _clsLog = STClsCommonLog.GetInstance();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal HokenIryoInfoSet() : base("保険医療機関等情報設定", false, false)
        {
            // Every setup step sits in one try, so a failure in any lookup or control setting is
            // rethrown with its location prepended and the form is never shown half-filled.
            try
            {
                _clsLog.Output("***** [保険医療機関等情報設定画面]：処理開始 *****");

                // Must run first: before it panel1 and the combos are null, so
                // AddControlEvent(panel1.Controls) and SetComboBox would fail.
                InitializeComponent();

                // Name
                Name = "G02-07";

                // 初期化と入力エラーチェックとShift+Tabの設定
                SClsValidate.SetForm(this);

                // Only the controls placed on panel1 are passed; the Register button sits on the
                // form itself and is left out.
                SClsUtil.AddControlEvent(panel1.Controls);

                _clsLog.Output("[保険医療機関等情報設定画面]：初期表示開始");

                // 点数表区分、協契コード
                STClsTblCodeMst.SetComboBox(ref cboTensuhyoCd, 1);
                // Kind 1 fills the score-table combo and kind 2 the agreement/contract combo;
                // GetNaiyo below uses the same two kinds to decide which stored layout is valid.
                STClsTblCodeMst.SetComboBox(ref cboKyoKeiCd, 2);

                // One instance serves all three branches for the full-width conversion of stored
                // values.
                STClsCommonString commonString = STClsCommonString.GetInstance();

                // The kind-1 test comes first, so a record that resolves under both kinds shows
                // the institution-code layout. In that layout only the last seven characters of
                // the stored code reach the code box, and only when it is nine or more long: a
                // stored "131234567" shows "1234567" (full-width).
                if (!SClsUtil.IsNullValue(STClsTblSysInfo.GetIryokikanCd()) && !SClsUtil.IsNullValue(STClsTblCodeMst.GetNaiyo(1, STClsTblSysInfo.GetTensuhyoCd())))
                {
                    /* 医療機関等情報(レセプトインターネットオンライン請求用）の初期値を表示する */
                    _clsLog.Output("[保険医療機関等情報設定画面]：医療機関等情報表示");

                    // 県コード
                    if (!SClsUtil.IsNullValue(STClsTblSysInfo.GetKenCd()))
                    {
                        // Stored values are shown full-width, like typed input after the Leave
                        // handlers; CheckInputError and BtnRegist_Click convert back with ToHalf
                        // before checking or saving.
                        txtKenCd.Text = commonString.ToWide(STClsTblSysInfo.GetKenCd());
                    }

                    // 点数分類番号
                    cboTensuhyoCd.SelectedValue = STClsTblSysInfo.GetTensuhyoCd();

                    // 医療機関等コード
                    if (!SClsUtil.IsNullValue(STClsTblSysInfo.GetIryokikanCd()) && 9 <= STClsTblSysInfo.GetIryokikanCd().Length)
                    {
                        // 末尾の７桁を取得して、医療機関等コードとする
                        txtIryokikanCd.Text = commonString.ToWide(STClsTblSysInfo.GetIryokikanCd().Substring(STClsTblSysInfo.GetIryokikanCd().Length - 7, 7));
                    }

                    // 協契コード
                    cboKyoKeiCd.SelectedIndex = -1;
                    // 登録記号番号
                    txtTorokuKigoCd.Text = "";
                    // 保険医療機関等名称
                    txtIryoKikanName.Text = STClsTblSysInfo.GetIryokikanName();

                }
                else if (!SClsUtil.IsNullValue(STClsTblSysInfo.GetIryokikanCd()) && !SClsUtil.IsNullValue(STClsTblCodeMst.GetNaiyo(2, STClsTblSysInfo.GetKyoKeiCd())))
                {
                    /* 医療機関等情報(柔整オンライン請求用）の初期値を表示する */
                    _clsLog.Output("[保険医療機関等情報設定画面]：柔整情報表示");

                    // 県コード
                    txtKenCd.Text = "";
                    // 点数分類番号
                    cboTensuhyoCd.SelectedIndex = -1;
                    // 医療機関等コード
                    txtIryokikanCd.Text = "";

                    // 協契コード
                    cboKyoKeiCd.SelectedValue = STClsTblSysInfo.GetKyoKeiCd();

                    // The first character of the stored code is taken as the agreement code and
                    // dropped, so a ten-character stored value shows its last nine, the length
                    // CheckInputError requires.
                    if (!SClsUtil.IsNullValue(STClsTblSysInfo.GetIryokikanCd()))
                    {
                        // 先頭の協契コードを除いた部分を登録記号番号とする
                        txtTorokuKigoCd.Text = commonString.ToWide(STClsTblSysInfo.GetIryokikanCd().Substring(1, STClsTblSysInfo.GetIryokikanCd().Length - 1));
                    }

                    // 保険医療機関等名称
                    txtIryoKikanName.Text = STClsTblSysInfo.GetIryokikanName();

                }
                else
                {
                    // Reached when nothing is stored or neither stored code resolves in the code
                    // master; the prefecture code is still shown and score-table value 1 is
                    // preselected.
                    _clsLog.Output("[保険医療機関等情報設定画面]：医療機関等コード未登録");

                    // 県コード
                    txtKenCd.Text = commonString.ToWide(STClsTblSysInfo.GetKenCd());
                    // 点数分類番号
                    cboTensuhyoCd.SelectedValue = 1;  // 医科

                    // 医療機関等コード
                    txtIryokikanCd.Text = "";
                    // 協契コード
                    cboKyoKeiCd.SelectedIndex = -1;
                    // 登録記号番号
                    txtTorokuKigoCd.Text = "";
                    // 保険医療機関等名称
                    txtIryoKikanName.Text = "";
                }

                _clsLog.Output("[保険医療機関等情報設定画面]：初期表示完了");
            }
            catch (Exception ex)
            {
                // 発生場所と例外情報を付けて再送出する
                string exceptionStr = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                // Picks the trailing "行 N" line text out of the trimmed stack trace; when it is
                // absent Match yields an empty Value and only a blank line is added.
                exceptionStr += System.Text.RegularExpressions.Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                exceptionStr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                exceptionStr += "--------------------------------------------------" + Environment.NewLine;
                exceptionStr += ex.Message;
                // The caught exception is kept as InnerException, so its own stack trace is not
                // lost.
                throw new Exception(exceptionStr, ex);
            }
        }


        #region Events

        /// <summary>
        /// FormClosing時に呼ばれるイベント
        /// </summary>
        /// <param name="sender">ClosingイベントのSender</param>
        /// <param name="e">Closingイベント引数</param>
        protected override void OnEventBeforeFormClosing(object sender, FormClosingEventArgs e)
        {
            // G01-01画面を再表示する
            foreach (Form openForm in Application.OpenForms)
            {
                // Matching is by Form.Name, which is why the constructor sets this form's Name to
                // its screen ID; every open form named "G01-01" is shown again.
                if (openForm.Name.Equals("G01-01"))
                {
                    openForm.Visible = true;
                }
            }
            // Runs after the loop, so the previous screen ID is recorded whether or not a G01-01
            // form was found.
            SessionProperty.SetBeforeGamenId("G02-07");
        }

        /// <summary>
        /// 医療機関等コード欄から離れた時のイベント
        /// </summary>
        /// <param name="sender">Leaveイベントのsender</param>
        /// <param name="e">Leaveイベント引数</param>
        private void TxtIryokikanCd_Leave(object sender, EventArgs e)
        {
            //入力されていれば、全角に変換しておく
            if (!SClsUtil.IsNullValue(txtIryokikanCd.Text))
             {
                STClsCommonString commonString = STClsCommonString.GetInstance();
                // Only non-empty input is converted; an empty box is left as it is, so the "empty"
                // tests in CheckInputError still apply.
                txtIryokikanCd.Text = commonString.ToWide(txtIryokikanCd.Text);
            }
        }

        /// <summary>
        /// 県コード欄から離れた時のイベント
        /// </summary>
        /// <param name="sender">Leaveイベントのsender</param>
        /// <param name="e">Leaveイベント引数</param>
        private void TxtKenCd_Leave(object sender, EventArgs e)
        {
            //入力されていれば、全角に変換しておく
            if (!SClsUtil.IsNullValue(txtKenCd.Text))
            {
                STClsCommonString commonString = STClsCommonString.GetInstance();
                // After this conversion the two-character prefecture code is still two characters,
                // which the exact-length check in CheckInputError relies on.
                txtKenCd.Text = commonString.ToWide(txtKenCd.Text);
            }
        }

        /// <summary>
        /// 登録記号番号欄から離れた時のイベント
        /// </summary>
        /// <param name="sender">Leaveイベントのsender</param>
        /// <param name="e">Leaveイベント引数</param>
        private void TxtTorokuKigoCd_Leave(object sender, EventArgs e)
        {
            //入力されていれば、全角に変換しておく
            if (!SClsUtil.IsNullValue(txtTorokuKigoCd.Text))
            {
                STClsCommonString commonString = STClsCommonString.GetInstance();
                // Same conversion for the registration number; its exact nine-character check runs
                // on this converted text.
                txtTorokuKigoCd.Text = commonString.ToWide(txtTorokuKigoCd.Text);
            }
        }

        #endregion Events

        #region Methods

        /// <summary>
        /// 画面内の入力チェックを実施する
        /// </summary>
        /// <returns>True：エラーあり、False：エラーなし</returns>
        private bool CheckInputError()
        {
            // Checks run in a fixed order and stop at the first failure, usually after turning the
            // control red and focusing it; true means error, so the caller proceeds only on false.
            _clsLog.Output("[保険医療機関等情報設定画面]：入力項目チェック処理開始");

            // ■医療機関等コードと登録記号番号が同時に入力されているか判定
            if (!SClsUtil.IsNullValue(txtIryokikanCd.Text) && !SClsUtil.IsNullValue(txtTorokuKigoCd.Text) ||
                    SClsUtil.IsNullValue(txtIryokikanCd.Text) && SClsUtil.IsNullValue(txtTorokuKigoCd.Text))
            {
                // Exactly one of the two code boxes may be filled: both filled or both empty ends
                // the check here.
                SClsCommonUtil.MsgBoxOkOnly("医療機関等コード、登録記号番号は\r\nどちらか一方を入力してください。"
                    , "必須エラー", MessageBoxIcon.Warning);
                return true;
            }

            // ■協定／契約の設定有無 + 登録記号番号の入力有無
            if (cboKyoKeiCd.SelectedIndex > -1 && SClsUtil.IsNullValue(txtTorokuKigoCd.Text) && SClsUtil.IsNullValue(txtIryokikanCd.Text))
            {
                SClsCommonUtil.MsgBoxOkOnly("登録記号番号が入力されていません。"
                    , "必須エラー", MessageBoxIcon.Warning);
                txtTorokuKigoCd.BackColor = System.Drawing.Color.Red;
                txtTorokuKigoCd.Focus();
                return true;
            }

            // ■登録記号番号の入力有無
            if (!SClsUtil.IsNullValue(txtTorokuKigoCd.Text) && cboKyoKeiCd.SelectedIndex == -1)
            {
                // A registration number needs an agreement code, because that code's value is
                // written in front of the number when saving.
                SClsCommonUtil.MsgBoxOkOnly("協定／契約登録が選択されていません。"
                    , "必須エラー", MessageBoxIcon.Warning);
                cboKyoKeiCd.BackColor = System.Drawing.Color.Red;
                cboKyoKeiCd.Focus();
                return true;
            }

            // ■点数表区分の選択有無 + 医療機関等コードの入力有無
            if (cboTensuhyoCd.SelectedIndex > -1 && SClsUtil.IsNullValue(txtIryokikanCd.Text) && SClsUtil.IsNullValue(txtTorokuKigoCd.Text))
            {
                SClsCommonUtil.MsgBoxOkOnly("医療機関等コードが入力されていません。"
                    , "必須エラー", MessageBoxIcon.Warning);
                txtIryokikanCd.BackColor = System.Drawing.Color.Red;
                txtTorokuKigoCd.Focus();
                return true;
            }

            // ■医療機関等コードの選択有無+点数表区分IDの選択有無
            if (!SClsUtil.IsNullValue(txtIryokikanCd.Text))
            {
                // A seven-digit code needs both a score-table choice and a prefecture code, since
                // all three are joined into the saved value.
                if (cboTensuhyoCd.SelectedIndex == -1)
                {
                    SClsCommonUtil.MsgBoxOkOnly("点数表番号コードが選択されていません。"
                        , "必須エラー", MessageBoxIcon.Warning);
                    cboTensuhyoCd.BackColor = System.Drawing.Color.Red;
                    cboTensuhyoCd.Focus();
                    return true;
                }
                else if (SClsUtil.IsNullValue(txtKenCd.Text))
                {
                    SClsCommonUtil.MsgBoxOkOnly("県コードが入力されていません。"
                        , "必須エラー", MessageBoxIcon.Warning);
                    txtKenCd.BackColor = System.Drawing.Color.Red;
                    txtKenCd.Focus();
                    return true;
                }
            }

            // ■保険医療機関等名称の入力チェック
            if (!SClsValidate.RequiredCheck(txtIryoKikanName.Name))
            {
                // RequiredCheck gets the control's Name rather than its text, and unlike the other
                // checks this branch sets no red color here.
                txtIryoKikanName.Focus();
                return true;
            }

            // The bounds 30 and 0 match the name box's MaxLength of 30 set in the designer.
            if (!SClsValidate.LengthCheck(txtIryoKikanName.Text, txtIryoKikanName.Tag.ToString(), 30, 0))
            {
                txtIryoKikanName.BackColor = System.Drawing.Color.Red;
                txtIryoKikanName.Focus();
                // The caret goes to the end of the text so the user can edit where typing left
                // off.
                txtIryoKikanName.SelectionStart = txtIryoKikanName.Text.Length;
                return true;
            }

            // ■７桁の保険医療機関等コードの入力チェック
            if (!SClsUtil.IsNullValue(txtIryokikanCd.Text))
            {
                // Both bounds are 7, so the code must be exactly seven characters.
                if (!SClsValidate.LengthCheck(txtIryokikanCd.Text, txtIryokikanCd.Tag.ToString(), 7, 7))
                {
                    txtIryokikanCd.BackColor = System.Drawing.Color.Red;
                    txtIryokikanCd.Focus();
                    txtIryokikanCd.SelectionStart = txtIryokikanCd.Text.Length;
                    return true;
                }

                // 県コードの入力チェック
                if (!SClsValidate.LengthCheck(txtKenCd.Text, txtKenCd.Tag.ToString(), 2, 2))
                {
                    txtKenCd.BackColor = System.Drawing.Color.Red;
                    txtKenCd.Focus();
                    txtKenCd.SelectionStart = txtKenCd.Text.Length;
                    return true;
                }

                // 医療機関等コードのチェック
                STClsCommonString commonString = STClsCommonString.GetInstance();

                // The digit check runs on prefecture code + score-table value + institution code
                // in half-width: "13", 1 and "1234567" give "1311234567", the same order
                // BtnRegist_Click saves.
                if (!SClsValidate.CheckDijit(commonString.ToHalf(txtKenCd.Text + cboTensuhyoCd.SelectedValue + txtIryokikanCd.Text), txtIryokikanCd.Tag.ToString()))
                {
                    txtIryokikanCd.BackColor = System.Drawing.Color.Red;
                    txtIryokikanCd.Focus();
                    txtIryokikanCd.SelectionStart = txtIryokikanCd.Text.Length;
                    return true;
                }

            }

            // ■登録記号番号の入力チェック
            if (!SClsUtil.IsNullValue(txtTorokuKigoCd.Text))
            {
                // Both bounds are 9, so the registration number must be exactly nine characters.
                if (!SClsValidate.LengthCheck(txtTorokuKigoCd.Text, txtTorokuKigoCd.Tag.ToString(), 9, 9))
                {
                    txtTorokuKigoCd.BackColor = System.Drawing.Color.Red;
                    txtTorokuKigoCd.Focus();
                    txtTorokuKigoCd.SelectionStart = txtTorokuKigoCd.Text.Length;
                    return true;
                }
            }

            _clsLog.Output("[保険医療機関等情報設定画面]：入力項目チェック処理完了");
            // false means every check passed and the caller may save.
            return false;
        }

        #endregion Methods

        #region btnEvents

        /// <summary>
        /// 登録ボタンクリック時のイベント
        /// </summary>
        /// <param name="sender">ボタンイベントのsender</param>
        /// <param name="e">ボタンイベント引数</param>
        private void BtnRegist_Click(object sender, EventArgs e)
        {
            // If CheckInputError reports an error nothing further happens here, since it has
            // already shown its message.
            _clsLog.Output("[保険医療機関等情報設定画面]：登録処理開始");

            // 入力チェック
            if (!CheckInputError())
            {
                // Building, both table updates, reload and Close share one try, so a failing
                // update is rethrown with its location and Close is never reached.
                try
                {
                    // 登録区分の決定
                    bool iryoKikanKikanFlg = true;

                    // 登録区分の決定
                    if (!SClsUtil.IsNullValue(txtKenCd.Text) &&
                        cboTensuhyoCd.SelectedIndex > -1 &&
                        !SClsUtil.IsNullValue(txtIryokikanCd.Text))
                    {
                        // 点数表区分、医療機関等コードが入力されていた場合、医科・歯科・調剤用となる
                        iryoKikanKikanFlg = true;

                    }
                    else if (cboKyoKeiCd.SelectedIndex > -1 &&
                        !SClsUtil.IsNullValue(txtTorokuKigoCd.Text))
                    {
                        // 協定／契約、登録記号番号が入力されていた場合、柔整用となる
                        iryoKikanKikanFlg = false;

                    }
                    else
                    {
                        // Neither complete set of inputs is present, so nothing is written and the
                        // form stays open.
                        SClsCommonUtil.MsgBoxAbnormal("入力項目に誤りがあります。");
                        return;
                    }

                    STClsCommonString commonString = STClsCommonString.GetInstance();

                    // 登録フィールドの編集
                    StringBuilder torokuField = new StringBuilder();

                    // Institution layout joins half-width prefecture code, score-table value and
                    // code, e.g. "13" + 1 + "1234567" = "1311234567"; the other joins the
                    // agreement value and the number. The constructor undoes this by taking the
                    // last seven or dropping the first character.
                    if (iryoKikanKikanFlg)
                    {
                        // 県コード
                        if (!string.IsNullOrEmpty(txtKenCd.Text))
                        {
                            torokuField.Append(commonString.ToHalf(txtKenCd.Text));
                        }

                        // 点数区分番号
                        torokuField.Append(cboTensuhyoCd.SelectedValue);

                        // 医療機関コード
                        if (!string.IsNullOrEmpty(txtIryokikanCd.Text))
                        {
                            torokuField.Append(commonString.ToHalf(txtIryokikanCd.Text));
                        }

                    }
                    else
                    {
                        // 協契コード
                        torokuField.Append(cboKyoKeiCd.SelectedValue);

                        // 登録記号番号
                        if (!string.IsNullOrEmpty(txtTorokuKigoCd.Text))
                        {
                            // The constructor strips exactly one leading character from the stored
                            // value to recover this number when the screen is next opened.
                            torokuField.Append(commonString.ToHalf(txtTorokuKigoCd.Text));
                        }
                    }

                    // システム管理マスタ登録
                    STClsTblSysInfo.GetInstance().UpdateSysInfo(
                            iryoKikanKikanFlg ? cboTensuhyoCd.SelectedValue.ToString() : "(null)",
                            torokuField.ToString(),
                            iryoKikanKikanFlg ? "(null)" : cboKyoKeiCd.SelectedValue.ToString(),
                            txtIryoKikanName.Text);

                    // By here UpdateSysInfo has stored the combined string, with the unused one of
                    // the score-table and agreement codes passed as the literal "(null)".
                    _clsLog.Output("[保険医療機関等情報設定画面]：登録処理完了");

                    // パスワードテーブルの更新
                    STClsTblPassInfo.GetInstance().UpdateMasPassword(torokuField.ToString());

                    // The same combined string given to UpdateSysInfo was just passed to
                    // UpdateMasPassword as well.
                    _clsLog.Output("[保険医療機関等情報設定画面]：マスターパスワード更新");

                    // The success message appears only after both tables have been updated.
                    SClsCommonUtil.MsgBoxNormal("保険医療機関等情報の設定が完了しました。");

                    //再取得
                    STClsTblSysInfo.GetInstance().GetReInfomation();

                    // System info is re-read only after both updates succeed; if either throws,
                    // the reload and Close above and below are skipped.
                    _clsLog.Output("***** [保険医療機関等情報設定画面]：処理終了 *****", false);

                    // 画面を閉じる
                    Close();
                }
                catch (Exception ex)
                {
                    // 発生場所と例外情報を付けて再送出する
                    string exceptionStr = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                    exceptionStr += System.Text.RegularExpressions.Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                    exceptionStr += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                    exceptionStr += "--------------------------------------------------" + Environment.NewLine;
                    exceptionStr += ex.Message;
                    throw new Exception(exceptionStr, ex);
                }
            }
        }

        #endregion btnEvents
    }
}
