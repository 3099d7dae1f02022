/*
 * Switches the billing year and month kept in the system information table. The constructor fills
 * the era combo box, selects the stored era and splits the stored wareki year-month into
 * full-width year and month boxes, which are widened again whenever the user leaves them. The
 * switch button calls GetSeikyuYM, which validates the era and the two-digit numbers and converts
 * them to a western yyyyMM; a null result means a message was already shown and nothing is
 * written. On success the table is updated with the yyyyMM and the era code and then reloaded, and
 * the form closes. Closing makes the G01-01 form visible again and records G02-01 as the previous
 * screen id.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using KentanFutanLibrary.Class.Singleton;
using KentanFutanLibrary.Class.Static;

using KentanFutan.Window.Abstract;
using KentanFutan.Class.Static;
using KentanFutan.Class.Singleton.Table;

namespace KentanFutan.Window.ChangeSeikyuYM
{
    /// <summary>
    /// 請求年月切替画面
    /// 【G02-01】
    /// </summary>
    internal sealed partial class ChangeSeikyuYM : AFrmLarge
    {
        /// <summary>ログ利用クラス</summary>
        private readonly STClsCommonLog _clsLog = STClsCommonLog.GetInstance();

        #region"[Constructor]"

        /// <summary>
        /// [Constructor]
        /// </summary>
        internal ChangeSeikyuYM()
            : base("請求年月切替", false, false)
        {
            // Failures during setup are rewrapped the same way as elsewhere in the form: location,
            // the stack-trace 行 suffix, type and message, with the original kept as
            // InnerException.
            try
            {
                _clsLog.Output("***** [請求年月切替画面]：処理開始 *****");

                //InitializeComponent
                InitializeComponent();

                //画面名
                this.Name = "G02-01";

                //入力時の背景色戻し
                SClsUtil.AddControlEvent(this.panel1.Controls);

                //場面表示
                _clsLog.Output("[請求年月切替画面]：初期表示開始");

                STClsCommonString commonStr = STClsCommonString.GetInstance();

                // 請求年月
                STClsTblCodeMst.SetComboBox(ref this.cboSeikyuYM, 6);

                // 現在の請求年月を表示・選択
                this.cboSeikyuYM.SelectedValue = STClsTblSysInfo.GetNengo();
                string strSeikyuYM = STClsTblNenSeiMst.GetWarekiYM(
                                            STClsTblSysInfo.GetNengo(),
                                            STClsTblSysInfo.GetSeikyuYm());

                // Characters 0–1 of the wareki text are the year and 3–4 the month, with character
                // 2 skipped. Spaces inside a pair are dropped before widening, e.g. a year pair "
                // 5" is shown as ５.
                this.txtSeikyuY.Text = commonStr.ToWide(strSeikyuYM.Substring(0, 2).Replace(" ", "")); // 年
                this.txtSeikyuM.Text = commonStr.ToWide(strSeikyuYM.Substring(3, 2).Replace(" ", "")); // 月

                _clsLog.Output("[請求年月切替画面]：初期表示完了");
            }
            catch (Exception ex)
            {
                string errorLocation = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name
                                    + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                errorLocation += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                errorLocation += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                errorLocation += "--------------------------------------------------" + Environment.NewLine;
                errorLocation += ex.Message;

                throw new Exception(errorLocation, ex);
            }
        }

        #endregion

        #region "[OnEvent]"

        /// <summary>
        /// OnEventBeforeFormClosing
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">イベント発生時の情報を持つオブジェクト（イベントデータ）</param>
        protected override void OnEventBeforeFormClosing(object sender, FormClosingEventArgs e)
        {
            //戻る画面を表示する。
            foreach (Form frm in Application.OpenForms)
            {
                // Every open form named G01-01 is made visible again before this form closes. The
                // name comparison is exact and case-sensitive.
                if (frm.Name.Equals("G01-01"))
                {
                    frm.Visible = true;
                }
            }

            // 前画面の画面IDとしてこの画面のIDを設定
            SessionProperty.SetBeforeGamenId("G02-01");
        }

        /// <summary>
        /// CloseAfter
        /// </summary>
        protected override void CloseAfter()
        {
            _clsLog.Output("***** [請求年月切替画面]：処理終了 *****");
        }

        #endregion

        #region "[EventMethod]"

        /// <summary>
        /// Leave時全角に変換(年)
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">イベント発生時の情報を持つオブジェクト（イベントデータ）</param>
        private void TxtSeikyuY_Leave(object sender, EventArgs e)
        {
            // Empty text is left as is; otherwise the half-width digits typed are converted to
            // full-width, matching how the constructor displays the stored value.
            if (!string.IsNullOrEmpty(this.txtSeikyuY.Text))
            {
                STClsCommonString commonStr = STClsCommonString.GetInstance();
                this.txtSeikyuY.Text = commonStr.ToWide(this.txtSeikyuY.Text);
            }
        }

        /// <summary>
        /// Leave時全角に変換(月)
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">イベント発生時の情報を持つオブジェクト（イベントデータ）</param>
        private void TxtSeikyuM_Leave(object sender, EventArgs e)
        {
            // This is the same conversion for the month. GetSeikyuYM converts back with ToHalf, so
            // the full-width display form does not affect parsing.
            if (!string.IsNullOrEmpty(this.txtSeikyuM.Text))
            {
                STClsCommonString commonStr = STClsCommonString.GetInstance();
                this.txtSeikyuM.Text = commonStr.ToWide(this.txtSeikyuM.Text);
            }
        }

        /// <summary>
        /// 切替ボタンイベント
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">イベント発生時の情報を持つオブジェクト（イベントデータ）</param>
        private void BtnChange_Click(object sender, EventArgs e)
        {
            _clsLog.Output("[請求年月切替画面]：請求年月切替処理開始");

            try
            {
                // 入力年月取得
                string seirekiYM = GetSeikyuYM();
                // A null or blank result means GetSeikyuYM already showed its message and marked
                // the box. The handler just returns and the form stays open.
                if (SClsCommonUtil.IsNullValue(seirekiYM))
                {
                    return;
                }

                // 請求年月（西暦年月と年号コード）を更新
                STClsTblSysInfo.GetInstance().UpdateSeikyuYm(seirekiYM, (int)this.cboSeikyuYM.SelectedValue);

                SClsCommonUtil.MsgBoxNormal("請求年月の切替が完了しました。");

                //再取得
                STClsTblSysInfo.GetInstance().GetReInfomation();

                // These lines run only after the update and reload succeeded. An exception in
                // either step skips them and the Close call, and is rewrapped below.
                _clsLog.Output("[請求年月切替画面]：請求年月切替処理完了（" + seirekiYM + "）");
                _clsLog.Output("***** [請求年月切替画面]：処理終了 *****");

                // 画面を閉じる
                Close();
            }
            catch (Exception ex)
            {
                string errorLocation = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name
                                    + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                errorLocation += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                errorLocation += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                errorLocation += "--------------------------------------------------" + Environment.NewLine;
                errorLocation += ex.Message;

                throw new Exception(errorLocation, ex);
            }
        }

        #endregion

        /// <summary>
        /// 請求年月の取得(西暦)
        /// </summary>
        /// <returns>西暦請求年月(yyyyMM)。入力エラーの場合はnull</returns>
        private string GetSeikyuYM()
        {
            try
            {
                // SelectedValue is null when the combo box has no matching item. One message
                // covers all three missing cases, then only the empty text boxes are painted red;
                // an unselected era is not marked.
                if (this.cboSeikyuYM.SelectedValue == null
                    || SClsUtil.IsNullValue(this.txtSeikyuY.Text)
                    || SClsUtil.IsNullValue(this.txtSeikyuM.Text))
                {
                    SClsCommonUtil.MsgBoxOkOnly("請求年月が未入力です。",
                                                "必須エラー",
                                                MessageBoxIcon.Warning);

                    if (SClsUtil.IsNullValue(this.txtSeikyuY.Text))							// 年
                    {
                        this.txtSeikyuY.BackColor = Color.Red;
                    }
                    if (SClsUtil.IsNullValue(this.txtSeikyuM.Text))							// 月
                    {
                        this.txtSeikyuM.BackColor = Color.Red;
                    }

                    return null;
                }

                // 請求年月取得
                STClsCommonString commonStr = STClsCommonString.GetInstance();
                // Full-width spaces are removed, each part is left-padded with '0' to two
                // characters, and the joined text is made half-width. For example, year ５ and
                // month ４ give 0５0４ and then 0504. Parts longer than two characters are not
                // trimmed here.
                string strSeikyuYM = commonStr.ToHalf(   txtSeikyuY.Text.Replace("　", "").PadLeft(2, '0')	// 年
                                                       + txtSeikyuM.Text.Replace("　", "").PadLeft(2, '0')); // 月

                // 入力年月チェック
                int wYear = Int16.Parse(strSeikyuYM.Substring(0, 2));
                // Int16.Parse throws on non-digit text, and the catch below rewraps that instead
                // of reporting it as an input error. From 0504 this gives wYear 5 and wMon 4.
                int wMon = Int16.Parse(strSeikyuYM.Substring(2, 2));
                // DateTime.MinValue.Month is 1 and DateTime.MaxValue.Month is 12, so the year must
                // be at least 1 and the month between 1 and 12. A year of 0 is rejected too, yet
                // only the month box is painted red.
                if ((Int32)wYear < DateTime.MinValue.Month
                    || (Int32)wMon > DateTime.MaxValue.Month
                    || (Int32)wMon < DateTime.MinValue.Month)                                        // 年月
                {
                    SClsCommonUtil.MsgBoxOkOnly("請求年月が正しく入力されていません。",
                                                "年月不正エラー",
                                                MessageBoxIcon.Warning);
                    this.txtSeikyuM.BackColor = Color.Red;
                    return null;
                }
                else if ((Int32)this.cboSeikyuYM.SelectedValue == (Int32)Constant.MstNengouKbn.Reiwa
                         && wYear == 1
                         && wMon < (Int32)Constant.SeikyuLimit.NENLimit) // 令和１年で5月より前は入力させない
                {
                    // This is reached for era Reiwa with year 1 and a month below
                    // SeikyuLimit.NENLimit. Unlike the range check above, this case is also
                    // logged.
                    SClsCommonUtil.MsgBoxOkOnly("請求年月が正しく入力されていません。",
                                                "年月不正エラー",
                                                MessageBoxIcon.Warning);
                    this.txtSeikyuM.BackColor = Color.Red;
                    _clsLog.Output("[請求年月切替画面]：請求年月入力エラー");
                    return null;
                }

                // 西暦請求年月取得
                return STClsTblNenSeiMst.GetSeirekiYM((int)cboSeikyuYM.SelectedValue,
                                                      strSeikyuYM,
                                                      false);
            }
            catch (Exception ex)
            {
                // Parse failures and any error from the era-to-western conversion arrive here and
                // are rethrown with location and type. GetSeikyuYM therefore never returns null
                // for them.
                string errorLocation = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name
                                    + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                errorLocation += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                errorLocation += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                errorLocation += "--------------------------------------------------" + Environment.NewLine;
                errorLocation += ex.Message;

                throw new Exception(errorLocation, ex);
            }
        }
    }
}
