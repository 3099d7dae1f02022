/*
 * Shows one stored row read-only: the constructor builds the controls, sets the form's Name, and,
 * when a row is given, InitDisp copies each non-null column into its box, mostly converted to
 * full-width characters. Era-based dates come from STClsTblNenSeiMst as fixed-layout strings and
 * are cut apart by character position. Coded values become display text through STClsTblCodeMst.
 * On closing, every open form named "G02-08" is made visible again and this screen's id is
 * recorded as the previous screen id. Any exception in the constructor or InitDisp is rethrown
 * wrapped in a message built the same way in both places.
 */
using System;
using System.Data;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using KentanFutan.Class.Singleton.Table;
using KentanFutanLibrary.Class.Singleton;
using KentanFutan.Window.Abstract;
using KentanFutan.Class.Static;

namespace KentanFutan.Window.InquiryDetailData
{
    internal sealed partial class InquiryDetailData : AFrmLarge
    {
        /// <summary>
        /// ログ情報用
        /// </summary>
        private readonly STClsCommonLog _clsLog = STClsCommonLog.GetInstance();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="paramDr">DataRow</param>
        internal InquiryDetailData(DataRow paramDr)
            : base("データ照会（詳細）", false, false)
        {
            try
            {
                _clsLog.Output("***** [データ照会（詳細）画面]：処理開始 *****", false);

                InitializeComponent();
                // The form Name "G02-08-01" and the literal passed to SetBeforeGamenId in
                // OnEventBeforeFormClosing are separate strings, so changing one does not change
                // the other.
                Name = "G02-08-01";

                //初期表示
                if (paramDr != null)
                {
                    // A null row skips filling entirely, so the screen opens with every box empty
                    // and both check boxes unchecked.
                    InitDisp(paramDr);
                }
            }
            catch (System.Exception except)
            {
                String showMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." +
                                              MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                // Keeps only the trailing "行 <digits>" part of the trimmed stack trace; when
                // nothing matches, Value is empty and this line of the message is blank.
                showMessage += Regex.Match(except.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                showMessage += "エラー種類：" + except.GetType().Name + Environment.NewLine;
                showMessage += "--------------------------------------------------" + Environment.NewLine;
                showMessage += except.Message;

                // The caught exception is passed as InnerException so its full details survive; an
                // error from InitDisp arrives here already wrapped once and gets wrapped again.
                throw new System.Exception(showMessage, except);
            }
        }

        /// <summary>
        /// Formを自動で閉じる前に行う処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void OnEventBeforeFormClosing(object sender, FormClosingEventArgs e)
        {
            // Checks every open form, so if several forms share the name "G02-08", all of them are
            // shown.
            foreach (Form frm in Application.OpenForms)
            {
                if (frm.Name.Equals("G02-08"))
                {
                    frm.Visible = true;
                }
            }

            // 前画面の画面IDとしてこの画面のIDを設定
            SessionProperty.SetBeforeGamenId("G02-08-01");
        }

        /// <summary>
        /// 画面を閉じた時に行う処理
        /// </summary>
        protected override void CloseAfter()
        {
            _clsLog.Output("***** [データ照会（詳細）画面]：処理終了 *****", false);
        }

        /// <summary>
        /// 初期表示
        /// </summary>
        /// <param name="paramDr">DataRow</param>
        private void InitDisp(DataRow paramDr)
        {
            _clsLog.Output("[データ照会（詳細）画面]：初期表示開始", false);

            try
            {
                STClsCommonString _clsString = STClsCommonString.GetInstance();

                if (SClsUtil.IsNullValue(paramDr[STClsTblRenmeiboEntity.COL_JYUKYUSHASHO_NO]) == false)
                {
                    StringBuilder sb = new StringBuilder();
                    // Copies the characters one at a time and adds a full-width hyphen after
                    // indexes 1, 3 and 9, e.g. "12345678901234" becomes "12－34－567890－1234" before
                    // ToWide.
                    for (int i = 0; i < paramDr[STClsTblRenmeiboEntity.COL_JYUKYUSHASHO_NO].ToString().Length; i++)
                    {
                        sb.Append(paramDr[STClsTblRenmeiboEntity.COL_JYUKYUSHASHO_NO].ToString()[i]);

                        if (i == 1 || i == 3 || i == 9)
                        {
                            sb.Append("－");
                        }

                    }
                    this.txtJyukyushashoNo.Text = _clsString.ToWide(sb.ToString());
                }

                if (SClsUtil.IsNullValue(paramDr[STClsTblRenmeiboEntity.COL_JUSHIN_YMD]) == false)
                {
                    // The result is sliced at fixed positions: characters 0–1 go to the era label,
                    // 2–3 to the year, 5–6 to the month and 8–9 to the day. Positions 4 and 7 are
                    // skipped, so a shorter string makes Substring throw.
                    String strWarekiYMD = STClsTblNenSeiMst.GetWarekiYMD(paramDr[STClsTblRenmeiboEntity.COL_JUSHIN_YMD].ToString(), -1);
                    this.lblJushinNengo.Text = strWarekiYMD.Substring(0, 2);
                    this.txtJushinY.Text = _clsString.ToWide(strWarekiYMD.Substring(2, 2));
                    this.txtJushinM.Text = _clsString.ToWide(strWarekiYMD.Substring(5, 2));
                    this.txtJushinD.Text = _clsString.ToWide(strWarekiYMD.Substring(8, 2));
                }

                // Stays 0 when the digit column is null, and then the Substring below starts at 8.
                int intHokenshaNoDigit = 0;
                if (SClsUtil.IsNullValue(paramDr[STClsTblRenmeiboEntity.COL_HOKENSHA_NO_DIGIT]) == false)
                {
                    intHokenshaNoDigit = int.Parse(paramDr[STClsTblRenmeiboEntity.COL_HOKENSHA_NO_DIGIT].ToString());
                }

                if (SClsUtil.IsNullValue(paramDr[STClsTblRenmeiboEntity.COL_HOKENSHA_NO]) == false)
                {
                    // Drops the leading characters to keep the last intHokenshaNoDigit of an
                    // 8-character value, e.g. digit 6 with "00123456" gives Substring(2) =
                    // "123456". A value shorter than 8 - digit characters throws.
                    this.txtHokenshaNo.Text = _clsString.ToWide(paramDr[STClsTblRenmeiboEntity.COL_HOKENSHA_NO].ToString().Substring(8 - intHokenshaNoDigit));
                }

                if (SClsUtil.IsNullValue(paramDr[STClsTblRenmeiboEntity.COL_SEIKYU_YM]) == false
                    && SClsUtil.IsNullValue(paramDr[STClsTblRenmeiboEntity.COL_SEIKYU_NENGO_CD]) == false)
                {
                    // short.Parse throws on a non-numeric code, and that exception ends up in the
                    // catch below.
                    int intNengoCd = short.Parse(paramDr[STClsTblRenmeiboEntity.COL_SEIKYU_NENGO_CD].ToString());
                    this.cboSeikyuYM.Text = STClsTblCodeMst.GetDispNaiyo(6, intNengoCd);
                    // The year-month string is cut as characters 0–1 for the year and 3–4 for the
                    // month, with position 2 skipped.
                    String strWarekiYM = STClsTblNenSeiMst.GetWarekiYM(intNengoCd, paramDr[STClsTblRenmeiboEntity.COL_SEIKYU_YM].ToString());
                    this.txtSeikyuY.Text = _clsString.ToWide(strWarekiYM.Substring(0, 2));
                    this.txtSeikyuM.Text = _clsString.ToWide(strWarekiYM.Substring(3, 2));
                }

                if (SClsUtil.IsNullValue(paramDr[STClsTblRenmeiboEntity.COL_HI_HOKENSHASHO_KIGO]) == false)
                {
                    this.txtHiHokenshashoKigo.Text = _clsString.ToWide(paramDr[STClsTblRenmeiboEntity.COL_HI_HOKENSHASHO_KIGO].ToString());
                }

                if (SClsUtil.IsNullValue(paramDr[STClsTblRenmeiboEntity.COL_HI_HOKENSHASHO_NO]) == false)
                {
                    this.txtNo.Text = _clsString.ToWide(paramDr[STClsTblRenmeiboEntity.COL_HI_HOKENSHASHO_NO].ToString());
                }

                if (SClsUtil.IsNullValue(paramDr[STClsTblRenmeiboEntity.COL_JYUKYUSHA_NAME]) == false)
                {
                    // Unlike the other text fields, the name is shown as stored, without ToWide.
                    this.txtJyukyushaName.Text = paramDr[STClsTblRenmeiboEntity.COL_JYUKYUSHA_NAME].ToString();
                }

                if (SClsUtil.IsNullValue(paramDr[STClsTblRenmeiboEntity.COL_SEIBT_CD]) == false)
                {
                    int intSeibtCd = short.Parse(paramDr[STClsTblRenmeiboEntity.COL_SEIBT_CD].ToString());
                    this.cboSeibt.Text = STClsTblCodeMst.GetDispNaiyo(4, intSeibtCd);
                }

                if (SClsUtil.IsNullValue(paramDr[STClsTblRenmeiboEntity.COL_BIRTH_YMD]) == false
                    && SClsUtil.IsNullValue(paramDr[STClsTblRenmeiboEntity.COL_BIRTH_NENGO_CD]) == false)
                {
                    // The 請求年月 and 診療年月 era boxes look up category 6, while the birth era uses
                    // category 5.
                    int intNengoCd = short.Parse(paramDr[STClsTblRenmeiboEntity.COL_BIRTH_NENGO_CD].ToString());
                    this.cboBirthYMD.Text = STClsTblCodeMst.GetDispNaiyo(5, intNengoCd);
                    // Unlike 受診日, which passes -1, this passes the row's own era code. The same
                    // 0–1/2–3/5–6/8–9 slicing applies, but characters 0–1 are not used because the
                    // era text comes from the code master.
                    String strWarekiYM = STClsTblNenSeiMst.GetWarekiYMD(paramDr[STClsTblRenmeiboEntity.COL_BIRTH_YMD].ToString(), intNengoCd);
                    this.txtBirthY.Text = _clsString.ToWide(strWarekiYM.Substring(2, 2));
                    this.txtBirthM.Text = _clsString.ToWide(strWarekiYM.Substring(5, 2));
                    this.txtBirthD.Text = _clsString.ToWide(strWarekiYM.Substring(8, 2));
                }

                if (SClsUtil.IsNullValue(paramDr[STClsTblRenmeiboEntity.COL_SHINRYO_YM]) == false
                    && SClsUtil.IsNullValue(paramDr[STClsTblRenmeiboEntity.COL_SHINRYO_NENGO_CD]) == false)
                {
                    int intNengoCd = short.Parse(paramDr[STClsTblRenmeiboEntity.COL_SHINRYO_NENGO_CD].ToString());
                    this.cboShinryoYM.Text = STClsTblCodeMst.GetDispNaiyo(6, intNengoCd);
                    String strWarekiYM = STClsTblNenSeiMst.GetWarekiYM(intNengoCd, paramDr[STClsTblRenmeiboEntity.COL_SHINRYO_YM].ToString());
                    this.txtShinryoY.Text = _clsString.ToWide(strWarekiYM.Substring(0, 2));
                    this.txtShinryoM.Text = _clsString.ToWide(strWarekiYM.Substring(3, 2));
                }

                if (SClsUtil.IsNullValue(paramDr[STClsTblRenmeiboEntity.COL_NYUGAI_KB_CD]) == false)
                {
                    int intNyugaiKbCd = short.Parse(paramDr[STClsTblRenmeiboEntity.COL_NYUGAI_KB_CD].ToString());
                    this.cboNyugaiKb.Text = STClsTblCodeMst.GetDispNaiyo(3, intNyugaiKbCd);
                }

                if (SClsUtil.IsNullValue(paramDr[STClsTblRenmeiboEntity.COL_SHOHO_IRYO_KIKAN_CD]) == false)
                {
                    this.txtShohoIryoKikanCd.Text = _clsString.ToWide(paramDr[STClsTblRenmeiboEntity.COL_SHOHO_IRYO_KIKAN_CD].ToString());
                }

                if (SClsUtil.IsNullValue(paramDr[STClsTblRenmeiboEntity.COL_ICB_FTN_GK]) == false)
                {
                    int intTmpIcbFtnGk = -1;
                    // A value that is not an int, such as a decimal or an out-of-range number,
                    // leaves the box empty without raising an error.
                    if (int.TryParse(paramDr[STClsTblRenmeiboEntity.COL_ICB_FTN_GK].ToString(), out intTmpIcbFtnGk) == true)
                    {
                        // "#,0" adds thousands separators and always keeps at least one digit, so
                        // 12345 shows as "12,345" and 0 shows as "0".
                        this.txtIcbFtnGk.Text = String.Format("{0:#,0}", intTmpIcbFtnGk);
                    }
                }

                if (SClsUtil.IsNullValue(paramDr[STClsTblRenmeiboEntity.COL_MADO_FTN_GK]) == false)
                {
                    int intTmpMadoFtnGk = -1;
                    if (int.TryParse(paramDr[STClsTblRenmeiboEntity.COL_MADO_FTN_GK].ToString(), out intTmpMadoFtnGk) == true)
                    {
                        this.txtMadoFtnGk.Text = String.Format("{0:#,0}", intTmpMadoFtnGk);
                    }
                }

                if (SClsUtil.IsNullValue(paramDr[STClsTblRenmeiboEntity.COL_MADO_FTN_CHECK]) == false)
                {
                    // A direct cast, so a stored value that is not a Boolean throws
                    // InvalidCastException into the catch. Because the designer sets AutoCheck to
                    // false, the user cannot toggle these boxes.
                    this.chkMadoFtnCheck.Checked = (Boolean)paramDr[STClsTblRenmeiboEntity.COL_MADO_FTN_CHECK];
                }

				if (SClsUtil.IsNullValue(paramDr[STClsTblRenmeiboEntity.COL_KYOSE_CHECK]) == false)
                {
                    this.chkKyoseCheck.Checked = (Boolean)paramDr[STClsTblRenmeiboEntity.COL_KYOSE_CHECK];
                }

                // Logged only when every field was filled without an exception.
                _clsLog.Output("[データ照会（詳細）画面]：初期表示完了", false);
            }
            catch (System.Exception except)
            {
                String showMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." +
                                              MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                showMessage += Regex.Match(except.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;
                showMessage += "エラー種類：" + except.GetType().Name + Environment.NewLine;
                showMessage += "--------------------------------------------------" + Environment.NewLine;
                showMessage += except.Message;

                throw new System.Exception(showMessage, except);
            }
        }
    }
}
