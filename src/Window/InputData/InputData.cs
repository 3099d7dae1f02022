/*
 * Shows a Windows Forms screen that either enters a new record or edits one stored row, reached
 * through STClsTblRenmeibo, and picks the mode by whether the previous screen id in the session is
 * G01-01. The constructor fills the combo boxes from the code master, then DefaultDisp seeds
 * default values, or InitDisp copies the passed DataRow into the controls and turns Western dates
 * into era, year, month and day fields. Leave handlers convert text to full-width and validate it.
 * The calculation button runs FtngkCalc and keeps a snapshot of birth date, care month, visit-type
 * index and certificate number in the _btnPress fields. Change handlers compare against that
 * snapshot and clear it through ResetMadoFtnBtnInfo. BtnRegist_Click runs IsInputCheckOk, turns
 * the controls back into half-width values and Western dates in a detached DataRow, then inserts
 * or updates.
 */
using System;
using System.Data;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using KentanFutan.Class;
using KentanFutan.Class.Singleton.Table;
using KentanFutan.Class.Static;
using KentanFutan.Window.Abstract;
using KentanFutanLibrary;
using EnumCommon = KentanFutanLibrary.EnumCommon;
using KentanFutanLibrary.Class.Singleton;
using KentanFutanLibrary.Class.Static;
using System.Drawing;


namespace KentanFutan.Window.InputData
{
    using Control = System.Windows.Forms.Control;
    /// <summary>
    /// データ入力
    /// </summary>
    internal sealed class InputData : AFrmLarge
    {
        #region /// <summary>プロパティ</summary>
        /// <summary>ログ出力</summary>
        private readonly STClsCommonLog _clsLog = STClsCommonLog.GetInstance();

        /// <summary>更新するレコードのSEQ値</summary>
        private int _seq = -1;

        /// <summary>再名簿データ行</summary>
        private DataRow _renmeiDataRow = null;

        /// <summary>窓口負担額計算ボタンが押下されたか</summary>
        private bool _isPressCalcBtn = false;

        /// <summary>窓口負担額計算押下時の生年月日</summary>
        private string _btnPressBirthYmd = "";

        /// <summary>窓口負担額計算押下時の診療年月</summary>
        private string _btnPressShinryoYm = "";

        /// <summary>窓口負担額計算押下時の入外区分</summary>
        private int _btnPressNyugaiKbn = -1;

        /// <summary>窓口負担額計算押下時の受給者証番号</summary>
        private string _btnPressJyukyushaNo = "";
        #endregion

        #region /// <summary>コンストラクタ</summary>
        /// <summary>
        /// データ入力／データ修正（詳細）
        /// </summary>
        /// <param name="paramDr">データ行</param>
        internal InputData(DataRow paramDr = null)
            : base(paramDr == null ? "データ入力" : "データ修正（詳細）", false, false)
        {
            // Any failure during construction is caught below, rewrapped with location details and
            // rethrown, so the caller sees one exception whose InnerException is the original.
            try
            {
                // Whether a row was passed only chooses the log text and window title here; the
                // screen mode itself is chosen further down from the previous screen id, not from
                // paramDr.
                _clsLog.Output(paramDr == null ? "***** [データ入力画面]：処理開始 *****" : "***** [データ修正（詳細）画面]：処理開始 *****");

                //コンポーネント初期化
                this.InitializeComponent();

                //バリデートチェックの初期化
                SClsValidate.SetForm(this);

                // This Name serves as the screen id: OnEventBeforeFormClosing writes the same
                // value into the session as the previous screen id, and forms are located by their
                // Name, as the closing handler does for G01-01.
                this.Name = "G02-02";

                //イベントを追加
                SClsUtil.AddControlEvent(this.panel1.Controls);

                //共通位置情報取得
                STClsCommonString commonString = STClsCommonString.GetInstance();

                //コードマスタから性別コンボボックスに値設定
                STClsTblCodeMst.SetComboBox(ref this.cboSeibt, 4);
                //コードマスタから生年月日年号コンボボックスに値設定
                STClsTblCodeMst.SetComboBox(ref this.cboBirthYMD, 5);
                //コードマスタから診療年月（年号）コンボボックスに値設定
                STClsTblCodeMst.SetComboBox(ref this.cboShinryoYM, 6);
                //コードマスタから入外区分コンボボックスに値設定
                STClsTblCodeMst.SetComboBox(ref this.cboNyugaiKb, 3);

                //点数表コードに応じて処方箋発行医療機関番号の入力可否を制御
                if (STClsTblSysInfo.GetTensuhyoCd() == 4)
                {
                    // The prescribing institution number box can be edited only when the system's
                    // point-table code is 4; for any other code it is disabled and greyed, though
                    // InitDisp can still show a stored value in it.
                    this.txtShohoIryoKikanCd.Enabled = true;
                    this.txtShohoIryoKikanCd.BackColor = Color.White;
                }
                else
                {
                    this.txtShohoIryoKikanCd.Enabled = false;
                    this.txtShohoIryoKikanCd.BackColor = Color.Gainsboro;
                }
                //窓口負担額の編集可否制御
                MadoFtnGkEditableChange(false);

                _clsLog.Output("[データ入力／データ修正（詳細）画面]：共通初期表示処理完了");

                //入力画面（新規）入力
                if (SessionProperty.GetBeforeGamenId().Equals("G01-01"))
                {
                    //初期表示処理
                    this.DefaultDisp();

                    _clsLog.Output("[データ入力画面]：初期表示処理完了");
                }
                //入力画面（修正）入力
                else
                {
                    //再名簿データ行を格納
                    _renmeiDataRow = paramDr;

                    //初期表示処理
                    this.InitDisp(paramDr);

                    // 受給者証番号のフォーカスを先頭に戻す
                    this.txtJyukyushashoNo.Select(0, 0);

                    _clsLog.Output("[データ修正（詳細）画面]：初期表示処理完了");
                }

                //カレンダーボタンにイメージを付ける
                new ClsButtonCalendarImage(this.btnBirthCalendar);
                new ClsButtonCalendarImage(this.btnJushinDayCalendar);
                new ClsButtonCalendarImage(this.btnShinryoCalendar);
            }
            catch (Exception ex)
            {
                // The error text is built in a fixed layout: declaring type and method name, then
                // the line fragment of the stack trace, then the exception type, a separator line
                // and the message. The same block is repeated in every wrapped method of this
                // class.
                string error = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                // Regex.Match on the trimmed stack trace takes the trailing '行 <digits>' fragment
                // of its last line, which is the frame of the method that caught the exception;
                // when the trace has no line information the match fails, Value is an empty string
                // and only a blank line is added.
                error += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                error += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                error += "--------------------------------------------------" + Environment.NewLine;
                error += ex.Message;
                // The original exception is kept as InnerException; when a caller one level up
                // wraps again, these messages nest.
                throw new Exception(error, ex);
            }
        }
        #endregion
        #region /// <summary>イベント</summary>
        #region /// <summary>各画面の共通イベント</summary>
        /// <summary>
        /// メインフォーム閉じる前
        /// </summary>
        protected override void OnEventBeforeFormClosing(Object sender, FormClosingEventArgs e)
        {
            // Only when this form was opened from G01-01, the new-entry path, is that form made
            // visible again and the session id replaced; in edit mode this handler changes
            // nothing.
            if (SessionProperty.GetBeforeGamenId().Equals("G01-01"))
            {
                // メインフォーム起動
                foreach (Form form in Application.OpenForms)
                {
                    // Forms are matched by their Name property, so the main form must keep the
                    // Name G01-01 for this to find it; each open form with that name is shown.
                    if (form.Name.Equals("G01-01"))
                    {
                        form.Visible = true;
                    }
                } 
                //データ置換・追加画面の画面IDを置き換え
                SessionProperty.SetBeforeGamenId("G02-02");
            }
        }
        #endregion

        #region /// <summary>初期表示</summary>
        /// <summary>
        /// 初期表示
        /// </summary>
        private void DefaultDisp()
        {
            //共通位置情報取得
            STClsCommonString commonString = STClsCommonString.GetInstance();

            //窓口負担額計算ボタン押下情報を初期化（入外区分の初期化で変更確認が動かないよう先に行う）
            ResetMadoFtnBtnInfo();
            //入力初期値セット
            this.txtJyukyushashoNo.Text = "";
            //受診日
            string retJushinnengo = STClsTblNenSeiMst.GetWarekiYMD(string.Format("{0:yyyyMMdd}", SessionProperty.GetSystemDateTime()), -1);
            // GetWarekiYMD returns a fixed-position string: era text in characters 0–1, year at
            // 2–3, month at 5–6 and day at 8–9, each part possibly space-padded, which is why
            // spaces are removed before widening. The default visit date is the session's current
            // system date.
            this.lblJushinNengo.Text = retJushinnengo.Substring(0, 2);
            this.txtJushinY.Text = commonString.ToWide(retJushinnengo.Substring(2, 2).Replace(" ", ""));
            this.txtJushinM.Text = commonString.ToWide(retJushinnengo.Substring(5, 2).Replace(" ", ""));
            this.txtJushinD.Text = commonString.ToWide(retJushinnengo.Substring(8, 2).Replace(" ", ""));
            //保険者番号
            this.txtHokenshaNo.Text = "";
            this.txtHokenshaNoDigit.Text = "";
            //被保険者証記号
            this.txtHiHokenshashoKigo.Text = "";
            //被保険者証番号
            this.txtNo.Text = "";
            //受給者氏名
            this.txtJyukyushaName.Text = "";
            //性別
            // A list bound to a table goes from a later item to the first one on the first -1
            // (seen under Mono); the second -1 clears it.
            this.cboSeibt.SelectedIndex = this.cboSeibt.SelectedIndex = -1;
            //生年月日（年号）
            string strNengoBirth = STClsTblCodeMst.GetDispNaiyo(6, STClsTblSysInfo.GetNengo());
            // FindStringExact returns -1 when the era text is not in the list, and assigning -1
            // clears the selection instead of failing. The birth-date era defaults to the era
            // recorded in system info.
            int intNengoSelectedBirthIndex = this.cboBirthYMD.FindStringExact(strNengoBirth);
            this.cboBirthYMD.SelectedIndex = intNengoSelectedBirthIndex;
            //生年月日（年）
            this.txtBirthY.Text = "";
            //生年月日（月）
            this.txtBirthM.Text = "";
            //生年月日（日）
            this.txtBirthD.Text = "";
            //診療年月（請求年月の前月）
            string strShinryoYmd = STClsCommonDateCalc.GetInstance().DateAdd(EnumCommon.DateInterval.Month, -1, STClsTblSysInfo.GetSysSeikyuYmdDate()).ToString().Replace("/", "").Substring(0, 8);
            //診療年月（年号）
            int intNengoShinryo = STClsTblNenSeiMst.GetNengo(strShinryoYmd);
            // The default care month is one month before the system billing date. strShinryoYmd is
            // the date's string form with the slashes removed and cut to 8 characters, so it
            // assumes that form begins with yyyy/MM/dd. Its era code then selects the combo item
            // by display text, and the index is -1 if that text is absent.
            int intNengoSelectedShinryoIndex = this.cboShinryoYM.FindStringExact(STClsTblCodeMst.GetDispNaiyo(6, intNengoShinryo));
            this.cboShinryoYM.SelectedIndex = intNengoSelectedShinryoIndex;
            // GetWarekiYM returns the year in characters 0–1 and the month in 3–4. Example: a
            // billing date of 2024/04/10 gives 2024/03/10, so strShinryoYmd is 20240310 and its
            // first six characters, 202403, are converted.
            string retShinryoYM = STClsTblNenSeiMst.GetWarekiYM(intNengoShinryo, strShinryoYmd.Substring(0, 6));
            //診療年月（年）
            this.txtShinryoY.Text = commonString.ToWide(retShinryoYM.Substring(0, 2).Replace(" ", ""));
            //診療年月（月）
            this.txtShinryoM.Text = commonString.ToWide(retShinryoYM.Substring(3, 2).Replace(" ", ""));
            //入外区分
            this.cboNyugaiKb.SelectedIndex = this.cboNyugaiKb.SelectedIndex = -1;
            //処方箋発行医療機関番号
            this.txtShohoIryoKikanCd.Text = "";
            //一部負担金
            this.txtIcbFtnGk.Text = "0";
            //窓口負担額
            this.txtMadoFtnGk.Text = "0";
            //窓口負担額０円チェック
            this.chkMadoFtnCheck.Checked = false;
            //強制入力時チェック
            this.chkKyoseCheck.Checked = false;
            //窓口負担額の編集可否制御
            MadoFtnGkEditableChange(false);
            //フォーカスセット
            this.ActiveControl = this.txtJyukyushashoNo;
        }
        #endregion

        #region /// <summary>画面データ表示</summary>
        /// <summary>
        /// 画面データ表示
        /// </summary>
        /// <param name="paramDr">データ行</param>
        private void InitDisp(DataRow paramDr)
        {
            // Each column is copied only when SClsUtil.IsNullValue reports a value, so a control
            // whose column is empty keeps what it already shows, for example the designer's
            // initial text ９９ in the visit date boxes.
            try
            {
                // ActiveControlをNullにしてフォーカスがセットされているコントロールがあれば強制的にフォーカスを外す
                // ※コントロールにフォーカスがある状態でDataTableへのセットをすると
                //   データグリッドビューのセル反映後に再描画するときにエラーとなるのを防ぐため
                this.ActiveControl = null;

                //共通位置情報取得
                STClsCommonString commonString = STClsCommonString.GetInstance();

                // SEQ
                if (!SClsUtil.IsNullValue(paramDr[STClsTblRenmeiboEntity.COL_SEQ]))
                {
                    // _seq stays -1 when the row has no SEQ; BtnRegist_Click then leaves the SEQ
                    // column of the row it builds unset.
                    _seq = int.Parse(paramDr[STClsTblRenmeiboEntity.COL_SEQ].ToString());
                }

                //受給者証番号
                if (!SClsUtil.IsNullValue(paramDr[STClsTblRenmeiboEntity.COL_JYUKYUSHASHO_NO]))
                {
                    // Inserts a full-width dash after the 2nd, 4th and 10th characters (indices 1,
                    // 3 and 9). Example: 12345678901 becomes 12－34－567890－1. Validation, search,
                    // calculation and saving each strip these dashes with Replace before using the
                    // number.
                    StringBuilder sbJyukyushashoNo = new StringBuilder();
                    for (int intIdx = 0; intIdx < paramDr[STClsTblRenmeiboEntity.COL_JYUKYUSHASHO_NO].ToString().Length; intIdx++)
                    {
                        sbJyukyushashoNo.Append(paramDr[STClsTblRenmeiboEntity.COL_JYUKYUSHASHO_NO].ToString()[intIdx]);
                        switch (intIdx)
                        {
                            case 1:
                            case 3:
                            case 9:
                                sbJyukyushashoNo.Append("－");
                                break;
                            default:
                                break;
                        }
                    }
                    // A stored value shorter than 11 characters just ends the loop early; for
                    // example a 3-character value gets only the dash after index 1.
                    this.txtJyukyushashoNo.Text = commonString.ToWide(sbJyukyushashoNo.ToString());
                }

                //受診日
                if (!SClsUtil.IsNullValue(paramDr[STClsTblRenmeiboEntity.COL_JUSHIN_YMD]))
                {
                    string retJushinnengo =
                        STClsTblNenSeiMst.GetWarekiYMD(paramDr[STClsTblRenmeiboEntity.COL_JUSHIN_YMD].ToString(), -1);
                    this.lblJushinNengo.Text = retJushinnengo.Substring(0, 2);
                    this.txtJushinY.Text = commonString.ToWide(retJushinnengo.Substring(2, 2).Replace(" ", ""));
                    this.txtJushinM.Text = commonString.ToWide(retJushinnengo.Substring(5, 2).Replace(" ", ""));
                    this.txtJushinD.Text = commonString.ToWide(retJushinnengo.Substring(8, 2).Replace(" ", ""));
                }

                //保険者番号
                int intLengthCntHokensha = 0;
                // The digit count is read first because the stored insurer number is zero-padded
                // to 8 characters and only its last count characters are shown. Example: stored
                // 00001234 with count 6 shows 001234. If the count is empty it stays 0, and
                // Substring(8) shows an empty string.
                if (!SClsUtil.IsNullValue(paramDr[STClsTblRenmeiboEntity.COL_HOKENSHA_NO_DIGIT]))
                {
                    intLengthCntHokensha = int.Parse(paramDr[STClsTblRenmeiboEntity.COL_HOKENSHA_NO_DIGIT].ToString());
                    this.txtHokenshaNoDigit.Text = paramDr[STClsTblRenmeiboEntity.COL_HOKENSHA_NO_DIGIT].ToString();
                }
                if (!SClsUtil.IsNullValue(paramDr[STClsTblRenmeiboEntity.COL_HOKENSHA_NO]))
                {
                    this.txtHokenshaNo.Text = commonString.ToWide(paramDr[STClsTblRenmeiboEntity.COL_HOKENSHA_NO].ToString().Substring(8 - intLengthCntHokensha));
                }

                //被保険者証記号
                if (!SClsUtil.IsNullValue(paramDr[STClsTblRenmeiboEntity.COL_HI_HOKENSHASHO_KIGO]))
                {
                    this.txtHiHokenshashoKigo.Text = commonString.ToWide(paramDr[STClsTblRenmeiboEntity.COL_HI_HOKENSHASHO_KIGO].ToString());
                }

                //被保険者証番号
                if (!SClsUtil.IsNullValue(paramDr[STClsTblRenmeiboEntity.COL_HI_HOKENSHASHO_NO]))
                {
                    this.txtNo.Text = commonString.ToWide(paramDr[STClsTblRenmeiboEntity.COL_HI_HOKENSHASHO_NO].ToString());
                }

                // 受給者氏名
                if (paramDr[STClsTblRenmeiboEntity.COL_JYUKYUSHA_NAME] != null)
                {
                    // Unlike the other columns this one is only checked for null, so a DBNull
                    // value becomes an empty string through ToString.
                    this.txtJyukyushaName.Text = paramDr[STClsTblRenmeiboEntity.COL_JYUKYUSHA_NAME].ToString();
                }

                //性別
                if (!SClsUtil.IsNullValue(paramDr[STClsTblRenmeiboEntity.COL_SEIBT_CD]))
                {
                    // Codes are parsed as short and widened to int; setting Text places the code
                    // master's label in the combo, which selects a matching item if there is one.
                    int intSeibt = short.Parse(paramDr[STClsTblRenmeiboEntity.COL_SEIBT_CD].ToString());
                    this.cboSeibt.Text = STClsTblCodeMst.GetDispNaiyo(4, intSeibt);
                }

                //生年月日
                if (!SClsUtil.IsNullValue(paramDr[STClsTblRenmeiboEntity.COL_BIRTH_YMD]) &&
                    !SClsUtil.IsNullValue(paramDr[STClsTblRenmeiboEntity.COL_BIRTH_NENGO_CD]))
                {
                    // The era code drives both the combo and the conversion: GetWarekiYMD takes
                    // the stored Western date and that code and returns the same fixed layout as
                    // in DefaultDisp, with year at 2–3, month at 5–6 and day at 8–9.
                    int intValue = short.Parse(paramDr[STClsTblRenmeiboEntity.COL_BIRTH_NENGO_CD].ToString());
                    this.cboBirthYMD.Text = STClsTblCodeMst.GetDispNaiyo(5, intValue);

                    string retBirthYMD = STClsTblNenSeiMst.GetWarekiYMD(
                                    paramDr[STClsTblRenmeiboEntity.COL_BIRTH_YMD].ToString(),
                                    intValue);
                    this.txtBirthY.Text = commonString.ToWide(retBirthYMD.Substring(2, 2).Replace(" ", ""));
                    this.txtBirthM.Text = commonString.ToWide(retBirthYMD.Substring(5, 2).Replace(" ", ""));
                    this.txtBirthD.Text = commonString.ToWide(retBirthYMD.Substring(8, 2).Replace(" ", ""));
                }

                //診療年月
                if (!SClsUtil.IsNullValue(paramDr[STClsTblRenmeiboEntity.COL_SHINRYO_YM]) &&
                    !SClsUtil.IsNullValue(paramDr[STClsTblRenmeiboEntity.COL_SHINRYO_NENGO_CD]))
                {
                    // For the care month the era code is passed first to GetWarekiYM, which
                    // returns the year at 0–1 and the month at 3–4.
                    int intValue = short.Parse(paramDr[STClsTblRenmeiboEntity.COL_SHINRYO_NENGO_CD].ToString());
                    this.cboShinryoYM.Text = STClsTblCodeMst.GetDispNaiyo(6, intValue);

                    string retShinryoYM = STClsTblNenSeiMst.GetWarekiYM(
                                        intValue,
                                        paramDr[STClsTblRenmeiboEntity.COL_SHINRYO_YM].ToString());
                    this.txtShinryoY.Text = commonString.ToWide(retShinryoYM.Substring(0, 2).Replace(" ", ""));
                    this.txtShinryoM.Text = commonString.ToWide(retShinryoYM.Substring(3, 2).Replace(" ", ""));
                }

                //入外区分
                if (!SClsUtil.IsNullValue(paramDr[STClsTblRenmeiboEntity.COL_NYUGAI_KB_CD]))
                {
                    // The visit type is matched by label text like sex, using code master category
                    // 3, the same category the combo was filled from.
                    int intValue = short.Parse(paramDr[STClsTblRenmeiboEntity.COL_NYUGAI_KB_CD].ToString());
                    this.cboNyugaiKb.Text = STClsTblCodeMst.GetDispNaiyo(3, intValue);
                }

                // 処方箋発行医療機関番号
                if (!SClsUtil.IsNullValue(paramDr[STClsTblRenmeiboEntity.COL_SHOHO_IRYO_KIKAN_CD]))
                {
                    this.txtShohoIryoKikanCd.Text = commonString.ToWide(paramDr[STClsTblRenmeiboEntity.COL_SHOHO_IRYO_KIKAN_CD].ToString());
                }

                // 一部負担金
                if (!SClsUtil.IsNullValue(paramDr[STClsTblRenmeiboEntity.COL_ICB_FTN_GK]))
                {
                    // An amount that does not parse as int leaves the box as it is; a parsed
                    // amount gets thousands separators, so 12345 shows as 12,345.
                    // TxtIcbFtnGk_Enter removes the commas again when the user edits.
                    int intGaku = -1;
                    if (int.TryParse(paramDr[STClsTblRenmeiboEntity.COL_ICB_FTN_GK].ToString(), out intGaku))
                    {
                        this.txtIcbFtnGk.Text = string.Format("{0:#,0}", intGaku);
                    }
                }

                // 窓口負担額０円チェック
                if (!SClsUtil.IsNullValue(paramDr[STClsTblRenmeiboEntity.COL_MADO_FTN_CHECK]))
                {
                    // The value is cast directly to bool, so this row must hold a boolean here. It
                    // is loaded before the amount because setting Checked to true runs
                    // ChkMadoFtnCheck_CheckedChanged, which writes 0 into the amount box; reading
                    // the amount afterwards keeps the stored value.
                    this.chkMadoFtnCheck.Checked = (bool)paramDr[STClsTblRenmeiboEntity.COL_MADO_FTN_CHECK];
                }

                // 窓口負担額
                if (!SClsUtil.IsNullValue(paramDr[STClsTblRenmeiboEntity.COL_MADO_FTN_GK]))
                {
                    // TryParse overwrites intGaku even on failure, but the box is assigned only
                    // when parsing succeeds, so an unparsable stored amount leaves the 0 or
                    // earlier text in place.
                    int intGaku = -1;
                    if (int.TryParse(paramDr[STClsTblRenmeiboEntity.COL_MADO_FTN_GK].ToString(), out intGaku))
                    {
                        this.txtMadoFtnGk.Text = string.Format("{0:#,0}", intGaku);
                    }
                }

                // 強制入力時チェック
                if (!SClsUtil.IsNullValue(paramDr[STClsTblRenmeiboEntity.COL_KYOSE_CHECK]))
                {
                    // Ticking this box runs ChkKyoseCheck_CheckedChanged, which makes the amount
                    // editable and disables the calculation button. If the zero-amount box is
                    // ticked too, that handler unticks it after a message. _isPressCalcBtn is
                    // still false at this point, so neither handler clears anything.
                    this.chkKyoseCheck.Checked = (bool)paramDr[STClsTblRenmeiboEntity.COL_KYOSE_CHECK];
                }

                // 修正時は登録済みの内容で窓口負担額を計算済みとみなし、
                // 計算条件の項目が変更されていないか確認する基準となる値を格納する。
                _isPressCalcBtn = true;
                // Each part has full-width spaces removed, is left-padded to 2 digits and made
                // half-width, and the result is converted to a Western date with the selected era
                // code. Example: year ５, month ３ and day １２ become 050312 before conversion.
                // CheckBirthYmd builds its comparison value with the same steps.
                string calcBirthYmd = commonString.ToHalf(this.txtBirthY.Text.Replace("\u3000", "").PadLeft(2, '0') + this.txtBirthM.Text.Replace("\u3000", "").PadLeft(2, '0') + this.txtBirthD.Text.Replace("\u3000", "").PadLeft(2, '0'));
                _btnPressBirthYmd = STClsTblNenSeiMst.GetSeirekiYMD((int)this.cboBirthYMD.SelectedValue, calcBirthYmd, false);
                // The care month snapshot is built the same way from year and month only, and
                // CheckShinryoYm repeats these steps for its comparison.
                string calcShinryoYm = commonString.ToHalf(this.txtShinryoY.Text.Replace("\u3000", "").PadLeft(2, '0') + this.txtShinryoM.Text.Replace("\u3000", "").PadLeft(2, '0'));
                _btnPressShinryoYm = STClsTblNenSeiMst.GetSeirekiYM((int)this.cboShinryoYM.SelectedValue, calcShinryoYm, false);
                // The visit type is remembered by list index, not by code, and the certificate
                // number as displayed, dashes included; CboNyugaiKb_SelectedIndexChanged and
                // JyukyushashoNoTextBox_Leave compare against exactly these forms.
                _btnPressNyugaiKbn = this.cboNyugaiKb.SelectedIndex;
                _btnPressJyukyushaNo = this.txtJyukyushashoNo.Text;

            }
            catch (Exception ex)
            {
                string error = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                error += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                error += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                error += "--------------------------------------------------" + Environment.NewLine;
                error += ex.Message;
                throw new Exception(error, ex);
            }
        }

        /// <summary>
        /// 画面表示後
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void InputData_Shown(Object sender, EventArgs e)
        {
            //請求年月ラベルと受診日が同一ならば入力前に注意を促す
            if (SClsValidate.ArgYmEqualSeikyuYm(this.lblJushinNengo.Text, this.txtJushinY.Text, this.txtJushinM.Text, null))
            {
                // Runs after the form first appears: when the visit date's year and month equal
                // the billing year-month, the user is asked to confirm, and answering no closes
                // the form before any input.
                if (!SClsCommonUtil.MsgBoxYesNo(
                        "請求年月と受診日が同一年月になっています。\r\nこのままデータ入力処理を続けても\r\nよろしいですか？"
                        , "確認"
                        , MessageBoxIcon.Question
                        , null))
                {
                    //入力画面を閉じる
                    Close();
                    return;
                }

                // Reached only after a yes answer, so the warning log records that entry went
                // ahead with matching months.
                _clsLog.Output("!!!!!【警告】[データ入力画面]：請求年月と受診日が同一年月のまま処理続行");
            }
        }
        #endregion

        #region /// <summary>受給者証番号横の検索ボタンクリック</summary>
        /// <summary>
        /// 受給者証番号欄でEnterキーを押下
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void TxtJyukyushashoNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the search button first, which runs this box's Leave
            // validation, and then starts the search.
            if (e.KeyCode == Keys.Return)
            {
                btnSearch.Focus();
                btnSearch.PerformClick();
            }
        }
        #endregion

        #region /// <summary>受給者証番号</summary>
        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void JyukyushashoNoTextBox_Leave(object sender, EventArgs e)
        {
            // バックグランドで[戻る]ボタンが押されていたら以降のルーチンは実行しない
            if (isPressBackBtn()) return;

            // An empty box skips all checks, so clearing the number never raises the change
            // warning.
            if (!string.IsNullOrEmpty(txtJyukyushashoNo.Text))
            {
                //共通位置情報取得
                STClsCommonString commonString = STClsCommonString.GetInstance();

                // The value validated is half-width with the display dashes removed;
                // isErrCheckJyukyushashoNo expects exactly 11 characters.
                string strJyukyushashoNoBuf = commonString.ToHalf(this.txtJyukyushashoNo.Text.Replace("－", ""));

                // The change warning appears only when the number passes isErrCheckJyukyushashoNo,
                // a snapshot exists, and the displayed text (dashes included) differs from the
                // snapshot. The snapshot is then cleared, so IsInputCheckOk fails until the user
                // calculates again or ticks one of the two check boxes.
                if (!this.isErrCheckJyukyushashoNo(strJyukyushashoNoBuf, true) &&
                    !SClsUtil.IsNullValue(txtJyukyushashoNo.Text) &&
                    !SClsUtil.IsNullValue(this._btnPressJyukyushaNo) &&
                    this._isPressCalcBtn &&
                    !txtJyukyushashoNo.Text.Equals(_btnPressJyukyushaNo))
                {
                    SClsCommonUtil.MsgBoxOkOnly("窓口負担額計算ボタン押下後に、\r\n受給者証番号が変更されています。\r\n窓口負担額を計算し直してください。", null, MessageBoxIcon.Exclamation, null);

                    // 窓口負担額計算ボタン押下情報を初期化
                    ResetMadoFtnBtnInfo();
                }
            }
        }

        /// <summary>
        /// 受給者証番号のエラーチェック
        /// </summary>
        /// <param name="jyukyushashoNo">受給者証番号</param>
        /// <param name="digitCheckFlg">チェックディジットをチェックするかどうか</param>
        /// <returns>true:エラーあり／false:エラーなし</returns>
        private bool isErrCheckJyukyushashoNo(string jyukyushashoNo, bool digitCheckFlg)
        {
            // 戻り値
            bool retBool = false;

            // Returns true for a wrong length, or when the first two or the next two characters
            // fail the SClsUtil existence checks. An empty string is not an error and touches no
            // control.
            try
            {
                if (!string.IsNullOrEmpty(jyukyushashoNo))
                {
                    // Only a length of exactly 11 is accepted; any other length shows a warning
                    // here, while the two code checks below show no message of their own in this
                    // method.
                    if (jyukyushashoNo.Length == 11)
                    {
                        // 国民健康保険団体連合会・事業コードの妥当性検査
                        if (SClsUtil.ExistSkcsCdCheck(jyukyushashoNo.Substring(0, 2)))
                        {
                            string jigyoCd = jyukyushashoNo.Substring(2, 2);

                            if (SClsUtil.ExistJigyoCdCheck(jigyoCd))   // 事業コードの妥当性検査
                            {
                                //チェックディジットオンの場合（テキストボックスから離れる時）
                                if (digitCheckFlg)
                                {
                                    // The last character is compared with
                                    // SClsCommonUtil.GetCheckDigit of the first ten. A mismatch
                                    // warns, colours the box pink and logs both forms, but retBool
                                    // is not set, so callers receive false. With digitCheckFlg
                                    // false, as IsInputCheckOk passes it, the comparison is
                                    // skipped.
                                    string checkDigit = jyukyushashoNo.Substring(jyukyushashoNo.Length - 1);

                                    //チェックディジットが不一致なら
                                    if (!checkDigit.Equals(SClsCommonUtil.GetCheckDigit(jyukyushashoNo.Substring(0, jyukyushashoNo.Length - 1))))
                                    {
                                        SClsCommonUtil.MsgBoxOkOnly(
                                            "受給者証番号が正しく入力されていません。",
                                            "チェックディジットエラー", MessageBoxIcon.Exclamation, null);

                                        // 受給者証番号欄を赤くする
                                        txtJyukyushashoNo.BackColor = Color.LightPink;

                                        // インフォ―メーションログ表示
                                        _clsLog.Output("受給者証番号ディジット不正（正：" +
                                                            jyukyushashoNo.Substring(0, jyukyushashoNo.Length - 1) +
                                                            SClsCommonUtil.GetCheckDigit(jyukyushashoNo.Substring(0, jyukyushashoNo.Length - 1)) +
                                                            " 誤：" + jyukyushashoNo + ")");
                                    }
                                }
                            }
                            else
                            {
                                // A failed business-code check marks the number as an error; a
                                // failed prefix check does the same in the branch below.
                                retBool = true;
                            }
                        }
                        else
                        {
                            retBool = true;
                        }
                    }
                    else
                    {
                        SClsCommonUtil.MsgBoxWarning("受給者証番号が不正です。", null);
                        retBool = true;
                    }

                    // エラーが混じっていた場合の処理
                    if (retBool)
                    {
                        // 受給者証番号のテキストボックスは入力エラーとして入力可能な状態にしておく
                        this.txtJyukyushashoNo.Enter -= new EventHandler(this.txtJyukyushashoNo.JyukyushashoNoTextBox_Enter);
                        // On error the custom box's own Enter handler is detached, the dashes are
                        // removed so the raw digits can be edited, and focus returns to the box in
                        // red with the caret at the end.
                        this.txtJyukyushashoNo.Text = this.txtJyukyushashoNo.Text.Replace("－", "");
                        txtJyukyushashoNo.Focus();
                        txtJyukyushashoNo.BackColor = Color.Red;
                        txtJyukyushashoNo.SelectionStart = txtJyukyushashoNo.Text.Length;
                    }
                    else
                    {
                        // On success the box's own Enter handler is attached again.
                        this.txtJyukyushashoNo.Enter += new EventHandler(this.txtJyukyushashoNo.JyukyushashoNoTextBox_Enter);
                    }
                }

                return retBool;
            }
            catch (Exception ex)
            {
                string error = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                error += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                error += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                error += "--------------------------------------------------" + Environment.NewLine;
                error += ex.Message;
                throw new Exception(error, ex);
            }
        }
        #endregion

        #region /// <summary>受診日</summary>
        #region /// <summary>年テキストボックス</summary>
        /// <summary>
        /// 受診日年入力欄からカーソルが離れた時
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void TxtJushinY_Leave(object sender, EventArgs e)
        {
            // Only converts non-empty text to full-width. The visit date is not an input of the
            // amount calculation, so no snapshot comparison follows.
            if (!SClsUtil.IsNullValue(txtJushinY.Text))
            {
                //共通位置情報取得
                STClsCommonString commonString = STClsCommonString.GetInstance();

                //全角に変換
                this.txtJushinY.Text = commonString.ToWide(this.txtJushinY.Text);
            }
        }
        #endregion

        #region /// <summary>月テキストボックス</summary>
        /// <summary>
        /// 受診日月入力欄からカーソルが離れた時
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void TxtJushinM_Leave(object sender, EventArgs e)
        {
            // Same full-width conversion as the year box.
            if (!SClsUtil.IsNullValue(txtJushinM.Text))
            {
                //共通位置情報取得
                STClsCommonString commonString = STClsCommonString.GetInstance();

                //全角に変換
                this.txtJushinM.Text = commonString.ToWide(this.txtJushinM.Text);
            }
        }
        #endregion

        #region /// <summary>日テキストボックス</summary>
        /// <summary>
        /// 受診日日入力欄からカーソルが離れた時
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void TxtJushinD_Leave(object sender, EventArgs e)
        {
            // Same full-width conversion as the year box.
            if (!SClsUtil.IsNullValue(txtJushinD.Text))
            {
                //共通位置情報取得
                STClsCommonString commonString = STClsCommonString.GetInstance();

                //全角に変換
                this.txtJushinD.Text = commonString.ToWide(this.txtJushinD.Text);
            }
        }
        #endregion

        #region /// <summary>テキストボックス</summary>
        /// <summary>
        /// 受診日の年テキストが変更されたら月／日テキストの背景を白に
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void TxtJushinY_TextChanged(object sender, EventArgs e)
        {
            // An edit to one part of the visit date clears the red error colour from the other
            // two, which IsInputCheckOk colours together; the edited box keeps its own colour.
            this.txtJushinM.BackColor = Color.White;
            this.txtJushinD.BackColor = Color.White;
        }

        /// <summary>
        /// 受診日の月テキストが変更されたら年／日テキストの背景を白に
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void TxtJushinM_TextChanged(object sender, EventArgs e)
        {
            // Same colour reset for the year and day boxes.
            this.txtJushinY.BackColor = Color.White;
            this.txtJushinD.BackColor = Color.White;
        }

        /// <summary>
        /// 受診日の日テキストが変更されたら年／月テキストの背景を白に
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void TxtJushinD_TextChanged(object sender, EventArgs e)
        {
            this.txtJushinY.BackColor = Color.White;
            this.txtJushinM.BackColor = Color.White;
        }
        #endregion
        #endregion

        #region /// <summary>生年月日</summary>
        #region /// <summary>年テキストボックス</summary>
        /// <summary>
        /// 生年月日年入力欄からカーソルが離れた時
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void TxtBirthY_Leave(object sender, EventArgs e)
        {
            // After widening, CheckBirthYmd compares the whole birth date with the calculation
            // snapshot; it does nothing until all three parts are filled.
            if (!SClsUtil.IsNullValue(txtBirthY.Text))
            {
                //共通位置情報取得
                STClsCommonString commonString = STClsCommonString.GetInstance();

                //全角に変換
                this.txtBirthY.Text = commonString.ToWide(this.txtBirthY.Text);

                // 生年月日欄を変更していた場合に窓口負担額計算を再度行う必要があるかの確認を行う
                CheckBirthYmd();
            }
        }
        #endregion

        #region /// <summary>月テキストボックス</summary>
        /// <summary>
        /// 生年月日月入力欄からカーソルが離れた時
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void TxtBirthM_Leave(object sender, EventArgs e)
        {
            // Same steps as the year box: widen, then compare with the snapshot.
            if (!SClsUtil.IsNullValue(txtBirthM.Text))
            {
                //共通位置情報取得
                STClsCommonString commonString = STClsCommonString.GetInstance();

                //全角に変換
                this.txtBirthM.Text = commonString.ToWide(this.txtBirthM.Text);

                // 生年月日欄を変更していた場合に窓口負担額計算を再度行う必要があるかの確認を行う
                CheckBirthYmd();
            }
        }
        #endregion

        #region /// <summary>日テキストボックス</summary>
        /// <summary>
        /// 生年月日日入力欄からカーソルが離れた時
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void TxtBirthD_Leave(object sender, EventArgs e)
        {
            // Same steps as the year box: widen, then compare with the snapshot.
            if (!SClsUtil.IsNullValue(txtBirthD.Text))
            {
                //共通位置情報取得
                STClsCommonString commonString = STClsCommonString.GetInstance();

                //全角に変換
                this.txtBirthD.Text = commonString.ToWide(this.txtBirthD.Text);

                // 生年月日欄を変更していた場合に窓口負担額計算を再度行う必要があるかの確認を行う
                CheckBirthYmd();
            }
        }
        #endregion

        #region /// <summary>テキストボックス</summary>
        /// <summary>
        /// 生年月日の年テキストが変更されたら月／日テキストの背景を白に
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void TxtBirthY_TextChanged(object sender, EventArgs e)
        {
            // Same colour reset as for the visit date, because IsInputCheckOk colours all three
            // birth boxes red together.
            this.txtBirthM.BackColor = Color.White;
            this.txtBirthD.BackColor = Color.White;
        }

        /// <summary>
        /// 生年月日の月テキストが変更されたら年／日テキストの背景を白に
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void TxtBirthM_TextChanged(object sender, EventArgs e)
        {
            this.txtBirthY.BackColor = Color.White;
            this.txtBirthD.BackColor = Color.White;
        }

        /// <summary>
        /// 生年月日の日テキストが変更されたら年／月テキストの背景を白に
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void TxtBirthD_TextChanged(object sender, EventArgs e)
        {
            this.txtBirthY.BackColor = Color.White;
            this.txtBirthM.BackColor = Color.White;
        }
        #endregion

        #region /// <summary>処理メソッド</summary>
        #region /// <summary>CheckBirthYmd</summary>
        /// <summary>
        /// 生年月日欄を変更していた場合に窓口負担額計算を再度行う必要があるかの確認を行う
        /// </summary>
        private void CheckBirthYmd()
        {
            // Warns only when all three parts are filled, a snapshot with a birth date exists, and
            // manual entry is off; while the manual box is ticked the amount is typed by hand, so
            // input changes are not checked.
            if (!SClsUtil.IsNullValue(this.txtBirthY.Text) &&
                !SClsUtil.IsNullValue(this.txtBirthM.Text) &&
                !SClsUtil.IsNullValue(this.txtBirthD.Text) &&
                this._isPressCalcBtn &&
                !SClsUtil.IsNullValue(_btnPressBirthYmd) &&
                !this.chkKyoseCheck.Checked)
            {
                // 共通位置情報取得
                STClsCommonString commonString = STClsCommonString.GetInstance();

                // Built exactly like the snapshot in InitDisp: for example ５, ３ and １２ give
                // 050312, which GetSeirekiYMD converts under the selected era code. A different
                // result shows the warning and clears the snapshot, so each change warns only
                // once.
                string checkBirthYmd = commonString.ToHalf(this.txtBirthY.Text.Replace("\u3000", "").PadLeft(2, '0') + this.txtBirthM.Text.Replace("\u3000", "").PadLeft(2, '0') + this.txtBirthD.Text.Replace("\u3000", "").PadLeft(2, '0'));
                checkBirthYmd = STClsTblNenSeiMst.GetSeirekiYMD((int)this.cboBirthYMD.SelectedValue, checkBirthYmd, false);
                if (!this._btnPressBirthYmd.Equals(checkBirthYmd))
                {
                    SClsCommonUtil.MsgBoxOkOnly("窓口負担額計算ボタン押下後に、\r\n生年月日が変更されています。\r\n窓口負担額を計算し直してください。", null, MessageBoxIcon.Exclamation, null);

                    // 窓口負担額計算ボタン押下情報を初期化
                    ResetMadoFtnBtnInfo();
                }
            }
        }
        #endregion
        #endregion
        #endregion

        #region /// <summary>診療年月</summary>
        #region /// <summary>テキストボックス</summary>
        #region /// <summary>年テキストボックス</summary>
        /// <summary>
        /// 診療年月年入力欄からカーソルが離れた時
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void TxtShinryoY_Leave(object sender, EventArgs e)
        {
            // Widens, then runs CheckShinryoYm, following the same pattern as the birth-date
            // boxes.
            if (!SClsUtil.IsNullValue(txtShinryoY.Text))
            {
                //共通位置情報取得
                STClsCommonString commonString = STClsCommonString.GetInstance();

                //全角に変換
                this.txtShinryoY.Text = commonString.ToWide(this.txtShinryoY.Text);

                // 診療年月欄を変更していた場合に窓口負担額計算を再度行う必要があるかの確認を行う
                CheckShinryoYm();
            }
        }
        #endregion

        #region /// <summary>月テキストボックス</summary>
        /// <summary>
        /// 診療年月月入力欄からカーソルが離れた時
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void TxtShinryoM_Leave(object sender, EventArgs e)
        {
            // Same steps as the year box.
            if (!SClsUtil.IsNullValue(txtShinryoM.Text))
            {
               //共通位置情報取得
                STClsCommonString commonString = STClsCommonString.GetInstance();

                //全角に変換
                this.txtShinryoM.Text = commonString.ToWide(this.txtShinryoM.Text);

                // 診療年月欄を変更していた場合に窓口負担額計算を再度行う必要があるかの確認を行う
                CheckShinryoYm();
            }
        }
        #endregion

        #region /// <summary>テキストボックス</summary>
        /// <summary>
        /// 診療年月の年テキストが変更されたら月テキストの背景を白に
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void TxtShinryoY_TextChanged(object sender, EventArgs e)
        {
            // The care month has only two parts, so each box clears only the other's error colour.
            this.txtShinryoM.BackColor = Color.White;
        }

        /// <summary>
        /// 診療年月の月テキストが変更されたら年テキストの背景を白に
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void TxtShinryoM_TextChanged(object sender, EventArgs e)
        {
            this.txtShinryoY.BackColor = Color.White;
        }
        #endregion
        #endregion

        #region /// <summary>処理メソッド</summary>
        #region /// <summary>CheckShinryoYm</summary>
        /// <summary>
        /// 診療年月欄を変更していた場合に窓口負担額計算を再度行う必要があるかの確認を行う
        /// </summary>
        private void CheckShinryoYm()
        {
            // Same guard as CheckBirthYmd, applied to the two care-month boxes.
            if (!SClsUtil.IsNullValue(this.txtShinryoY.Text) &&
                !SClsUtil.IsNullValue(this.txtShinryoM.Text) &&
                this._isPressCalcBtn &&
                !SClsUtil.IsNullValue(_btnPressShinryoYm) &&
                !this.chkKyoseCheck.Checked)
            {
                // 共通位置情報取得
                STClsCommonString commonString = STClsCommonString.GetInstance();

                // Example: year ６ and month ４ become 0604, which is then converted to the Western
                // year-month for the selected era; a mismatch with _btnPressShinryoYm warns and
                // clears the snapshot.
                string checkShinryoYm = commonString.ToHalf(this.txtShinryoY.Text.Replace("\u3000", "").PadLeft(2, '0') + this.txtShinryoM.Text.Replace("\u3000", "").PadLeft(2, '0'));
                checkShinryoYm = STClsTblNenSeiMst.GetSeirekiYM((int)this.cboShinryoYM.SelectedValue, checkShinryoYm, false);
                if (!this._btnPressShinryoYm.Equals(checkShinryoYm))
                {
                    SClsCommonUtil.MsgBoxOkOnly("窓口負担額計算ボタン押下後に、\r\n診療年月が変更されています。\r\n窓口負担額を計算し直してください。", null, MessageBoxIcon.Exclamation, null);

                    // 窓口負担額計算ボタン押下情報を初期化
                    ResetMadoFtnBtnInfo();
                }
            }
        }
        #endregion
        #endregion
        #endregion

        #region /// <summary>入外区分</summary>
        /// <summary>
        /// 入外区分が変更されたら入力情報変更している場合の注意喚起を行う
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void CboNyugaiKb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Warns only when both the new index and the remembered index are real selections (not
            // -1) and differ, a snapshot exists and manual entry is off. The comparison is by list
            // index, matching how the snapshot stores the visit type.
            if (this.cboNyugaiKb.SelectedIndex != -1 && this._btnPressNyugaiKbn != -1 && 
                this._isPressCalcBtn &&
                !this.chkKyoseCheck.Checked &&
                this.cboNyugaiKb.SelectedIndex != this._btnPressNyugaiKbn)
            {
                SClsCommonUtil.MsgBoxOkOnly("窓口負担額計算ボタン押下後に、\r\n入外区分が変更されています。\r\n窓口負担額を計算し直してください。", null, MessageBoxIcon.Exclamation, null);

                // 窓口負担額計算ボタン押下情報を初期化
                ResetMadoFtnBtnInfo();
            }
        }
        #endregion

        #region /// <summary>保険者番号</summary>
        /// <summary>
        /// エラーチェック
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void TxtHokenshaNo_Leave(object sender, EventArgs e)
        {
            // バックグランドで[戻る]ボタンが押されていたら以降のルーチンは実行しない
            if (isPressBackBtn()) return;

            // Skipped when the back button has focus. The check uses the half-width text while the
            // box is rewritten in full-width; the return value is not used here, because
            // isErrCheckHokenshaNo marks the box itself.
            if (!SClsUtil.IsNullValue(txtHokenshaNo.Text))
            {
                //共通位置情報取得
                STClsCommonString commonString = STClsCommonString.GetInstance();

                string strHokenshaNoBuf = commonString.ToHalf(this.txtHokenshaNo.Text);
                this.txtHokenshaNo.Text = commonString.ToWide(this.txtHokenshaNo.Text);

                this.isErrCheckHokenshaNo(strHokenshaNoBuf);
            }
        }

        /// <summary>
        /// 保険者番号のエラーチェック
        /// </summary>
        /// <param name="hokenshaNo">保険者番号</param>
        /// <returns>true:エラーあり／false:エラーなし</returns>
        private bool isErrCheckHokenshaNo(string hokenshaNo)
        {
            // 戻り値
            bool retBool = false;

            try
            {
                // Empty input returns false without any check. Lengths 4, 6 and 8 are accepted;
                // any other length warns, focuses the box, turns it red and returns true. A
                // 4-character number skips the check digit; 6 and 8 characters go through
                // SClsValidate.CheckDijit with the box's Tag as the field label.
                if (!SClsUtil.IsNullValue(hokenshaNo))
                {
                    //桁数の妥当性
                    if (hokenshaNo.Length != 4 &&
                        hokenshaNo.Length != 6 &&
                        hokenshaNo.Length != 8)
                    {
                        SClsCommonUtil.MsgBoxOkOnly(
                            "保険者番号の桁数が不正です。\r\n（４桁、６桁、８桁のみ登録可）",
                             "桁数エラー", MessageBoxIcon.Exclamation, null);
                        this.txtHokenshaNo.Focus();
                        this.txtHokenshaNo.BackColor = Color.Red;
                        this.txtHokenshaNo.SelectionStart = txtHokenshaNo.Text.Length;
                        retBool = true;
                    }
                    else if (hokenshaNo.Length != 4)
                    {
                        //チェックディジット
                        if (!SClsValidate.CheckDijit(hokenshaNo, this.txtHokenshaNo.Tag.ToString(), -1))
                        {
                            // A failed check digit focuses the box and turns it red without a
                            // message from this method.
                            txtHokenshaNo.Focus();
                            txtHokenshaNo.BackColor = Color.Red;
                            txtHokenshaNo.SelectionStart = txtHokenshaNo.Text.Length;
                            retBool = true;
                        }
                    }
                }

                return retBool;
            }
            catch (Exception ex)
            {
                string error = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                error += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                error += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                error += "--------------------------------------------------" + Environment.NewLine;
                error += ex.Message;
                throw new Exception(error, ex);
            }
        }
        #endregion

        #region /// <summary>被保険者証記号</summary>
        #region /// <summary>テキストボックス</summary>
        #region /// <summary>記号テキストボックス</summary>
        /// <summary>
        /// 被保険者記号欄からカーソルが離れた時
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void TxtHiHokenshashoKigo_Leave(object sender, EventArgs e)
        {
            // Only widened here. The symbol is optional on its own, but IsInputCheckOk requires
            // either it or the number box to be filled.
            if (!SClsUtil.IsNullValue(txtHiHokenshashoKigo.Text))
            {
                //共通位置情報取得
                STClsCommonString commonString = STClsCommonString.GetInstance();

                //全角に変換
                this.txtHiHokenshashoKigo.Text = commonString.ToWide(this.txtHiHokenshashoKigo.Text);
            }
        }
        #endregion
        #endregion

        #region /// <summary>記号テキストボックス</summary>
        /// <summary>
        /// 被保険者証記号テキストが変更されたら被保険者番号の背景を白に
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void TxtHiHokenshashoKigo_TextChanged(object sender, EventArgs e)
        {
            // Clears the number box's red colour because IsInputCheckOk turns both boxes red when
            // both are empty.
            this.txtNo.BackColor = Color.White;
        }
        #endregion
        #endregion

        #region /// <summary>被保険者証番号</summary>
        #region /// <summary>テキストボックス</summary>
        #region /// <summary>番号テキストボックス</summary>
        /// <summary>
        /// 被保険者証番号欄からカーソルが離れた時
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void TxtNo_Leave(object sender, EventArgs e)
        {
            // Only widened; the pairing rule with the symbol is checked on saving.
            if (!SClsUtil.IsNullValue(txtNo.Text))
            {
                //共通位置情報取得
                STClsCommonString commonString = STClsCommonString.GetInstance();

                //全角に変換
                this.txtNo.Text = commonString.ToWide(this.txtNo.Text);
            }
        }
        #endregion
        #endregion

        #region /// <summary>番号テキストボックス</summary>
        /// <summary>
        /// 被保険者証番号テキストが変更されたら被保険者証記号の背景を白に
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void TxtNo_TextChanged(object sender, EventArgs e)
        {
            // Clears the symbol box's red colour, mirroring the symbol handler.
            this.txtHiHokenshashoKigo.BackColor = Color.White;
        }
        #endregion
        #endregion

        #region /// <summary>受給者氏名／病院診療所名</summary>
        #region /// <summary>受給者氏名</summary>
        /// <summary>
        /// 受給者氏名欄からカーソルが離れた時
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void TxtJyukyushaName_Leave(object sender, EventArgs e)
        {
            // The name is widened but not validated here; its 40-character limit is checked in
            // IsInputCheckOk.
            if (!SClsUtil.IsNullValue(txtJyukyushaName.Text))
            {
                //共通位置情報取得
                STClsCommonString commonString = STClsCommonString.GetInstance();

                //全角に変換
                this.txtJyukyushaName.Text = commonString.ToWide(this.txtJyukyushaName.Text);
            }
        }
        #endregion
        #endregion

        #region /// <summary>処方箋発行医療期間</summary>
        #region /// <summary>テキストボックス</summary>
        /// <summary>
        /// 処方箋発行医療期間欄からカーソルが離れた時
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void TxtShohoIryoKikanCd_Leave(object sender, EventArgs e)
        {
            // バックグランドで[戻る]ボタンが押されていたら以降のルーチンは実行しない
            if (isPressBackBtn()) return;

            // Skipped when the back button has focus. The box is widened first, then its
            // half-width form goes through CheckDijit, and a failure focuses the box and turns it
            // red. IsInputCheckOk does not repeat this check.
            if (!SClsUtil.IsNullValue(txtShohoIryoKikanCd.Text))
            {
                //共通位置情報取得
                STClsCommonString commonString = STClsCommonString.GetInstance();

                //全角に変換
                this.txtShohoIryoKikanCd.Text = commonString.ToWide(this.txtShohoIryoKikanCd.Text);

                //チェックディジット
                if (!SClsValidate.CheckDijit(commonString.ToHalf(this.txtShohoIryoKikanCd.Text), this.txtShohoIryoKikanCd.Tag.ToString(), -1))
                {
                    txtShohoIryoKikanCd.Focus();
                    txtShohoIryoKikanCd.BackColor = Color.Red;
                    txtShohoIryoKikanCd.SelectionStart = txtShohoIryoKikanCd.Text.Length;
                }
            }
        }
        #endregion
        #endregion

        #region /// <summary>一部負担金</summary>
        #region /// <summary>一部負担金テキストボックス</summary>

        /// <summary>
        /// 一部負担金欄にフォーカスが当たった時に「,」を除く
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void TxtIcbFtnGk_Enter(object sender, EventArgs e)
        {
            // Commas are removed on entry and added back on Leave, so the user edits plain digits
            // while the box otherwise shows thousands separators.
            this.txtIcbFtnGk.Text = this.txtIcbFtnGk.Text.Replace(",", "");
        }

        /// <summary>
        /// 一部負担金欄からカーソルが離れた時
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void TxtIcbFtnGk_Leave(object sender, EventArgs e)
        {
            // Text that does not parse, such as an empty box, is left unchanged; 1234 becomes
            // 1,234.
            int intGaku = -1;
            if (int.TryParse(this.txtIcbFtnGk.Text, out intGaku))
            {
                this.txtIcbFtnGk.Text = string.Format("{0:#,0}", intGaku);
            }
        }

        /// <summary>
        /// 入力制限チェック
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void txtIcbFtnGk_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //０～９、バックスペースの文字以外は、入力をキャンセルする
            if ('0' > e.KeyChar || e.KeyChar > '9')
            {
                // Keys outside '0'–'9' are suppressed, except backspace (char 8).
                if (e.KeyChar != (char)8)
                {
                    e.Handled = true;
                }
            }
        }
        #endregion
        #endregion

        #region /// <summary>窓口負担額</summary>
        #region /// <summary>窓口負担額テキストボックス</summary>
        /// <summary>
        /// 窓口負担額欄にフォーカスが当たった時に「,」を除く
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void TxtMadoFtnGk_Enter(object sender, EventArgs e)
        {
            // TabStop is true only while MadoFtnGkEditableChange(true) is in effect, so commas are
            // stripped only when the amount can be edited by hand.
            if (this.txtMadoFtnGk.TabStop) 
            {
                this.txtMadoFtnGk.Text = this.txtMadoFtnGk.Text.Replace(",", "");
            }
        }

        /// <summary>
        /// 窓口負担額欄からカーソルが離れた時
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void TxtMadoFtnGk_Leave(object sender, EventArgs e)
        {
            // The read-only box passes through here too; an already formatted value such as 1,234
            // fails the default int parse and stays unchanged.
            int intGaku = -1;
            if (int.TryParse(this.txtMadoFtnGk.Text, out intGaku))
            {
                this.txtMadoFtnGk.Text = string.Format("{0:#,0}", intGaku);
            }
        }

        /// <summary>
        /// 入力制限チェック
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void TxtMadoFtnGk_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //０～９、バックスペースの文字以外は、入力をキャンセルする
            if ('0' > e.KeyChar || e.KeyChar > '9')
            {
                // Same digit-and-backspace filter as the co-payment box.
                if (e.KeyChar != (char)8)
                {
                    e.Handled = true;
                }
            }
        }
        #endregion

        #region /// <summary>処理メソッド</summary>
        #region /// <summary>窓口負担額の編集可否制御</summary>
        /// <summary>
        /// 「true」：背景色「White」／「TabStop＝「true」／「ReadOnly」＝「false」
        /// 「false」背景色「Gainsboro」／「TabStop＝「false」／「ReadOnly」＝「true」
        /// </summary>
        /// <param name="isEdit"></param>
        private void MadoFtnGkEditableChange(bool isEdit)
        {
            // Edit mode is used only while the manual-entry box is ticked. Otherwise the amount is
            // read-only, skipped by Tab and shaded, and only the calculation and the check-box
            // handlers write to it.
            if (isEdit)
            {
                this.txtMadoFtnGk.BackColor = Color.White;
                this.txtMadoFtnGk.TabStop = true;
                this.txtMadoFtnGk.ReadOnly = false;
            }
            else
            {
                this.txtMadoFtnGk.BackColor = Color.FromArgb(230, 230, 230);
                this.txtMadoFtnGk.TabStop = false;
                this.txtMadoFtnGk.ReadOnly = true;
            }
        }
        #endregion
        #endregion
        #endregion

        #region /// <summary>窓口負担額０円のチェック</summary>
        #region /// <summary>チェックボックス</summary>
        #region /// <summary>窓口負担額０円チェックボックス</summary>
        /// <summary>
        /// 窓口負担額０円のチェックボックスのチェック判定
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void ChkMadoFtnCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking forces the amount to 0. If manual entry was on, it is unticked after a
            // message, which runs ChkKyoseCheck_CheckedChanged: that handler makes the box
            // read-only again, clears any snapshot and re-enables the calculation button.
            // Unticking this box clears the snapshot when one exists, so a new calculation is
            // needed.
            if (this.chkMadoFtnCheck.Checked)
            {
                this.txtMadoFtnGk.Text = "0";

                // 強制入力時チェックと同時にはチェックできない
                if (this.chkKyoseCheck.Checked)
                {
                    SClsCommonUtil.MsgBoxOkOnly(
                        "窓口負担額０円／強制入力時チェックは、\r\nどちらか一方のみチェック可能です。\r\n強制入力時チェックのチェックを外します。",
                        "【注意】", MessageBoxIcon.Exclamation, null);

                    this.chkKyoseCheck.Checked = false;
                }
            }
            else
            {
                // 入力情報変更していた場合の確認の為の計算を行ったタイミングのみ窓口負担額初期化を行う
                if (_isPressCalcBtn)
                {
                    // 窓口負担額計算ボタン押下情報を初期化
                    ResetMadoFtnBtnInfo();
                }
            }
        }
        #endregion

        #region /// <summary>強制入力時チェックボックス　</summary>
        /// <summary>
        /// 強制入力時チェックボックスのチェック判定
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void ChkKyoseCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking makes the amount editable and greys out and disables the calculation button.
            // If the zero box is ticked, it is unticked after a message, and its own handler then
            // clears any snapshot. Unticking makes the amount read-only again, clears the snapshot
            // if one exists and restores the button.
            if (this.chkKyoseCheck.Checked)
            {
                // 窓口負担額の編集可否制御
                MadoFtnGkEditableChange(true);

                this.btnMadoFtnCalc.Enabled = false;
                this.btnMadoFtnCalc.BackColor = Color.Gainsboro;

                // 窓口負担額０円チェックと同時にはチェックできない
                if (this.chkMadoFtnCheck.Checked)
                {
                    SClsCommonUtil.MsgBoxOkOnly(
                        "窓口負担額０円／強制入力時チェックは、\r\nどちらか一方のみチェック可能です。\r\n窓口負担額０円のチェックを外します。",
                        "【注意】", MessageBoxIcon.Exclamation, null);

                    this.chkMadoFtnCheck.Checked = false;
                }
            }
            else
            {
                // 窓口負担額の編集可否制御
                MadoFtnGkEditableChange(false);
                
                // 入力情報変更していた場合の確認の為の計算を行ったタイミングのみ窓口負担額初期化を行う
                if (_isPressCalcBtn)
                {
                    // 窓口負担額計算ボタン押下情報を初期化
                    ResetMadoFtnBtnInfo();
                }

                this.btnMadoFtnCalc.Enabled = true;
                this.btnMadoFtnCalc.BackColor = Color.Blue;
            }
        }
        #endregion
        #endregion
        #endregion
        #region /// <summary>登録ボタン</summary>
        /// <summary>
        /// 登録ボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void BtnRegist_Click(object sender, EventArgs e)
        {
            _clsLog.Output("[入力／データ修正（詳細）画面]：登録処理開始");

            //入力チェック
            if (!IsInputCheckOk())
            {
                //エラー時は終了
                _clsLog.Output("[入力／データ修正（詳細）画面]：入力項目エラー");
                // IsInputCheckOk stops at the first failing field and has already shown a message
                // and marked that field, so nothing more is done here.
                return;
            }

            //共通位置情報取得
            STClsCommonString commonString = STClsCommonString.GetInstance();

            //再名簿テーブル生成
            STClsTblRenmeibo clsTblRenmeibo = STClsTblRenmeibo.GetInstance();
            // Clone copies only the schema, and NewRow on the copy creates a detached row, so
            // filling it changes no table until InsertOne or UpdateOneDetail receives it.
            clsTblRenmeibo.InitDataTable();
            DataRow targetDr = (STClsTblRenmeibo.GetDataTable().Clone()).NewRow();

            //SEQ
            if (_seq != -1)
            {
                // Only edited records carry a SEQ; for new input _seq stays -1 and the column
                // stays empty.
                targetDr[STClsTblRenmeiboEntity.COL_SEQ] = _seq;
            }

            //受給者証番号
            if (!SClsUtil.IsNullValue(this.txtJyukyushashoNo.Text))
            {
                // Saved half-width without dashes, which reverses the display formatting done in
                // InitDisp.
                targetDr[STClsTblRenmeiboEntity.COL_JYUKYUSHASHO_NO] = commonString.ToHalf(this.txtJyukyushashoNo.Text.Replace("－", ""));
            }

            //受診日
            if (!SClsUtil.IsNullValue(this.lblJushinNengo.Text) &&
                !SClsUtil.IsNullValue(this.txtJushinY.Text) &&
                !SClsUtil.IsNullValue(this.txtJushinM.Text) &&
                !SClsUtil.IsNullValue(this.txtJushinD.Text))
            {
                // The visit era comes from the label text through code master category 6. The date
                // parts go through the same pad-and-halve steps as elsewhere, and GetSeirekiYMD
                // then converts them.
                int intWarCode =
                    STClsTblCodeMst.GetIdFromNaiyo(6, this.lblJushinNengo.Text);
                string strYMD = commonString.ToHalf(this.txtJushinY.Text.Replace("\u3000", "").PadLeft(2, '0') + this.txtJushinM.Text.Replace("\u3000", "").PadLeft(2, '0') + this.txtJushinD.Text.Replace("\u3000", "").PadLeft(2, '0'));
                targetDr[STClsTblRenmeiboEntity.COL_JUSHIN_YMD] = STClsTblNenSeiMst.GetSeirekiYMD(intWarCode, strYMD, false);
            }

            //保険者番号
            if (!SClsUtil.IsNullValue(this.txtHokenshaNo.Text))
            {
                //保険者番号桁数
                targetDr[STClsTblRenmeiboEntity.COL_HOKENSHA_NO_DIGIT] = this.txtHokenshaNo.Text.Length;
                //保険者番号
                targetDr[STClsTblRenmeiboEntity.COL_HOKENSHA_NO] = commonString.ToHalf(this.txtHokenshaNo.Text).PadLeft(8, '0');
            }

            //被保険者証記号
            if (!SClsUtil.IsNullValue(this.txtHiHokenshashoKigo.Text))
            {
                // The symbol and number are each saved half-width only when filled. Just above,
                // the insurer number is saved left-padded with zeros to 8 characters, along with
                // its typed length as the digit count.
                targetDr[STClsTblRenmeiboEntity.COL_HI_HOKENSHASHO_KIGO] = commonString.ToHalf(this.txtHiHokenshashoKigo.Text);
            }

            //被保険者証番号
            if (!SClsUtil.IsNullValue(this.txtNo.Text))
            {
                targetDr[STClsTblRenmeiboEntity.COL_HI_HOKENSHASHO_NO] = commonString.ToHalf(this.txtNo.Text);
            }

            //受給者氏名
            if (!SClsUtil.IsNullValue(this.txtJyukyushaName.Text))
            {
                // The name is saved as typed, in full-width after Leave, without ToHalf, unlike
                // the code fields.
                targetDr[STClsTblRenmeiboEntity.COL_JYUKYUSHA_NAME] = this.txtJyukyushaName.Text;
            }

            //性別コード
            if (!SClsUtil.IsNullValue(this.cboSeibt.SelectedValue))
            {
                // The combo's bound value is stored; an unselected combo gives null, which leaves
                // the column empty.
                targetDr[STClsTblRenmeiboEntity.COL_SEIBT_CD] = this.cboSeibt.SelectedValue;
            }

            //生年月日年号
            if (!SClsUtil.IsNullValue(cboBirthYMD.SelectedValue) &&
                !SClsUtil.IsNullValue(this.txtBirthY.Text) &&
                !SClsUtil.IsNullValue(this.txtBirthM.Text) &&
                !SClsUtil.IsNullValue(this.txtBirthD.Text))
            {
                string strYMD = commonString.ToHalf(this.txtBirthY.Text.Replace("\u3000", "").PadLeft(2, '0') + this.txtBirthM.Text.Replace("\u3000", "").PadLeft(2, '0') + this.txtBirthD.Text.Replace("\u3000", "").PadLeft(2, '0'));

                //生年月日
                targetDr[STClsTblRenmeiboEntity.COL_BIRTH_YMD] =
                    STClsTblNenSeiMst.GetSeirekiYMD(
                    (int)cboBirthYMD.SelectedValue, strYMD, false);

                //生年月日年号コード
                targetDr[STClsTblRenmeiboEntity.COL_BIRTH_NENGO_CD] = (int)this.cboBirthYMD.SelectedValue;

                // Builds a display form of the birth date. For era codes 1 to 8, the first two
                // characters of the code master label are kept and the year is space-padded; for
                // any other code the label is made half-width and the year is zero-padded. Example
                // with an era code from 1 to 8 and ５, ３, １２: label prefix + ' 5年 3月12日'.
                StringBuilder sb = new StringBuilder();
                //和暦年号の場合は年号表示をそのまま、それ以外は半角で登録
                if ((int)cboBirthYMD.SelectedValue > 0 && (int)cboBirthYMD.SelectedValue < 9)
                {
                    sb.Append(STClsTblCodeMst.GetDispNaiyo(5, (int)cboBirthYMD.SelectedValue).Substring(0, 2));
                    sb.Append(commonString.ToHalf(this.txtBirthY.Text.Replace("\u3000", "").PadLeft(2, ' ')));
                }
                else
                {
                    sb.Append(commonString.ToHalf(STClsTblCodeMst.GetDispNaiyo(5, (int)cboBirthYMD.SelectedValue).Substring(0, 2)));
                    sb.Append(commonString.ToHalf(this.txtBirthY.Text.Replace("\u3000", "").PadLeft(2, '0')));
                }

                sb.Append("年");
                sb.Append(commonString.ToHalf(this.txtBirthM.Text.Replace("\u3000", "").PadLeft(2, ' ')));
                sb.Append("月");
                sb.Append(commonString.ToHalf(this.txtBirthD.Text.Replace("\u3000", "").PadLeft(2, ' ')));
                sb.Append("日");
                targetDr[STClsTblRenmeiboEntity.COL_DISP_BIRTH_YMD] = sb.ToString();
            }

            //診療年月
            if (!SClsUtil.IsNullValue(cboShinryoYM.SelectedValue) &&
                !SClsUtil.IsNullValue(this.txtShinryoY.Text) &&
                !SClsUtil.IsNullValue(this.txtShinryoM.Text))
            {
                // The Western care year-month is stored with its era code. The billing month and
                // its era are taken from system info, not from the form.
                string strYm = commonString.ToHalf(this.txtShinryoY.Text.Replace("\u3000", "").PadLeft(2, '0') + this.txtShinryoM.Text.Replace("\u3000", "").PadLeft(2, '0'));

                targetDr[STClsTblRenmeiboEntity.COL_SHINRYO_YM] =
                    STClsTblNenSeiMst.GetSeirekiYM(
                    (int)cboShinryoYM.SelectedValue, strYm, false);

                //診療年月年号コード
                targetDr[STClsTblRenmeiboEntity.COL_SHINRYO_NENGO_CD] = (int)this.cboShinryoYM.SelectedValue;
            }

            //請求年月
            targetDr[STClsTblRenmeiboEntity.COL_SEIKYU_YM] = STClsTblSysInfo.GetSeikyuYm();
            //請求年月年号
            targetDr[STClsTblRenmeiboEntity.COL_SEIKYU_NENGO_CD] = STClsTblSysInfo.GetNengo();

            //入外区分コード
            if (!SClsUtil.IsNullValue(this.cboNyugaiKb.SelectedValue))
            {
                // The visit type is stored as its int code, not the list index used in the
                // snapshot.
                targetDr[STClsTblRenmeiboEntity.COL_NYUGAI_KB_CD] = (int)this.cboNyugaiKb.SelectedValue;
            }

            //処方箋発行医療機関番号
            if (!SClsUtil.IsNullValue(this.txtShohoIryoKikanCd.Text))
            {
                targetDr[STClsTblRenmeiboEntity.COL_SHOHO_IRYO_KIKAN_CD] = commonString.ToHalf(this.txtShohoIryoKikanCd.Text);
            }

            //一部負担金
            if (!SClsUtil.IsNullValue(this.txtIcbFtnGk.Text))
            {
                // TryParse writes 0 to gak on failure, so the initial -1 never reaches the row;
                // after IsInputCheckOk the box holds digits and commas, and removing the commas
                // lets the parse succeed.
                int gak = -1;
                int.TryParse(this.txtIcbFtnGk.Text.Replace(",", ""), out gak); 
                targetDr[STClsTblRenmeiboEntity.COL_ICB_FTN_GK] = gak;
            }

            //窓口負担額
            if (SClsUtil.IsNullValue(txtMadoFtnGk.Text))
            {
                // An empty amount is written back as 0, so the display and the saved value agree.
                this.txtMadoFtnGk.Text = "0";
            }
            // As with the co-payment, a failed TryParse stores 0, not -1.
            int madoFtnGak = -1;
            int.TryParse(txtMadoFtnGk.Text.Replace(",", ""), out madoFtnGak);
            targetDr[STClsTblRenmeiboEntity.COL_MADO_FTN_GK] = madoFtnGak;

            //窓口負担額０円チェック
            targetDr[STClsTblRenmeiboEntity.COL_MADO_FTN_CHECK] = this.chkMadoFtnCheck.Checked.ToString();
            //強制入力時チェック
            targetDr[STClsTblRenmeiboEntity.COL_KYOSE_CHECK] = this.chkKyoseCheck.Checked.ToString();

            //登録作業
            try
            {
                // In new-entry mode (opened from G01-01) the row is inserted, then DefaultDisp
                // clears the form for the next record and the form stays open. In edit mode the
                // row is updated and the form closes.
                if (SessionProperty.GetBeforeGamenId().Equals("G01-01"))
                {
                    //ステータスメッセージ表示
                    StatusMessage("データ登録中....");

                    //再名簿テーブル挿入
                    clsTblRenmeibo.InsertOne(targetDr);

                    //登録完了メッセージ
                    SClsCommonUtil.MsgBoxNormal("データ登録が完了しました。", null);

                    _clsLog.Output("[入力画面]：登録処理完了");

                    //初期表示処理
                    DefaultDisp();

                    //フォーカスを受給者証番号テキストボックスに
                    txtJyukyushashoNo.Focus();

                    // The finally block still runs after this return and clears the status
                    // message.
                    return;
                }
                else
                {
                    //ステータスメッセージ表示
                    StatusMessage("データ修正中....");

                    // 再名簿テーブル更新
                    clsTblRenmeibo.UpdateOneDetail(targetDr);

                    //登録完了メッセージ
                    SClsCommonUtil.MsgBoxNormal("データ修正が完了しました。", null);

                    _clsLog.Output("***** [データ修正（詳細）画面]：処理終了 *****");

                    // このフォームを閉じてメインフォームに戻る
                    Close();
                    return;
                }
            }
            catch
            {
                //完了の失敗メッセージ
                SClsCommonUtil.MsgBoxAbnormal((SessionProperty.GetBeforeGamenId().Equals("G01-01") ? "データ登録" : "データ修正") + "に失敗しました。", null);

                // Any exception from the insert or update is caught here, then reported and
                // logged; the form stays open with the entered values.
                _clsLog.Output("!!!!![異常終了] [入力／データ修正（詳細）画面]：登録処理失敗");
            }
            finally
            {
                //ステータスメッセージ
                StatusMessage(null);
            }
        }

        /// <summary>
        /// 入力項目チェック
        /// </summary>
        /// <returns>true:正常,false:エラー</returns>
        private bool IsInputCheckOk()
        {
            //必須コントロールの配列
            string[] check = new string[] 
            {
                this.txtJyukyushashoNo.Name,
                this.txtJushinY.Name,
                this.txtJushinM.Name,
                this.txtJushinD.Name,
                this.txtHokenshaNo.Name,
                this.txtJyukyushaName.Name,
                this.cboSeibt.Name,
                this.cboBirthYMD.Name,
                this.txtBirthY.Name,
                this.txtBirthM.Name,
                this.txtBirthD.Name,
                this.cboShinryoYM.Name,
                this.txtShinryoY.Name,
                this.txtShinryoM.Name,
                this.cboNyugaiKb.Name,
                this.txtIcbFtnGk.Name
            };

            // Checks run in a fixed order and stop at the first failure: required fields,
            // symbol-or-number, certificate number, insurer number, name length, visit date, birth
            // date, care month, then the amount rules.
            try
            {
                //必須チェック
                if (!SClsValidate.RequiredCheck(check))
                {
                    // RequiredCheck receives control names, not values.
                    return false;
                }

                // 被保険者証記号と番号のどちらかは必須
                if ( SClsUtil.IsNullValue(txtHiHokenshashoKigo.Text) && SClsUtil.IsNullValue(txtNo.Text)) {
                    // Symbol and number may each be empty, but not both. Both boxes turn red, and
                    // each box's TextChanged handler clears the other's colour once one of them is
                    // typed in.
                    SClsCommonUtil.MsgBoxOkOnly("被保険者証記号、番号がどちらも入力されていません。", "必須エラー", MessageBoxIcon.Exclamation, null);
                    txtHiHokenshashoKigo.Focus();
                    txtHiHokenshashoKigo.BackColor = Color.Red;
                    txtNo.BackColor = Color.Red;
                    return false;
                }

                //共通位置情報取得
                STClsCommonString commonString = STClsCommonString.GetInstance();

                #region /// <summary>受給者証番号エラーチェック</summary>
                // 判定用変数に設定
                string strJyukyushashoNo = commonString.ToHalf(this.txtJyukyushashoNo.Text.Replace("－", ""));
                // 受給者証番号のエラーチェック
                if (this.isErrCheckJyukyushashoNo(strJyukyushashoNo,false))
                {
                    // Passing false skips the check-digit comparison, so only the length and the
                    // two code checks can block saving here.
                    return false;
                }
                #endregion

                #region /// <summary>保険者番号エラーチェック</summary>
                string strHokenshaNo = commonString.ToHalf(this.txtHokenshaNo.Text);
                if (this.isErrCheckHokenshaNo(strHokenshaNo))
                {
                    // Applies the same 4/6/8 length and check-digit rule as the Leave handler.
                    return false;
                }
                #endregion

                #region /// <summary>受給者氏名</summary>
                //文字数チェック
                if (!SClsValidate.LengthCheck(this.txtJyukyushaName.Text, this.txtJyukyushaName.Tag.ToString(), 40, 0, -1))
                {
                    // The name is limited to 40 characters, the same as the box's MaxLength.
                    txtJyukyushaName.Focus();
                    txtJyukyushaName.BackColor = Color.Red;
                    txtJyukyushaName.SelectionStart = txtJyukyushaName.Text.Length;
                    return false;
                }
                #endregion

                #region /// <summary>受診日</summary>
                //年号
                int intWarCode = STClsTblCodeMst.GetIdFromNaiyo(6, this.lblJushinNengo.Text);
                //年月日
                string strYMD = commonString.ToHalf(this.txtJushinY.Text.Replace("\u3000", "").PadLeft(2, '0') + this.txtJushinM.Text.Replace("\u3000", "").PadLeft(2, '0') + this.txtJushinD.Text.Replace("\u3000", "").PadLeft(2, '0'));
                // This conversion passes true, unlike the display paths, and its result is what
                // CheckDateYmd validates and what is later sliced after removing slashes.
                strYMD = STClsTblNenSeiMst.GetSeirekiYMD(intWarCode, strYMD, true);
                //日付妥当性チェック
                if (!SClsValidate.CheckDateYmd(strYMD, this.lblJushinYMD.Tag.ToString(), true, true, -1))
                {
                    txtJushinY.Focus();
                    txtJushinY.BackColor = Color.Red;
                    txtJushinM.BackColor = Color.Red;
                    txtJushinD.BackColor = Color.Red;
                    txtJushinY.SelectionStart = txtJushinY.Text.Length;
                    return false;
                }

                //令和ならば
                if (intWarCode == 5)
                {
                    // For era code 5, a converted year-month before 201905 is rejected. Example:
                    // an entry converting to 2019/04/30 gives 201904, which is below 201905 and
                    // fails.
                    if (int.Parse(strYMD.Replace("/", "").Substring(0, 6)) < 201905)
                    {
                        SClsCommonUtil.MsgBoxOkOnly("受診日が正しく入力されていません。", "年月不正",
                        MessageBoxIcon.Exclamation, null);

                        //入力エラーのログを出力する
                        _clsLog.Output("[請求年月切替画面]：請求年月入力エラー");
                        return false;
                    }
                }

                // A year of ０ is rejected for any era.
                if (txtJushinY.Text.Replace("\u3000", "").Equals("０"))
                {
                    SClsCommonUtil.MsgBoxOkOnly("受診日が正しく入力されていません。", "年月不正",
                    MessageBoxIcon.Exclamation, null);

                    //入力エラーのログを出力する
                    _clsLog.Output("[請求年月切替画面]：請求年月入力エラー");
                    return false;
                }
                #endregion

                #region /// <summary>生年月日</summary>
                //年月日
                string strYMDBirth = commonString.ToHalf(this.txtBirthY.Text.Replace("\u3000", "").PadLeft(2, '0') + this.txtBirthM.Text.Replace("\u3000", "").PadLeft(2, '0') + this.txtBirthD.Text.Replace("\u3000", "").PadLeft(2, '0'));
                // The birth date follows the same steps as the visit date, but with the selected
                // era code and a different fourth argument to CheckDateYmd.
                strYMDBirth = STClsTblNenSeiMst.GetSeirekiYMD((int)this.cboBirthYMD.SelectedValue, strYMDBirth, true);
                //日付妥当性チェック
                if (!SClsValidate.CheckDateYmd(strYMDBirth, this.lblBirthYMD.Tag.ToString(), true, false, -1))
                {
                    txtBirthY.Focus();
                    txtBirthY.BackColor = Color.Red;
                    txtBirthM.BackColor = Color.Red;
                    txtBirthD.BackColor = Color.Red;
                    txtBirthY.SelectionStart = txtBirthY.Text.Length;
                    return false;
                }

                //令和ならば
                if ((int)this.cboBirthYMD.SelectedValue == 5)
                {
                    // Same era-code-5 lower bound, applied to the birth date.
                    if (int.Parse(strYMDBirth.Replace("/", "").Substring(0, 6)) < 201905)
                    {
                        SClsCommonUtil.MsgBoxOkOnly("生年月日が正しく入力されていません。", "年月不正",
                        MessageBoxIcon.Exclamation, null);

                        //入力エラーのログを出力する
                        _clsLog.Output("[請求年月切替画面]：請求年月入力エラー");
                        return false;
                    }
                }

                // A birth year of ０ is rejected, as for the visit date.
                if (txtBirthY.Text.Replace("\u3000", "").Equals("０"))
                {
                    SClsCommonUtil.MsgBoxOkOnly("生年月日が正しく入力されていません。", "年月不正",
                    MessageBoxIcon.Exclamation, null);

                    //入力エラーのログを出力する
                    _clsLog.Output("[請求年月切替画面]：請求年月入力エラー");
                    return false;
                }
                #endregion

                #region /// <summary>診療年月</summary>
                //年月
                string strYM = commonString.ToHalf(this.txtShinryoY.Text.Replace("\u3000", "").PadLeft(2, '0') + this.txtShinryoM.Text.Replace("\u3000", "").PadLeft(2, '0'));
                // The care month follows the same pattern, using CheckDateYm with year and month
                // only.
                strYM = STClsTblNenSeiMst.GetSeirekiYM((int)this.cboShinryoYM.SelectedValue, strYM, true);

                //日付妥当性チェック
                if (!SClsValidate.CheckDateYm(strYM, this.lblShinryoYM.Tag.ToString(), true, true))
                {
                    txtShinryoY.Focus();
                    txtShinryoY.BackColor = Color.Red;
                    txtShinryoM.BackColor = Color.Red;
                    txtShinryoY.SelectionStart = txtShinryoY.Text.Length;
                    return false;
                }

                //令和ならば
                if ((int)this.cboShinryoYM.SelectedValue == 5)
                {
                    // Same era-code-5 lower bound, applied to the care month.
                    if (int.Parse(strYM.Replace("/", "").Substring(0, 6)) < 201905)
                    {
                        SClsCommonUtil.MsgBoxOkOnly("診療年月が正しく入力されていません。", "年月不正",
                        MessageBoxIcon.Exclamation, null);

                        //入力エラーのログを出力する
                        _clsLog.Output("[請求年月切替画面]：請求年月入力エラー");
                        return false;
                    }
                }

                // A care year of ０ is rejected.
                if (txtShinryoY.Text.Replace("\u3000", "").Equals("０"))
                {
                    SClsCommonUtil.MsgBoxOkOnly("診療年月が正しく入力されていません。", "年月不正",
                    MessageBoxIcon.Exclamation, null);

                    //入力エラーのログを出力する
                    _clsLog.Output("[請求年月切替画面]：請求年月入力エラー");
                    return false;
                }
                #endregion

                #region /// <summary>窓口負担額０円チェック・強制入力時チェック</summary>
                // 強制入力時チェックボックスにチェックを入れたら窓口負担額入力必須
                if (this.chkKyoseCheck.Checked)
                {
                    // With manual entry ticked, the amount box itself becomes required.
                    if (!SClsValidate.RequiredCheck(new string[] { this.txtMadoFtnGk.Name }))
                    {
                        txtMadoFtnGk.Focus();
                        txtMadoFtnGk.BackColor = Color.Red;
                        txtMadoFtnGk.SelectionStart = txtShohoIryoKikanCd.Text.Length;
                        return false;
                    }
                }

                // 計算、又は計算前提情報を基に窓口負担額１円以上を確認したことを前提とし計算ボタン押下有無を確認する
                if (!this._isPressCalcBtn && !this.chkMadoFtnCheck.Checked && !this.chkKyoseCheck.Checked)
                {
                    // Saving without a calculation is allowed only when the zero box or the manual
                    // box is ticked; otherwise focus moves to the calculation button. Any change
                    // handler that clears the snapshot brings the form back to this state.
                    SClsCommonUtil.MsgBoxOkOnly("窓口負担額計算ボタンが押されていません。\r\n自動計算しない場合、\r\n強制入力時チェックにチェックを入れ、\r\n窓口負担額に金額（カンマ無し）を入力してください。", "窓口負担額エラー", MessageBoxIcon.Exclamation, null);
                    btnMadoFtnCalc.Focus();

                    return false;
                }
                #endregion

                return true;
            }
            catch (Exception ex)
            {
                string error = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                error += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                error += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                error += "--------------------------------------------------" + Environment.NewLine;
                error += ex.Message;
                throw new Exception(error, ex);
            }
        }
        #endregion

        #region /// <summary>検索ボタン</summary>
        /// <summary>
        /// 検索ボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            _clsLog.Output("[入力／データ修正（詳細）画面]：検索処理開始");

            //ステータスメッセージ表示
            StatusMessage("検索中...");

            //必須チェック
            if (SClsValidate.RequiredCheck(new string[] { this.txtJyukyushashoNo.Name }))
            {
                //共通位置情報取得
                STClsCommonString commonString = STClsCommonString.GetInstance();

                // Searches by certificate number alone, half-width and without dashes, and uses
                // only the first row returned. Visit date, care month, visit type and amounts are
                // not filled from it, and after a hit the calculation snapshot is cleared because
                // the birth date may have changed.
                string strJyukyushashoNoBuf = "";
                if (!string.IsNullOrEmpty(txtJyukyushashoNo.Text))
                {
                    strJyukyushashoNoBuf = commonString.ToHalf(this.txtJyukyushashoNo.Text.Replace("－", ""));
                }
                //検索
                DataTable dtTblRenmeibo = STClsTblRenmeibo.GetInstance().JyokenSearch(strJyukyushashoNoBuf);
                // A null result and zero rows are handled alike: a message, a log line and no
                // change to the form.
                if ( dtTblRenmeibo == null || dtTblRenmeibo.Rows.Count == 0 )
                {
                    SClsCommonUtil.MsgBoxOkOnly("該当するデータがありませんでした。", "検索", MessageBoxIcon.None, null);

                    _clsLog.Output("[入力／データ修正（詳細）画面]：検索処理結果０件");
                }
                else //検索結果
                {
                    DataRow dr = dtTblRenmeibo.Rows[0];

                    //保険者番号
                    if (!SClsUtil.IsNullValue(dr[STClsTblRenmeiboEntity.COL_HOKENSHA_NO]))
                    {
                        // Same digit-count slicing as in InitDisp: only the last count characters
                        // of the stored 8-character insurer number are shown.
                        int intLengthCntHokensha = 0;
                        if (!SClsUtil.IsNullValue(dr[STClsTblRenmeiboEntity.COL_HOKENSHA_NO_DIGIT]))
                        {
                            intLengthCntHokensha = int.Parse(dr[STClsTblRenmeiboEntity.COL_HOKENSHA_NO_DIGIT].ToString());
                            this.txtHokenshaNoDigit.Text = dr[STClsTblRenmeiboEntity.COL_HOKENSHA_NO_DIGIT].ToString();
                        }
                        this.txtHokenshaNo.Text = commonString.ToWide(dr[STClsTblRenmeiboEntity.COL_HOKENSHA_NO].ToString().Substring(8 - intLengthCntHokensha));
                        // Each field filled from the record also has any red error colour cleared.
                        this.txtHokenshaNo.BackColor = Color.White;
                    }
                    //被保険者証記号
                    if (!SClsUtil.IsNullValue(dr[STClsTblRenmeiboEntity.COL_HI_HOKENSHASHO_KIGO]))
                    {
                        this.txtHiHokenshashoKigo.Text = commonString.ToWide(dr[STClsTblRenmeiboEntity.COL_HI_HOKENSHASHO_KIGO].ToString());
                        this.txtHiHokenshashoKigo.BackColor = Color.White;
                    }
                    //被保険者証番号
                    if (!SClsUtil.IsNullValue(dr[STClsTblRenmeiboEntity.COL_HI_HOKENSHASHO_NO]))
                    {
                        this.txtNo.Text = commonString.ToWide(dr[STClsTblRenmeiboEntity.COL_HI_HOKENSHASHO_NO].ToString());
                        this.txtNo.BackColor = Color.White;
                    }
                    //受給者氏名
                    if (!SClsUtil.IsNullValue(dr[STClsTblRenmeiboEntity.COL_JYUKYUSHA_NAME]))
                    {
                        this.txtJyukyushaName.Text = dr[STClsTblRenmeiboEntity.COL_JYUKYUSHA_NAME].ToString();
                        this.txtJyukyushaName.BackColor = Color.White;
                    }
                    //性別
                    if (!SClsUtil.IsNullValue(dr[STClsTblRenmeiboEntity.COL_SEIBT_CD]))
                    {
                        int intSeibt = short.Parse(dr[STClsTblRenmeiboEntity.COL_SEIBT_CD].ToString());
                        // Here the combo is set by SelectedValue (the code), while InitDisp sets
                        // its Text (the label).
                        this.cboSeibt.SelectedValue = intSeibt;
                        this.cboSeibt.BackColor = Color.White;
                    }
                    //生年月日
                    if (!SClsUtil.IsNullValue(dr[STClsTblRenmeiboEntity.COL_BIRTH_YMD]) &&
                        !SClsUtil.IsNullValue(dr[STClsTblRenmeiboEntity.COL_BIRTH_NENGO_CD]))
                    {
                        int intValue = short.Parse(dr[STClsTblRenmeiboEntity.COL_BIRTH_NENGO_CD].ToString());
                        // The era code selects the combo by value, and the same code goes to
                        // GetWarekiYMD, whose fixed positions fill the three boxes below.
                        this.cboBirthYMD.SelectedValue = intValue;
                        string retBirthYMD = STClsTblNenSeiMst.GetWarekiYMD(
                                    dr[STClsTblRenmeiboEntity.COL_BIRTH_YMD].ToString(),
                                    short.Parse(dr[STClsTblRenmeiboEntity.COL_BIRTH_NENGO_CD].ToString()));
                        this.txtBirthY.Text = commonString.ToWide(retBirthYMD.Substring(2, 2).Replace(" ", ""));
                        this.txtBirthM.Text = commonString.ToWide(retBirthYMD.Substring(5, 2).Replace(" ", ""));
                        this.txtBirthD.Text = commonString.ToWide(retBirthYMD.Substring(8, 2).Replace(" ", ""));
                        // 生年月日の背景色を設定
                        this.cboBirthYMD.BackColor = Color.White;
                        this.txtBirthY.BackColor = Color.White;
                        this.txtBirthM.BackColor = Color.White;
                        this.txtBirthD.BackColor = Color.White;
                    }

                    // 窓口負担額計算押下情報を初期化
                    ResetMadoFtnBtnInfo();
                }
            }
            else
            {
                // A failed required check returns focus to the certificate box.
                txtJyukyushashoNo.Focus();
            }

            //ステータスメッセージ
            StatusMessage(null);

            _clsLog.Output("[入力／データ修正（詳細）画面]：検索処理終了");
        }
        #endregion
        #region /// <summary>窓口負担額計算ボタン</summary>
        #region /// <summary>処理メソッド</summary>
        #region /// <summary>ResetMadoFtnBtnInfo</summary>
        /// <summary>
        /// 窓口負担額計算ボタン押下情報を初期化
        /// </summary>
        private void ResetMadoFtnBtnInfo()
        {
            // Restores the state with no calculation. false, an empty string and -1 are the values
            // every change check treats as nothing to compare against, so no change warning can
            // appear until the next calculation.
            _isPressCalcBtn = false;
            _btnPressBirthYmd = "";
            _btnPressShinryoYm = "";
            _btnPressNyugaiKbn = -1;
            _btnPressJyukyushaNo = "";
        }
        #endregion
        #endregion
        #region /// <summary>窓口負担額計算ボタン</summary>
        /// <summary>
        /// 窓口負担額計算ボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void BtnMadoFtnCalc_Click(object sender, EventArgs e)
        {
            _clsLog.Output("[入力／データ修正（詳細）画面]：窓口負担額計算処理開始");

            //ステータスメッセージ表示
            StatusMessage("窓口負担額計算中...");

            //必須コントロールの配列（「被保険者証記号」と「被保険者証番号」は任意）
            string[] check = new string[] 
            {
                this.txtJyukyushashoNo.Name,
                this.txtHokenshaNo.Name,
                this.cboBirthYMD.Name,
                this.txtBirthY.Name,
                this.txtBirthM.Name,
                this.txtBirthD.Name,
                this.cboShinryoYM.Name,
                this.txtShinryoY.Name,
                this.txtShinryoM.Name,
                this.cboNyugaiKb.Name,
                this.txtIcbFtnGk.Name
            };

            // Validation mirrors IsInputCheckOk but leaves out name, sex and visit date. Each
            // failure returns early, and the finally block still clears the status message and
            // logs the end.
            try
            {
                //必須チェック
                if (!SClsValidate.RequiredCheck(check))
                {
                    return;
                }

                // 被保険者証記号と番号のどちらかは必須
                if (SClsUtil.IsNullValue(txtHiHokenshashoKigo.Text) && SClsUtil.IsNullValue(txtNo.Text))
                {
                    // Unlike IsInputCheckOk, no box is focused or coloured here.
                    SClsCommonUtil.MsgBoxOkOnly("被保険者証記号、番号がどちらも入力されていません。", "必須エラー", MessageBoxIcon.Exclamation, null);
                    return;
                }

                //共通位置情報取得
                STClsCommonString commonString = STClsCommonString.GetInstance();

                //受給者証番号
                string strJyukyushashoNo = commonString.ToHalf(this.txtJyukyushashoNo.Text.Replace("－", ""));
                //文字列の長さ
                if (!SClsValidate.LengthCheck(strJyukyushashoNo, this.txtJyukyushashoNo.Tag.ToString(), 11, 11, -1))
                {
                    // The certificate number must be exactly 11 half-width characters; both length
                    // limits passed are 11.
                    return;
                }

                //生年月日
                string strYMDBirth = commonString.ToHalf(this.txtBirthY.Text.Replace("\u3000", "").PadLeft(2, '0') + this.txtBirthM.Text.Replace("\u3000", "").PadLeft(2, '0') + this.txtBirthD.Text.Replace("\u3000", "").PadLeft(2, '0'));
                //西暦に変換
                strYMDBirth = STClsTblNenSeiMst.GetSeirekiYMD((int)this.cboBirthYMD.SelectedValue, strYMDBirth, true);
                //日付妥当性チェック
                if (!SClsValidate.CheckDateYmd(strYMDBirth, this.lblBirthYMD.Tag.ToString(), true, false, -1))
                {
                    return;
                }
                // With the slashes removed this is an 8-digit yyyyMMdd value, compared as an
                // integer with the age thresholds and kept as the snapshot.
                strYMDBirth = strYMDBirth.Replace("/", "");

                //診療年月
                string strYM = commonString.ToHalf(this.txtShinryoY.Text.Replace("\u3000", "").PadLeft(2, '0') + this.txtShinryoM.Text.Replace("\u3000", "").PadLeft(2, '0'));
                //西暦に変換
                strYM = STClsTblNenSeiMst.GetSeirekiYM((int)this.cboShinryoYM.SelectedValue, strYM, true);
                //日付妥当性チェック
                if (!SClsValidate.CheckDateYm(strYM, this.lblShinryoYM.Tag.ToString(), true, true))
                {
                    return;
                }

                //令和ならば
                if ((int)this.cboShinryoYM.SelectedValue == 5)
                {
                    // Same era-code-5 lower bound as in IsInputCheckOk.
                    if (int.Parse(strYM.Replace("/", "").Substring(0, 6)) < 201905)
                    {
                        SClsCommonUtil.MsgBoxOkOnly("診療年月が正しく入力されていません。", "年月不正",
                        MessageBoxIcon.Exclamation, null);

                        //入力エラーのログを出力する
                        _clsLog.Output("[請求年月切替画面]：請求年月入力エラー");
                        return;
                    }
                }

                if (txtShinryoY.Text.Replace("\u3000", "").Equals("０"))
                {
                    SClsCommonUtil.MsgBoxOkOnly("診療年月が正しく入力されていません。", "年月不正",
                    MessageBoxIcon.Exclamation, null);

                    //入力エラーのログを出力する
                    _clsLog.Output("[請求年月切替画面]：請求年月入力エラー");
                    return;
                }

                // From here on strYM is yyyyMM; FtngkCalc appends 01 to make a first-of-month
                // date.
                strYM = strYM.Replace("/", "");


                //3歳未満でなければ窓口負担額を計算
                if (!SClsUtil.Is3Miman(strYMDBirth, strYM))
                {
                    //就学判定
                    bool isShogaku = SClsUtil.IsShogaku(strYMDBirth, strYM, strJyukyushashoNo);

                    //算定用年齢
                    int nenreiSanCode = 0;

                    // Age bracket from birth date and care month, with April 1 boundaries. Each
                    // threshold is April 1 of the care year minus 6, 12, 15 or 18 years, as
                    // yyyyMMdd; from January to March every threshold moves back one more year
                    // (minus 10000). The first threshold the birth date is strictly after gives 6,
                    // 12, 15 or 18, and 0 means none matched.
                    int intNenDiv = int.Parse(strYM.Substring(0, 4)); //診療年月の年を抜き出す
                    // Example: care month 202406 gives 20180401, 20120401, 20090401 and 20060401.
                    // A birth date of 20150510 is not after 20180401 but is after 20120401, so the
                    // code is 12. For 202402 the same birth date is compared with 20170401 and
                    // 20110401 and also gets 12.
                    int intShogaku1 = (intNenDiv - 6) * 10000 + 401;               //6歳の基準日
                    int intShogaku2 = (intNenDiv - 12) * 10000 + 401;              //12歳の基準日
                    int intZyunkou = (intNenDiv - 15) * 10000 + 401;               //15歳の基準日
                    int intKounen = (intNenDiv - 18) * 10000 + 401;                //18歳の基準日

                    //年度開始月以降かどうか判定。
                    int intMonDiv = int.Parse(strYM.Substring(4, 2).TrimStart(new Char[] { '0', }));

                    // intMonDiv is the month number without a leading zero. Because the
                    // comparisons are strict, a birth date exactly on a threshold is tested
                    // against the next, older one.
                    if (intMonDiv < 4)
                    {
                        //1月～3月なら、前年度末基準で設定
                        if (int.Parse(strYMDBirth) > intShogaku1 - 10000)
                        {
                            nenreiSanCode = 6;
                        }
                        else if (int.Parse(strYMDBirth) > intShogaku2 - 10000)
                        {
                            nenreiSanCode = 12;
                        }
                        else if (int.Parse(strYMDBirth) > intZyunkou - 10000)
                        {
                            nenreiSanCode = 15;
                        }
                        else if (int.Parse(strYMDBirth) > intKounen - 10000)
                        {
                            nenreiSanCode = 18;
                        }
                    }
                    else
                    {
                        //年度開始月以降なら、当年度末基準で設定
                        if (int.Parse(strYMDBirth) > intShogaku1)
                        {
                            nenreiSanCode = 6;
                        }
                        else if (int.Parse(strYMDBirth) > intShogaku2)
                        {
                            nenreiSanCode = 12;
                        }
                        else if (int.Parse(strYMDBirth) > intZyunkou)
                        {
                            nenreiSanCode = 15;
                        }
                        else if (int.Parse(strYMDBirth) > intKounen)
                        {
                            nenreiSanCode = 18;
                        }
                    }

                    //事業コードが20又は70の場合は年齢を算定に用いない
                    if (strJyukyushashoNo.Substring(2, 2).Equals("20") || strJyukyushashoNo.Substring(2, 2).Equals("70"))
                    {
                        // For business codes 20 and 70 (characters 2–3 of the certificate number),
                        // age is not used and 0 is passed.
                        nenreiSanCode = 0;
                    }

                    //窓口負担額計算
                    int retMadoFtnGk = this.FtngkCalc(isShogaku, strYM, nenreiSanCode);

                    // Results -1, -2 and -3 each show a message that depends on isShogaku, copy
                    // the co-payment into the amount, untick the zero box and mark the calculation
                    // as done. They then return before the snapshot fields are set, so the later
                    // change checks find an empty snapshot and stay silent.
                    if (retMadoFtnGk == -1)
                    {
                        if (isShogaku)
                        {
                            SClsCommonUtil.MsgBoxWarning("事業コードが現物給付の対象外の可能性があります。\r\n受給者証の記載内容を確認してください。\r\n\r\n現物給付として入力する場合は、お手数ですが\r\n強制入力時チェックにチェックを入れ、\r\n受給者証の記載内容に従って計算のうえ、\r\n手動で窓口負担額を入力してください。", null);

                            //窓口負担額テーブルに該当する金額が無いログを出力する
                            _clsLog.Output("!!!!!【警告】 [入力／データ修正（詳細）画面]：窓口負担額テーブルに該当する金額が登録されてません。対象受給者証番号[" + (strJyukyushashoNo) + "]診療年月[" + strYM + "]生年月日[" + strYMDBirth + "]入外区分[" + cboNyugaiKb.SelectedItem + "]");
                        }
                        else
                        {
                            SClsCommonUtil.MsgBoxWarning("現物給付対象ではありません。\r\n窓口負担額は一部負担金と同額で表示されます。", null);

                            //窓口負担額テーブルに該当する金額が無いログを出力する
                            _clsLog.Output("!!!!!【警告】 [入力／データ修正（詳細）画面]：窓口負担額テーブルに該当する金額が登録されてません。対象受給者証番号[" + (strJyukyushashoNo) + "]診療年月[" + strYM + "]生年月日[" + strYMDBirth + "]入外区分[" + cboNyugaiKb.SelectedItem + "]");
                        }
                        // Unticking the zero box here runs its handler, which clears any earlier
                        // snapshot before _isPressCalcBtn is set to true again just below.
                        this.txtMadoFtnGk.Text = this.txtIcbFtnGk.Text;
                        this.chkMadoFtnCheck.Checked = false;

                        // 計算ボタン押下済みとする
                        _isPressCalcBtn = true;

                        return;
                    }
                    else if (retMadoFtnGk == -2)
                    {
                        if (isShogaku)
                        {
                            SClsCommonUtil.MsgBoxWarning("現物給付対象ではありません。\r\n窓口負担額は一部負担金と同額で表示されます。", null);

                            //窓口負担額テーブルに該当する金額が無いログを出力する
                            _clsLog.Output("!!!!!【警告】 [入力／データ修正（詳細）画面]：窓口負担額テーブルに該当する金額が登録されてません。対象受給者証番号[" + (strJyukyushashoNo) + "]診療年月[" + strYM + "]生年月日[" + strYMDBirth + "]入外区分[" + cboNyugaiKb.SelectedItem + "]");
                        }
                        else
                        {
                            SClsCommonUtil.MsgBoxWarning("現物給付対象ではありません。\r\n窓口負担額は一部負担金と同額で表示されます。", null);

                            //窓口負担額テーブルに該当する金額が無いログを出力する
                            _clsLog.Output("!!!!!【警告】 [入力／データ修正（詳細）画面]：窓口負担額テーブルに該当する金額が登録されてません。対象受給者証番号[" + (strJyukyushashoNo) + "]診療年月[" + strYM + "]生年月日[" + strYMDBirth + "]入外区分[" + cboNyugaiKb.SelectedItem + "]");
                        }
                        this.txtMadoFtnGk.Text = this.txtIcbFtnGk.Text;
                        this.chkMadoFtnCheck.Checked = false;

                        // 計算ボタン押下済みとする
                        _isPressCalcBtn = true;

                        return;
                    }
                    else if (retMadoFtnGk == -3)
                    {
                        if (isShogaku)
                        {
                            SClsCommonUtil.MsgBoxWarning("自動計算が不可能な事業コードです。\r\nお手数ですが、強制入力時チェックにチェックを入れ、\r\n受給者証の記載内容に従って計算のうえ、\r\n手動で窓口負担額を入力してください。", null);

                            //窓口負担額テーブルに該当する金額が無いログを出力する
                            _clsLog.Output("!!!!!【警告】 [入力／データ修正（詳細）画面]：窓口負担額テーブルに該当する金額が登録されてません。対象受給者証番号[" + (strJyukyushashoNo) + "]診療年月[" + strYM + "]生年月日[" + strYMDBirth + "]入外区分[" + cboNyugaiKb.SelectedItem + "]");
                        }
                        else
                        {
                            SClsCommonUtil.MsgBoxWarning("現物給付対象ではありません。\r\n窓口負担額は一部負担金と同額で表示されます。", null);

                            //窓口負担額テーブルに該当する金額が無いログを出力する
                            _clsLog.Output("!!!!!【警告】 [入力／データ修正（詳細）画面]：窓口負担額テーブルに該当する金額が登録されてません。対象受給者証番号[" + (strJyukyushashoNo) + "]診療年月[" + strYM + "]生年月日[" + strYMDBirth + "]入外区分[" + cboNyugaiKb.SelectedItem + "]");
                        }
                        this.txtMadoFtnGk.Text = this.txtIcbFtnGk.Text;
                        this.chkMadoFtnCheck.Checked = false;

                        // 計算ボタン押下済みとする
                        _isPressCalcBtn = true;

                        return;
                    }else if (retMadoFtnGk == -4)
                    {
                        // -4 means FtngkCalc has already written the amount box. Flow continues
                        // past the lookup below, whose amount comparison is skipped because the
                        // value is negative, and then records the snapshot.
                        this.chkMadoFtnCheck.Checked = false;

                        // 計算ボタン押下済みとする
                        _isPressCalcBtn = true;
                    }

                    // 修正時は自レコードを除いて既存の窓口負担額を集計する
                    string seq = null;
                    // seq is taken from the row passed to the constructor, not from _seq; for new
                    // input it stays null.
                    if (this._renmeiDataRow != null &&
                        !SClsUtil.IsNullValue(this._renmeiDataRow[STClsTblRenmeiboEntity.COL_SEQ]))
                    {
                        seq = this._renmeiDataRow[STClsTblRenmeiboEntity.COL_SEQ].ToString();
                    }

                    // The prescribing institution number is passed only when filled, otherwise
                    // null.
                    string shoho_iryo_kikan_cd = null;
                    if (!SClsCommonUtil.IsNullValue(txtShohoIryoKikanCd.Text))
                    {
                        shoho_iryo_kikan_cd = commonString.ToHalf(this.txtShohoIryoKikanCd.Text);
                    }

                    // The insurer number is padded to 8 characters as it is stored, and an empty
                    // symbol or number is passed as an empty string. The result is subtracted from
                    // the cap below.
                    int retFtnGk = STClsTblRenmeibo.GetInstance().JyokenSearchMadoFtngk(
                        commonString.ToHalf(this.txtJyukyushashoNo.Text.Replace("－", "")),
                        commonString.ToHalf(this.txtHokenshaNo.Text).PadLeft(8, '0'),
                        string.IsNullOrEmpty(txtHiHokenshashoKigo.Text) ? "" : commonString.ToHalf(this.txtHiHokenshashoKigo.Text),
                        string.IsNullOrEmpty(txtNo.Text) ? "" : commonString.ToHalf(this.txtNo.Text),
                        (int)this.cboNyugaiKb.SelectedValue,
                        strYM,
                        shoho_iryo_kikan_cd,
                        seq);

                    // Only a non-negative cap reaches this point. A cap no larger than the counted
                    // amount gives 0; otherwise the remainder is used if it fits within the
                    // co-payment, else the co-payment itself. Example: cap 1000, counted 600,
                    // co-payment 500 gives 400; counted 1200 gives 0; counted 0 gives 500.
                    if (retMadoFtnGk >= 0)
                    {
                        if (retMadoFtnGk <= retFtnGk)
                        {
                            // In this case the zero box is left unchanged.
                            this.txtMadoFtnGk.Text = "0";
                        }
                        else if (retMadoFtnGk - retFtnGk <= int.Parse(this.txtIcbFtnGk.Text.Replace(",", "")))
                        {
                            this.txtMadoFtnGk.Text = string.Format("{0:#,0}", retMadoFtnGk - retFtnGk);
                            this.chkMadoFtnCheck.Checked = false;
                        }
                        else
                        {
                            this.txtMadoFtnGk.Text = this.txtIcbFtnGk.Text;
                            this.chkMadoFtnCheck.Checked = false;
                        }
                    }
                }
                else
                {
                    // When Is3Miman is true the amount is 0 and no table lookup is made.
                    this.txtMadoFtnGk.Text = "0";
                }

                // 窓口負担額計算処理を行った情報を格納
                _isPressCalcBtn = true;
                // The snapshot is recorded only on paths that reach here: birth date as yyyyMMdd,
                // care month as yyyyMM, the visit-type index, and the certificate text with
                // dashes.
                _btnPressBirthYmd = strYMDBirth;
                _btnPressShinryoYm = strYM;
                _btnPressNyugaiKbn = this.cboNyugaiKb.SelectedIndex;
                _btnPressJyukyushaNo = this.txtJyukyushashoNo.Text;
            }
            catch (Exception ex)
            {
                string error = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                error += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                error += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                error += "--------------------------------------------------" + Environment.NewLine;
                error += ex.Message;
                throw new Exception(error, ex);
            }
            finally
            {
                //ステータスメッセージ
                StatusMessage(null);

                _clsLog.Output("[入力／データ修正（詳細）画面]：窓口負担額計算処理終了");
            }
        }

        /// <summary>
        /// 負担額を算出
        /// </summary>
        /// <param name="isMisyugakuFlg">就学判定フラグ</param>
        /// <param name="seirekiShinryoYm">診療年月</param>
        /// <param name="Gaku">算定用の年齢</param>
        /// <returns>窓口負担金 / -1：該当なし又は区分不正、-2：現物対象外、-3：自動計算が不可能な事業コード、-4：窓口負担額を直接設定済み</returns>
        private int FtngkCalc(bool isMisyugakuFlg, string seirekiShinryoYm, int Gaku)
        {
            _clsLog.Output("[入力／データ修正（詳細）画面]：負担額算出処理開始");

            // -1 is the default result, returned for rejected business codes and when the fee
            // table has no matching row.
            int retMadoFtngk = -1;

            try
            {

                //共通位置情報取得
                STClsCommonString commonString = STClsCommonString.GetInstance();

                //受給者証番号（2桁事業コードのみ抽出）
                string jyukyushaNo = "0" + commonString.ToHalf(this.txtJyukyushashoNo.Text.Replace("－", "").Substring(0, 2));

                //事業コード
                int jigyoCd = short.Parse(commonString.ToHalf(this.txtJyukyushashoNo.Text.Replace("－", "").Substring(2, 2)));

                // jyukyushaNo is '0' plus the first two certificate characters (13 becomes 013),
                // and jigyoCd is the next two characters parsed as a number. First filter: 10, 20,
                // 31, 33, 42, 43 and any code of 60 or above pass, and every other code below 60
                // returns -1.
                switch (jigyoCd)
                {
                    case 10:
                    case 20:
                    case 31:
                    case 33:
                    case 42:
                    case 43:
                        break;
                    default:
                        //対象外の事業コード
                        if (jigyoCd < 60)
                        {
                            return retMadoFtngk;
                        }
                        break;
                }

                // Second filter, on isMisyugakuFlg: when it is false, codes 10, 31, 33, 42 and 43,
                // and codes of 60 or above other than 70, return -2. Codes 20 and 70 continue to
                // the lookup in either case.
                switch (jigyoCd)
                {
                    case 10:
                    case 31:
                    case 33:
                    case 42:
                    case 43:
                        if (!isMisyugakuFlg)
                        {
                            retMadoFtngk = -2;
                            return retMadoFtngk;
                        }
                        break;
                    default:
                        if (jigyoCd != 70 && jigyoCd >= 60 && !isMisyugakuFlg)
                        {
                            retMadoFtngk = -2;
                            return retMadoFtngk;
                        }
                        break;
                }

                // Looks up the fee table by the three-character prefix, the business code as text,
                // the visit-type code, the care month's first day (yyyyMM01) and the age code;
                // only the first row returned is used.
                DataTable dt = STClsTblFtngkMst.GetInstance().JyokenSearch(
                    jyukyushaNo,
                    jigyoCd.ToString(),
                    (int)this.cboNyugaiKb.SelectedValue,
                    (seirekiShinryoYm + "01"),
                    Gaku);

                if (dt != null && 0 < dt.Rows.Count)
                {
                    // A non-empty COL_YOBI_1 switches from the row's cap amount to a method letter
                    // read from COL_YOBI_2; an empty one makes the cap the result.
                    if (!string.IsNullOrEmpty(dt.Rows[0][STClsTblFtngkMstEntity.COL_YOBI_1].ToString()))
                    {
                        string ftn_gaku_keisan_hoho = dt.Rows[0][STClsTblFtngkMstEntity.COL_YOBI_2].ToString();

                        int totalFtngk = 0;
                        int Ftngk = 0;
                        decimal decFtngk = 0.0M;

                        switch (ftn_gaku_keisan_hoho)
                        {
                            // A: half the co-payment, truncated by integer division, so 1235 gives
                            // 617. The amount box is written here, and -4 tells the caller not to
                            // replace it.
                            case "A":
                                retMadoFtngk = -4;
                                //一部負担金の1/2（1円未満切り捨て）
                                Ftngk = int.Parse(this.txtIcbFtnGk.Text.Replace(",", "")) / 2;
                                txtMadoFtnGk.Text = string.Format("{0:#,0}", Ftngk);
                                break;

                            case "B":
                                retMadoFtngk = -4;
                                totalFtngk = int.Parse(this.txtIcbFtnGk.Text.Replace(",", ""));

                                //一部負担金の1/2を10円未満切り上げ
                                Ftngk = int.Parse(this.txtIcbFtnGk.Text.Replace(",", ""));
                                // B: half rounded up to the next 10. Ftngk becomes co-payment × 5,
                                // ten times the half, and dividing by 100 gives its tens. Example
                                // 1234: 6170 leaves remainder 70, so (61 + 1) × 10 = 620; 1220:
                                // 6100 leaves no remainder, so 610.
                                Ftngk = Ftngk * 10 / 2;
                                if (Ftngk % 100 != 0)
                                {
                                    Ftngk = ((Ftngk / 100) + 1) * 10;//繰り上げ処理
                                }
                                else
                                {
                                    Ftngk = (Ftngk / 100) * 10;
                                }

                                txtMadoFtnGk.Text = string.Format("{0:#,0}", Ftngk);
                                break;

                            case "C":
                                retMadoFtngk = -4;

                                //受給者証番号の5桁目が3の場合は0円、それ以外は一部負担金の1/2を10円未満四捨五入
                                string jyukyushashoNoChk = commonString.ToHalf(this.txtJyukyushashoNo.Text.Replace("－", "").Substring(4, 1));

                                // C: when the fifth certificate character (index 4) is 3 the
                                // amount is 0; otherwise it is half the co-payment rounded to the
                                // nearest 10, halves away from zero. Example 1230: 615, 61.5
                                // rounds to 62, giving 620.
                                if (short.Parse(jyukyushashoNoChk) == 3)
                                {
                                    txtMadoFtnGk.Text = string.Format("{0:#,0}", 0);
                                }
                                else
                                {
                                    decFtngk = decimal.Parse(this.txtIcbFtnGk.Text.Replace(",", "")) / 2;
                                    decFtngk = Math.Round(decFtngk / 10, MidpointRounding.AwayFromZero);

                                    Ftngk = int.Parse(decFtngk.ToString()) * 10;

                                    txtMadoFtnGk.Text = string.Format("{0:#,0}", Ftngk);
                                }
                                break;

                            case "L":
                                retMadoFtngk = -4;
                                //一部負担金から、その1/2を10円未満四捨五入した額を差し引く
                                totalFtngk = int.Parse(this.txtIcbFtnGk.Text.Replace(",", ""));

                                decFtngk = decimal.Parse(this.txtIcbFtnGk.Text.Replace(",", "")) / 2;
                                decFtngk = Math.Round(decFtngk / 10, MidpointRounding.AwayFromZero);

                                // L: the co-payment minus the half rounded as in C. Example 1230:
                                // 1230 − 620 = 610.
                                Ftngk = totalFtngk - int.Parse(decFtngk.ToString()) * 10;

                                txtMadoFtnGk.Text = string.Format("{0:#,0}", Ftngk);
                                break;

                            case "M":
                                //医療機関コードの4～5桁目が「05」の場合は上限額
                                string iryokikanCdBuf = STClsTblSysInfo.GetIryokikanCd();
                                // M and N return the table's cap only when characters 3–4 of the
                                // system's institution code are 05 (M) or 02 (N); otherwise -2,
                                // which the caller reports as not covered.
                                if (iryokikanCdBuf.Substring(3, 2).Equals("05"))
                                {
                                    retMadoFtngk = int.Parse(dt.Rows[0][STClsTblFtngkMstEntity.COL_MADO_MAX_FTNGK].ToString());
                                }
                                else
                                {
                                    retMadoFtngk = -2;
                                }
                                break;

                            case "N":
                                //医療機関コードの4～5桁目が「02」の場合は上限額
                                string iryokikanCd = STClsTblSysInfo.GetIryokikanCd();
                                if (iryokikanCd.Substring(3, 2).Equals("02"))
                                {
                                    retMadoFtngk = int.Parse(dt.Rows[0][STClsTblFtngkMstEntity.COL_MADO_MAX_FTNGK].ToString());
                                }
                                else
                                {
                                    retMadoFtngk = -2;
                                }
                                break;

                            // Any other method letter returns -3, and the caller then asks for
                            // manual entry.
                            default:
                                //窓口負担額計算方法が自動計算の対象外
                                retMadoFtngk = -3;
                                break;
                        }
                    }
                    else
                    {
                        //上限額
                        retMadoFtngk = int.Parse(dt.Rows[0][STClsTblFtngkMstEntity.COL_MADO_MAX_FTNGK].ToString());
                    }
                }
                // The finally block logs the end even after the early returns above.
                return retMadoFtngk;
            }
            catch (Exception ex)
            {
                string error = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                error += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                error += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                error += "--------------------------------------------------" + Environment.NewLine;
                error += ex.Message;
                throw new Exception(error, ex);
            }
            finally
            {
                //終了ログを出力する
                _clsLog.Output("[入力／データ修正（詳細）画面]：負担額算出処理終了");
            }
        }
        #endregion
        #endregion

        #region /// <summary>カレンダー</summary>
        #region /// <summary>生年月日</summary>
        /// <summary>
        /// 生年月日カレンダークリック
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void BtnBirthCalendar_Click(object sender, EventArgs e)
        {
            //共通位置情報取得
            STClsCommonString commonString = STClsCommonString.GetInstance();

            //カレンダーで「日」を選択してない場合の初期表示用
            DateTime varSelectDate = default(DateTime);

            // Starts the calendar at the typed birth date when an era and year are present,
            // filling a missing month or day with 01.
            try
            {
                if (this.cboBirthYMD.SelectedIndex != -1 && !SClsUtil.IsNullValue(this.txtBirthY.Text))
                {
                    //年月日
                    string strYMD = commonString.ToHalf(
                        this.txtBirthY.Text.Replace("\u3000", "").PadLeft(2, '0') +
                        (SClsUtil.IsNullValue(this.txtBirthM.Text) ? "01" : this.txtBirthM.Text.Replace("\u3000", "").PadLeft(2, '0')) +
                        (SClsUtil.IsNullValue(this.txtBirthD.Text) ? "01" : this.txtBirthD.Text.Replace("\u3000", "").PadLeft(2, '0')));
                    //西暦に変換
                    strYMD = STClsTblNenSeiMst.GetSeirekiYMD((int)this.cboBirthYMD.SelectedValue, strYMD, true);

                    try
                    {
                        // DateTime.Parse uses the current culture. A FormatException, for example
                        // from month 13, is swallowed and the calendar starts at
                        // default(DateTime); other exceptions are rethrown.
                        varSelectDate = DateTime.Parse(strYMD);
                    }
                    catch (FormatException) { }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }

                // カレンダー呼出
                if (SClsCommonUtil.CallCalendar(ref varSelectDate, varSelectDate, "生年月日選択", this.btnBirthCalendar, EnumCommon.CalendarPosition.RIGHT))
                {
                    // On confirmation the picked date's short date string without slashes is
                    // converted back: GetNengo's era code selects the combo, and positions 2–3,
                    // 5–6 and 8–9 fill the boxes. CheckBirthYmd then compares the result with any
                    // snapshot.
                    string retWarekiYmd = STClsTblNenSeiMst.GetWarekiYMD(varSelectDate.ToShortDateString().Replace("/", ""), -1);
                    this.cboBirthYMD.SelectedValue = STClsTblNenSeiMst.GetNengo(varSelectDate.ToShortDateString().Replace("/", ""));
                    this.txtBirthY.Text = commonString.ToWide(retWarekiYmd.Substring(2, 2).Replace(" ", ""));
                    this.txtBirthM.Text = commonString.ToWide(retWarekiYmd.Substring(5, 2).Replace(" ", ""));
                    this.txtBirthD.Text = commonString.ToWide(retWarekiYmd.Substring(8, 2).Replace(" ", ""));
                    // 生年月日の背景色を設定
                    this.cboBirthYMD.BackColor = Color.White;
                    this.txtBirthY.BackColor = Color.White;
                    this.txtBirthM.BackColor = Color.White;
                    this.txtBirthD.BackColor = Color.White;

                    // 生年月日欄を変更していた場合に窓口負担額計算を再度行う必要があるかの確認を行う
                    CheckBirthYmd();
                }

            }
            catch (Exception ex)
            {
                string error = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                error += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                error += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                error += "--------------------------------------------------" + Environment.NewLine;
                error += ex.Message;
                throw new Exception(error, ex);
            }
        }
        #endregion

        #region /// <summary>受診日</summary>
        /// <summary>
        /// 受診日カレンダークリック
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void BtnJushinDayCalendar_Click(object sender, EventArgs e)
        {
            //共通位置情報取得
            STClsCommonString commonString = STClsCommonString.GetInstance();

            //カレンダーで「日」を選択してない場合の初期表示用
            DateTime varSelectDate = default(DateTime);

            try
            {
                // The visit date works the same way, with its era taken from the label text
                // through code master category 6.
                if (!SClsUtil.IsNullValue(this.lblJushinNengo.Text) && !SClsUtil.IsNullValue(this.txtJushinY.Text))
                {
                    //年号
                    int intWarCode =
                        STClsTblCodeMst.GetIdFromNaiyo(6, this.lblJushinNengo.Text);
                    //年月日
                    string strYMD = commonString.ToHalf(
                        this.txtJushinY.Text.Replace("\u3000", "").PadLeft(2, '0') +
                        (SClsUtil.IsNullValue(this.txtJushinM.Text) ? "01" : this.txtJushinM.Text.Replace("\u3000", "").PadLeft(2, '0')) +
                        (SClsUtil.IsNullValue(this.txtJushinD.Text) ? "01" : this.txtJushinD.Text.Replace("\u3000", "").PadLeft(2, '0')));
                    //西暦に変換
                    strYMD = STClsTblNenSeiMst.GetSeirekiYMD(intWarCode, strYMD, true);

                    try
                    {
                        varSelectDate = DateTime.Parse(strYMD);
                    }
                    catch (FormatException) { }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }

                // カレンダー呼出
                if (SClsCommonUtil.CallCalendar(ref varSelectDate, varSelectDate, "受診日選択", this.btnJushinDayCalendar, EnumCommon.CalendarPosition.RIGHT))
                {
                    string retWarekiYmd = STClsTblNenSeiMst.GetWarekiYMD(varSelectDate.ToShortDateString().Replace("/", ""), -1);
                    this.cboShinryoYM.SelectedValue = STClsTblNenSeiMst.GetNengo(varSelectDate.ToShortDateString().Replace("/", ""));
                    // The label takes the first two characters of the converted date as era text.
                    this.lblJushinNengo.Text = retWarekiYmd.Substring(0, 2);
                    this.txtJushinY.Text = commonString.ToWide(retWarekiYmd.Substring(2, 2).Replace(" ", ""));
                    this.txtJushinM.Text = commonString.ToWide(retWarekiYmd.Substring(5, 2).Replace(" ", ""));
                    this.txtJushinD.Text = commonString.ToWide(retWarekiYmd.Substring(8, 2).Replace(" ", ""));
                    // 受診日の背景色を設定
                    this.txtJushinY.BackColor = Color.White;
                    this.txtJushinM.BackColor = Color.White;
                    this.txtJushinD.BackColor = Color.White;
                }
            }
            catch (Exception ex)
            {
                string error = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                error += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                error += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                error += "--------------------------------------------------" + Environment.NewLine;
                error += ex.Message;
                throw new Exception(error, ex);
            }
        }
        #endregion

        #region /// <summary>診療年月</summary>
        /// <summary>
        /// 診療年月カレンダークリック
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void BtnShinryoCalendar_Click(object sender, EventArgs e)
        {
            //共通位置情報取得
            STClsCommonString commonString = STClsCommonString.GetInstance();

            //年月
            string strYMD;

            //カレンダーで「日」を選択してない場合の初期表示用
            var varSelectDate = default(DateTime);
            // Default start for the month calendar: the first six characters of
            // default(DateTime)'s short date string without slashes, replaced below when an era
            // and year are entered.
            strYMD = varSelectDate.ToShortDateString().Replace("/", "").Substring(0, 6);

            try
            {
                // A missing month defaults to 01, and a FormatException from the conversion keeps
                // the default start.
                if (this.cboShinryoYM.SelectedIndex != -1 && !SClsUtil.IsNullValue(this.txtShinryoY.Text))
                {
                    //年月
                    string strYM = commonString.ToHalf(
                        this.txtShinryoY.Text.Replace("\u3000", "").PadLeft(2, '0') +
                        (SClsUtil.IsNullValue(this.txtShinryoM.Text) ? "01" : this.txtShinryoM.Text.Replace("\u3000", "").PadLeft(2, '0')));
                    //西暦に変換
                    try
                    {
                        strYMD = STClsTblNenSeiMst.GetSeirekiYM((int)this.cboShinryoYM.SelectedValue, strYM, false);
                    }
                    catch (FormatException) { }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }

                string strShinryoYm = "";
                //カレンダー呼出（年と月選択）
                strShinryoYm = SClsCommonUtil.CallMonthCalendar(strYMD, "診療年月選択", false,true,true, null);

                // An empty result leaves the form unchanged. Otherwise era text is at 0–1, year at
                // 2–3 and month at 5–6, and the numbers are parsed to drop leading zeros before
                // widening, so 06 shows as ６.
                if (!SClsUtil.IsNullValue(strShinryoYm))
                {
                    this.cboShinryoYM.SelectedValue = STClsTblCodeMst.GetIdFromNaiyo(6, strShinryoYm.Substring(0, 2));
                    this.txtShinryoY.Text = commonString.ToWide(Int32.Parse(strShinryoYm.Substring(2, 2)).ToString());
                    this.txtShinryoM.Text = commonString.ToWide(Int32.Parse(strShinryoYm.Substring(5, 2)).ToString());
                    // 診療年月の背景色を設定
                    this.cboShinryoYM.BackColor = Color.White;
                    this.txtShinryoY.BackColor = Color.White;
                    this.txtShinryoM.BackColor = Color.White;

                    // 診療年月欄を変更していた場合に窓口負担額計算を再度行う必要があるかの確認を行う
                    CheckShinryoYm();
                }
            }

            catch (Exception ex)
            {
                string error = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                error += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                error += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                error += "--------------------------------------------------" + Environment.NewLine;
                error += ex.Message;
                throw new Exception(error, ex);
            }
        }
        #endregion
        #endregion
        #endregion
        #region /// <summary>処理メソッド</summary>
        /// <summary>
        /// 「戻る」ボタンフォーカス判定
        /// </summary>
        /// <returns>押された：true/押されていない：false</returns>
        private bool isPressBackBtn()
        {
            // Searches this form's whole control tree for controls named btnBack. If any of them
            // contains the focus, the Leave validators return early, so moving to that button
            // raises no error dialogs; with no such control the result is false.
            Control[] gamenTitleCtl = this.Controls.Find("btnBack", true);

            foreach (Control ctl in gamenTitleCtl)
            {
                if (ctl.ContainsFocus)  //「戻る」ボタンがフォーカスを持っていたら「戻る」ボタン押下
                {
                    return true;
                }
            }

            return false;
        }
        #endregion

        #region /// <summary>Windows フォーム デザイナーで生成されたコード</summary>
        /// <summary>必要なデザイナー変数</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// All input controls sit on this panel; the constructor passes its Controls to
        /// SClsUtil.AddControlEvent.
        /// </summary>
        private Panel panel1;
        /// <summary>
        /// Custom text box type whose JyukyushashoNoTextBox_Enter handler isErrCheckJyukyushashoNo
        /// detaches and attaches.
        /// </summary>
        private JyukyushashoNoTextBox txtJyukyushashoNo;
        private Label lblJyukyushashoNo;
        private Button btnSearch;
        private Label lblJushinYMD;
        private Label lblJushinD;
        private NumericTextBox txtJushinD;
        private Label lblJushinM;
        private NumericTextBox txtJushinM;
        private Label lblJushinY;
        /// <summary>
        /// Era of the visit date shown as text; its contents are looked up in the code master when
        /// the date is converted.
        /// </summary>
        private Label lblJushinNengo;
        private NumericTextBox txtJushinY;
        private Label lblHokenshaNo;
        private TextBox txtHokenshaNo;
        private TextBox txtHiHokenshashoKigo;
        private Label lblHiHokenshashoKigo;
        private TextBox txtNo;
        private Label lblNo;
        private Label lblSeibt;
        private TextBox txtJyukyushaName;
        private Label lblJyukyushaName;
        private ComboBox cboSeibt;
        private Label lblBirthD;
        private NumericTextBox txtBirthD;
        private Label lblBirthM;
        private NumericTextBox txtBirthM;
        private Label lblBirthY;
        private NumericTextBox txtBirthY;
        private ComboBox cboBirthYMD;
        private Label lblBirthYMD;
        private Label lblShinryoM;
        private NumericTextBox txtShinryoM;
        private Label lblShinryoY;
        private NumericTextBox txtShinryoY;
        private ComboBox cboShinryoYM;
        private Label lblShinryoYM;
        private ComboBox cboNyugaiKb;
        private Label lblNyugaiKb;
        private TextBox txtShohoIryoKikanCd;
        private Label lblShohoIryoKikanCd;
        /// <summary>
        /// The KeyPress handler limits entry to digits; MaxLength is 8.
        /// </summary>
        private NumericTextBox txtIcbFtnGk;
        private Label lblIcbFtnGk;
        private Label lblIcbFtnGkYen;
        /// <summary>
        /// Disabled and greyed while the manual-entry box is ticked.
        /// </summary>
        private Button btnMadoFtnCalc;
        private Label lblMadoFtnGkYen;
        /// <summary>
        /// Read-only and skipped by Tab except while manual entry is ticked; see
        /// MadoFtnGkEditableChange.
        /// </summary>
        private NumericTextBox txtMadoFtnGk;
        private Label lblMadoFtnGk;
        private Button btnRegist;
        private CheckBox chkKyoseCheck;
        private CheckBox chkMadoFtnCheck;
        /// <summary>
        /// Hidden, disabled box that shows the insurer number's digit count read from a record;
        /// BtnRegist_Click takes the count from the insurer box's length instead.
        /// </summary>
        private TextBox txtHokenshaNoDigit;
        private Button btnBirthCalendar;
        private Button btnShinryoCalendar;
        private Button btnJushinDayCalendar;
        /// <summary>
        /// Yellow panel holding the amount box and its two labels.
        /// </summary>
        private Panel panel2;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it has been created, before the base form disposes
            // itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnRegist = new System.Windows.Forms.Button();
            this.chkKyoseCheck = new System.Windows.Forms.CheckBox();
            this.chkMadoFtnCheck = new System.Windows.Forms.CheckBox();
            this.lblMadoFtnGkYen = new System.Windows.Forms.Label();
            this.txtMadoFtnGk = new NumericTextBox();
            this.lblMadoFtnGk = new System.Windows.Forms.Label();
            this.btnMadoFtnCalc = new System.Windows.Forms.Button();
            this.lblIcbFtnGkYen = new System.Windows.Forms.Label();
            this.txtIcbFtnGk = new NumericTextBox();
            this.lblIcbFtnGk = new System.Windows.Forms.Label();
            this.txtShohoIryoKikanCd = new System.Windows.Forms.TextBox();
            this.lblShohoIryoKikanCd = new System.Windows.Forms.Label();
            this.cboNyugaiKb = new System.Windows.Forms.ComboBox();
            this.lblNyugaiKb = new System.Windows.Forms.Label();
            this.lblShinryoM = new System.Windows.Forms.Label();
            this.txtShinryoM = new NumericTextBox();
            this.lblShinryoY = new System.Windows.Forms.Label();
            this.txtShinryoY = new NumericTextBox();
            this.cboShinryoYM = new System.Windows.Forms.ComboBox();
            this.lblShinryoYM = new System.Windows.Forms.Label();
            this.lblBirthD = new System.Windows.Forms.Label();
            this.txtBirthD = new NumericTextBox();
            this.lblBirthM = new System.Windows.Forms.Label();
            this.txtBirthM = new NumericTextBox();
            this.lblBirthY = new System.Windows.Forms.Label();
            this.txtBirthY = new NumericTextBox();
            this.cboBirthYMD = new System.Windows.Forms.ComboBox();
            this.lblBirthYMD = new System.Windows.Forms.Label();
            this.cboSeibt = new System.Windows.Forms.ComboBox();
            this.lblSeibt = new System.Windows.Forms.Label();
            this.txtJyukyushaName = new System.Windows.Forms.TextBox();
            this.lblJyukyushaName = new System.Windows.Forms.Label();
            this.txtNo = new System.Windows.Forms.TextBox();
            this.lblNo = new System.Windows.Forms.Label();
            this.txtHiHokenshashoKigo = new System.Windows.Forms.TextBox();
            this.lblHiHokenshashoKigo = new System.Windows.Forms.Label();
            this.txtHokenshaNo = new System.Windows.Forms.TextBox();
            this.lblHokenshaNo = new System.Windows.Forms.Label();
            this.txtHokenshaNoDigit = new System.Windows.Forms.TextBox();
            this.lblJushinD = new System.Windows.Forms.Label();
            this.txtJushinD = new NumericTextBox();
            this.lblJushinM = new System.Windows.Forms.Label();
            this.txtJushinM = new NumericTextBox();
            this.lblJushinY = new System.Windows.Forms.Label();
            this.txtJushinY = new NumericTextBox();
            this.lblJushinNengo = new System.Windows.Forms.Label();
            this.lblJushinYMD = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtJyukyushashoNo = new JyukyushashoNoTextBox();
            this.lblJyukyushashoNo = new System.Windows.Forms.Label();
            this.btnBirthCalendar = new System.Windows.Forms.Button();
            this.btnJushinDayCalendar = new System.Windows.Forms.Button();
            this.btnShinryoCalendar = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.btnShinryoCalendar);
            this.panel1.Controls.Add(this.btnJushinDayCalendar);
            this.panel1.Controls.Add(this.btnBirthCalendar);
            this.panel1.Controls.Add(this.txtHokenshaNoDigit);
            this.panel1.Controls.Add(this.chkKyoseCheck);
            this.panel1.Controls.Add(this.chkMadoFtnCheck);
            this.panel1.Controls.Add(this.btnMadoFtnCalc);
            this.panel1.Controls.Add(this.lblIcbFtnGkYen);
            this.panel1.Controls.Add(this.txtIcbFtnGk);
            this.panel1.Controls.Add(this.lblIcbFtnGk);
            this.panel1.Controls.Add(this.txtShohoIryoKikanCd);
            this.panel1.Controls.Add(this.lblShohoIryoKikanCd);
            this.panel1.Controls.Add(this.cboNyugaiKb);
            this.panel1.Controls.Add(this.lblNyugaiKb);
            this.panel1.Controls.Add(this.lblShinryoM);
            this.panel1.Controls.Add(this.txtShinryoM);
            this.panel1.Controls.Add(this.lblShinryoY);
            this.panel1.Controls.Add(this.txtShinryoY);
            this.panel1.Controls.Add(this.cboShinryoYM);
            this.panel1.Controls.Add(this.lblShinryoYM);
            this.panel1.Controls.Add(this.lblBirthD);
            this.panel1.Controls.Add(this.txtBirthD);
            this.panel1.Controls.Add(this.lblBirthM);
            this.panel1.Controls.Add(this.txtBirthM);
            this.panel1.Controls.Add(this.lblBirthY);
            this.panel1.Controls.Add(this.txtBirthY);
            this.panel1.Controls.Add(this.cboBirthYMD);
            this.panel1.Controls.Add(this.lblBirthYMD);
            this.panel1.Controls.Add(this.cboSeibt);
            this.panel1.Controls.Add(this.lblSeibt);
            this.panel1.Controls.Add(this.txtJyukyushaName);
            this.panel1.Controls.Add(this.lblJyukyushaName);
            this.panel1.Controls.Add(this.txtNo);
            this.panel1.Controls.Add(this.lblNo);
            this.panel1.Controls.Add(this.txtHiHokenshashoKigo);
            this.panel1.Controls.Add(this.lblHiHokenshashoKigo);
            this.panel1.Controls.Add(this.txtHokenshaNo);
            this.panel1.Controls.Add(this.lblHokenshaNo);
            this.panel1.Controls.Add(this.lblJushinD);
            this.panel1.Controls.Add(this.txtJushinD);
            this.panel1.Controls.Add(this.lblJushinM);
            this.panel1.Controls.Add(this.txtJushinM);
            this.panel1.Controls.Add(this.lblJushinY);
            this.panel1.Controls.Add(this.lblJushinNengo);
            this.panel1.Controls.Add(this.txtJushinY);
            this.panel1.Controls.Add(this.lblJushinYMD);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Controls.Add(this.txtJyukyushashoNo);
            this.panel1.Controls.Add(this.lblJyukyushashoNo);
            this.panel1.Location = new System.Drawing.Point(6, 61);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(992, 527);
            this.panel1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Yellow;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lblMadoFtnGk);
            this.panel2.Controls.Add(this.txtMadoFtnGk);
            this.panel2.Controls.Add(this.lblMadoFtnGkYen);
            this.panel2.Location = new System.Drawing.Point(34, 438);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(340, 51);
            this.panel2.TabIndex = 54;
            // 
            // lblMadoFtnGk
            // 
            this.lblMadoFtnGk.AutoSize = true;
            this.lblMadoFtnGk.BackColor = System.Drawing.Color.Yellow;
            this.lblMadoFtnGk.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMadoFtnGk.ForeColor = System.Drawing.Color.Black;
            this.lblMadoFtnGk.Location = new System.Drawing.Point(6, 14);
            this.lblMadoFtnGk.Name = "lblMadoFtnGk";
            this.lblMadoFtnGk.Size = new System.Drawing.Size(125, 21);
            this.lblMadoFtnGk.TabIndex = 49;
            this.lblMadoFtnGk.Text = "窓口負担額";
            this.lblMadoFtnGk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtMadoFtnGk
            // 
            this.txtMadoFtnGk.BackColor = System.Drawing.SystemColors.Window;
            this.txtMadoFtnGk.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            ((System.Windows.Forms.Control)(this.txtMadoFtnGk)).ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtMadoFtnGk.Location = new System.Drawing.Point(132, 10);
            this.txtMadoFtnGk.MaxLength = 8;
            this.txtMadoFtnGk.Name = "txtMadoFtnGk";
            this.txtMadoFtnGk.Size = new System.Drawing.Size(167, 28);
            this.txtMadoFtnGk.TabIndex = 50;
            this.txtMadoFtnGk.Tag = "窓口負担額";
            this.txtMadoFtnGk.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMadoFtnGk.Enter += new System.EventHandler(this.TxtMadoFtnGk_Enter);
            this.txtMadoFtnGk.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtMadoFtnGk_KeyPress);
            this.txtMadoFtnGk.Leave += new System.EventHandler(this.TxtMadoFtnGk_Leave);
            // 
            // lblMadoFtnGkYen
            // 
            this.lblMadoFtnGkYen.AutoSize = true;
            this.lblMadoFtnGkYen.BackColor = System.Drawing.Color.Yellow;
            this.lblMadoFtnGkYen.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMadoFtnGkYen.Location = new System.Drawing.Point(300, 14);
            this.lblMadoFtnGkYen.Name = "lblMadoFtnGkYen";
            this.lblMadoFtnGkYen.Size = new System.Drawing.Size(33, 21);
            this.lblMadoFtnGkYen.TabIndex = 51;
            this.lblMadoFtnGkYen.Text = "円";
            this.lblMadoFtnGkYen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnShinryoCalendar
            // 
            this.btnShinryoCalendar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnShinryoCalendar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnShinryoCalendar.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnShinryoCalendar.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnShinryoCalendar.Location = new System.Drawing.Point(415, 244);
            this.btnShinryoCalendar.Name = "btnShinryoCalendar";
            this.btnShinryoCalendar.Size = new System.Drawing.Size(31, 27);
            this.btnShinryoCalendar.TabIndex = 40;
            this.btnShinryoCalendar.UseVisualStyleBackColor = false;
            this.btnShinryoCalendar.Click += new System.EventHandler(this.BtnShinryoCalendar_Click);
            // 
            // btnJushinDayCalendar
            // 
            this.btnJushinDayCalendar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnJushinDayCalendar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnJushinDayCalendar.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnJushinDayCalendar.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnJushinDayCalendar.Location = new System.Drawing.Point(942, 33);
            this.btnJushinDayCalendar.Name = "btnJushinDayCalendar";
            this.btnJushinDayCalendar.Size = new System.Drawing.Size(31, 27);
            this.btnJushinDayCalendar.TabIndex = 13;
            this.btnJushinDayCalendar.UseVisualStyleBackColor = false;
            this.btnJushinDayCalendar.Click += new System.EventHandler(this.BtnJushinDayCalendar_Click);
            // 
            // btnBirthCalendar
            // 
            this.btnBirthCalendar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnBirthCalendar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBirthCalendar.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnBirthCalendar.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnBirthCalendar.Location = new System.Drawing.Point(928, 197);
            this.btnBirthCalendar.Name = "btnBirthCalendar";
            this.btnBirthCalendar.Size = new System.Drawing.Size(31, 27);
            this.btnBirthCalendar.TabIndex = 33;
            this.btnBirthCalendar.UseVisualStyleBackColor = false;
            this.btnBirthCalendar.Click += new System.EventHandler(this.BtnBirthCalendar_Click);
            // 
            // txtHokenshaNoDigit
            // 
            this.txtHokenshaNoDigit.BackColor = System.Drawing.SystemColors.Window;
            this.txtHokenshaNoDigit.Enabled = false;
            this.txtHokenshaNoDigit.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtHokenshaNoDigit.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtHokenshaNoDigit.Location = new System.Drawing.Point(331, 74);
            this.txtHokenshaNoDigit.MaxLength = 1;
            this.txtHokenshaNoDigit.Name = "txtHokenshaNoDigit";
            this.txtHokenshaNoDigit.ReadOnly = true;
            this.txtHokenshaNoDigit.Size = new System.Drawing.Size(29, 23);
            this.txtHokenshaNoDigit.TabIndex = 16;
            this.txtHokenshaNoDigit.TabStop = false;
            this.txtHokenshaNoDigit.Tag = "保険者番号桁数";
            this.txtHokenshaNoDigit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHokenshaNoDigit.Visible = false;
            // 
            // chkKyoseCheck
            // 
            this.chkKyoseCheck.AutoSize = true;
            this.chkKyoseCheck.Location = new System.Drawing.Point(464, 477);
            this.chkKyoseCheck.Name = "chkKyoseCheck";
            this.chkKyoseCheck.Size = new System.Drawing.Size(171, 20);
            this.chkKyoseCheck.TabIndex = 53;
            this.chkKyoseCheck.Tag = "強制入力時チェック";
            this.chkKyoseCheck.Text = "強制入力時チェック";
            this.chkKyoseCheck.UseVisualStyleBackColor = true;
            this.chkKyoseCheck.CheckedChanged += new System.EventHandler(this.ChkKyoseCheck_CheckedChanged);
            // 
            // chkMadoFtnCheck
            // 
            this.chkMadoFtnCheck.AutoSize = true;
            this.chkMadoFtnCheck.Location = new System.Drawing.Point(464, 439);
            this.chkMadoFtnCheck.Name = "chkMadoFtnCheck";
            this.chkMadoFtnCheck.Size = new System.Drawing.Size(139, 20);
            this.chkMadoFtnCheck.TabIndex = 52;
            this.chkMadoFtnCheck.Tag = "窓口負担額０円チェック";
            this.chkMadoFtnCheck.Text = "窓口負担額０円";
            this.chkMadoFtnCheck.UseVisualStyleBackColor = true;
            this.chkMadoFtnCheck.CheckedChanged += new System.EventHandler(this.ChkMadoFtnCheck_CheckedChanged);
            // 
            // btnMadoFtnCalc
            // 
            this.btnMadoFtnCalc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(255)))));
            this.btnMadoFtnCalc.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnMadoFtnCalc.ForeColor = System.Drawing.Color.White;
            this.btnMadoFtnCalc.Location = new System.Drawing.Point(166, 379);
            this.btnMadoFtnCalc.Name = "btnMadoFtnCalc";
            this.btnMadoFtnCalc.Size = new System.Drawing.Size(686, 36);
            this.btnMadoFtnCalc.TabIndex = 48;
            this.btnMadoFtnCalc.Text = "窓口負担額を計算します。このボタンを押して下さい。";
            this.btnMadoFtnCalc.UseVisualStyleBackColor = false;
            this.btnMadoFtnCalc.Click += new System.EventHandler(this.BtnMadoFtnCalc_Click);
            // 
            // lblIcbFtnGkYen
            // 
            this.lblIcbFtnGkYen.AutoSize = true;
            this.lblIcbFtnGkYen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblIcbFtnGkYen.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblIcbFtnGkYen.Location = new System.Drawing.Point(319, 344);
            this.lblIcbFtnGkYen.Name = "lblIcbFtnGkYen";
            this.lblIcbFtnGkYen.Size = new System.Drawing.Size(24, 16);
            this.lblIcbFtnGkYen.TabIndex = 47;
            this.lblIcbFtnGkYen.Text = "円";
            this.lblIcbFtnGkYen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIcbFtnGk
            // 
            this.txtIcbFtnGk.BackColor = System.Drawing.SystemColors.Window;
            this.txtIcbFtnGk.Font = new System.Drawing.Font("ＭＳ ゴシック", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            ((System.Windows.Forms.Control)(this.txtIcbFtnGk)).ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtIcbFtnGk.Location = new System.Drawing.Point(165, 339);
            this.txtIcbFtnGk.MaxLength = 8;
            this.txtIcbFtnGk.Name = "txtIcbFtnGk";
            this.txtIcbFtnGk.Size = new System.Drawing.Size(151, 26);
            this.txtIcbFtnGk.TabIndex = 46;
            this.txtIcbFtnGk.Tag = "一部負担金";
            this.txtIcbFtnGk.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIcbFtnGk.Enter += new System.EventHandler(this.TxtIcbFtnGk_Enter);
            this.txtIcbFtnGk.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIcbFtnGk_KeyPress);
            this.txtIcbFtnGk.Leave += new System.EventHandler(this.TxtIcbFtnGk_Leave);
            // 
            // lblIcbFtnGk
            // 
            this.lblIcbFtnGk.AutoSize = true;
            this.lblIcbFtnGk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblIcbFtnGk.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblIcbFtnGk.Location = new System.Drawing.Point(42, 344);
            this.lblIcbFtnGk.Name = "lblIcbFtnGk";
            this.lblIcbFtnGk.Size = new System.Drawing.Size(88, 16);
            this.lblIcbFtnGk.TabIndex = 45;
            this.lblIcbFtnGk.Text = "一部負担金";
            this.lblIcbFtnGk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtShohoIryoKikanCd
            // 
            this.txtShohoIryoKikanCd.BackColor = System.Drawing.SystemColors.Window;
            this.txtShohoIryoKikanCd.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtShohoIryoKikanCd.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtShohoIryoKikanCd.Location = new System.Drawing.Point(556, 297);
            this.txtShohoIryoKikanCd.MaxLength = 10;
            this.txtShohoIryoKikanCd.Name = "txtShohoIryoKikanCd";
            this.txtShohoIryoKikanCd.Size = new System.Drawing.Size(296, 23);
            this.txtShohoIryoKikanCd.TabIndex = 44;
            this.txtShohoIryoKikanCd.Tag = "処方箋発行医療機関番号";
            this.txtShohoIryoKikanCd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtShohoIryoKikanCd.Leave += new System.EventHandler(this.TxtShohoIryoKikanCd_Leave);
            // 
            // lblShohoIryoKikanCd
            // 
            this.lblShohoIryoKikanCd.AutoSize = true;
            this.lblShohoIryoKikanCd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblShohoIryoKikanCd.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblShohoIryoKikanCd.Location = new System.Drawing.Point(370, 300);
            this.lblShohoIryoKikanCd.Name = "lblShohoIryoKikanCd";
            this.lblShohoIryoKikanCd.Size = new System.Drawing.Size(184, 16);
            this.lblShohoIryoKikanCd.TabIndex = 43;
            this.lblShohoIryoKikanCd.Text = "処方箋発行医療機関番号";
            this.lblShohoIryoKikanCd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboNyugaiKb
            // 
            this.cboNyugaiKb.FormattingEnabled = true;
            this.cboNyugaiKb.Location = new System.Drawing.Point(166, 293);
            this.cboNyugaiKb.Name = "cboNyugaiKb";
            this.cboNyugaiKb.Size = new System.Drawing.Size(106, 24);
            this.cboNyugaiKb.TabIndex = 42;
            this.cboNyugaiKb.Tag = "入外区分";
            this.cboNyugaiKb.SelectedIndexChanged += new System.EventHandler(this.CboNyugaiKb_SelectedIndexChanged);
            // 
            // lblNyugaiKb
            // 
            this.lblNyugaiKb.AutoSize = true;
            this.lblNyugaiKb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblNyugaiKb.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNyugaiKb.Location = new System.Drawing.Point(43, 297);
            this.lblNyugaiKb.Name = "lblNyugaiKb";
            this.lblNyugaiKb.Size = new System.Drawing.Size(72, 16);
            this.lblNyugaiKb.TabIndex = 41;
            this.lblNyugaiKb.Text = "入外区分";
            this.lblNyugaiKb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblShinryoM
            // 
            this.lblShinryoM.AutoSize = true;
            this.lblShinryoM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblShinryoM.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblShinryoM.Location = new System.Drawing.Point(391, 250);
            this.lblShinryoM.Name = "lblShinryoM";
            this.lblShinryoM.Size = new System.Drawing.Size(24, 16);
            this.lblShinryoM.TabIndex = 39;
            this.lblShinryoM.Text = "月";
            this.lblShinryoM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtShinryoM
            // 
            this.txtShinryoM.BackColor = System.Drawing.SystemColors.Window;
            this.txtShinryoM.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            ((System.Windows.Forms.Control)(this.txtShinryoM)).ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtShinryoM.Location = new System.Drawing.Point(345, 247);
            this.txtShinryoM.MaxLength = 2;
            this.txtShinryoM.Name = "txtShinryoM";
            this.txtShinryoM.Size = new System.Drawing.Size(44, 23);
            this.txtShinryoM.TabIndex = 38;
            this.txtShinryoM.Tag = "診療年月（月）";
            this.txtShinryoM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtShinryoM.TextChanged += new System.EventHandler(this.TxtShinryoM_TextChanged);
            this.txtShinryoM.Leave += new System.EventHandler(this.TxtShinryoM_Leave);
            // 
            // lblShinryoY
            // 
            this.lblShinryoY.AutoSize = true;
            this.lblShinryoY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblShinryoY.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblShinryoY.Location = new System.Drawing.Point(319, 250);
            this.lblShinryoY.Name = "lblShinryoY";
            this.lblShinryoY.Size = new System.Drawing.Size(24, 16);
            this.lblShinryoY.TabIndex = 37;
            this.lblShinryoY.Text = "年";
            this.lblShinryoY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtShinryoY
            // 
            this.txtShinryoY.BackColor = System.Drawing.SystemColors.Window;
            this.txtShinryoY.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            ((System.Windows.Forms.Control)(this.txtShinryoY)).ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtShinryoY.Location = new System.Drawing.Point(272, 247);
            this.txtShinryoY.MaxLength = 2;
            this.txtShinryoY.Name = "txtShinryoY";
            this.txtShinryoY.Size = new System.Drawing.Size(44, 23);
            this.txtShinryoY.TabIndex = 36;
            this.txtShinryoY.Tag = "診療年月（年）";
            this.txtShinryoY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtShinryoY.TextChanged += new System.EventHandler(this.TxtShinryoY_TextChanged);
            this.txtShinryoY.Leave += new System.EventHandler(this.TxtShinryoY_Leave);
            // 
            // cboShinryoYM
            // 
            this.cboShinryoYM.FormattingEnabled = true;
            this.cboShinryoYM.Location = new System.Drawing.Point(166, 247);
            this.cboShinryoYM.Name = "cboShinryoYM";
            this.cboShinryoYM.Size = new System.Drawing.Size(106, 24);
            this.cboShinryoYM.TabIndex = 35;
            this.cboShinryoYM.Tag = "診療年月（年号）";
            // 
            // lblShinryoYM
            // 
            this.lblShinryoYM.AutoSize = true;
            this.lblShinryoYM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblShinryoYM.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblShinryoYM.Location = new System.Drawing.Point(42, 252);
            this.lblShinryoYM.Name = "lblShinryoYM";
            this.lblShinryoYM.Size = new System.Drawing.Size(72, 16);
            this.lblShinryoYM.TabIndex = 34;
            this.lblShinryoYM.Tag = "診療年月";
            this.lblShinryoYM.Text = "診療年月";
            this.lblShinryoYM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBirthD
            // 
            this.lblBirthD.AutoSize = true;
            this.lblBirthD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblBirthD.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblBirthD.Location = new System.Drawing.Point(904, 204);
            this.lblBirthD.Name = "lblBirthD";
            this.lblBirthD.Size = new System.Drawing.Size(24, 16);
            this.lblBirthD.TabIndex = 32;
            this.lblBirthD.Text = "日";
            this.lblBirthD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtBirthD
            // 
            this.txtBirthD.BackColor = System.Drawing.SystemColors.Window;
            this.txtBirthD.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            ((System.Windows.Forms.Control)(this.txtBirthD)).ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtBirthD.Location = new System.Drawing.Point(857, 201);
            this.txtBirthD.MaxLength = 2;
            this.txtBirthD.Name = "txtBirthD";
            this.txtBirthD.Size = new System.Drawing.Size(44, 23);
            this.txtBirthD.TabIndex = 31;
            this.txtBirthD.Tag = "生年月日（日）";
            this.txtBirthD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBirthD.TextChanged += new System.EventHandler(this.TxtBirthD_TextChanged);
            this.txtBirthD.Leave += new System.EventHandler(this.TxtBirthD_Leave);
            // 
            // lblBirthM
            // 
            this.lblBirthM.AutoSize = true;
            this.lblBirthM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblBirthM.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblBirthM.Location = new System.Drawing.Point(831, 204);
            this.lblBirthM.Name = "lblBirthM";
            this.lblBirthM.Size = new System.Drawing.Size(24, 16);
            this.lblBirthM.TabIndex = 30;
            this.lblBirthM.Text = "月";
            this.lblBirthM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtBirthM
            // 
            this.txtBirthM.BackColor = System.Drawing.SystemColors.Window;
            this.txtBirthM.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            ((System.Windows.Forms.Control)(this.txtBirthM)).ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtBirthM.Location = new System.Drawing.Point(785, 201);
            this.txtBirthM.MaxLength = 2;
            this.txtBirthM.Name = "txtBirthM";
            this.txtBirthM.Size = new System.Drawing.Size(44, 23);
            this.txtBirthM.TabIndex = 29;
            this.txtBirthM.Tag = "生年月日（月）";
            this.txtBirthM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBirthM.TextChanged += new System.EventHandler(this.TxtBirthM_TextChanged);
            this.txtBirthM.Leave += new System.EventHandler(this.TxtBirthM_Leave);
            // 
            // lblBirthY
            // 
            this.lblBirthY.AutoSize = true;
            this.lblBirthY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblBirthY.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblBirthY.Location = new System.Drawing.Point(759, 204);
            this.lblBirthY.Name = "lblBirthY";
            this.lblBirthY.Size = new System.Drawing.Size(24, 16);
            this.lblBirthY.TabIndex = 28;
            this.lblBirthY.Text = "年";
            this.lblBirthY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtBirthY
            // 
            this.txtBirthY.BackColor = System.Drawing.SystemColors.Window;
            this.txtBirthY.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            ((System.Windows.Forms.Control)(this.txtBirthY)).ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtBirthY.Location = new System.Drawing.Point(712, 201);
            this.txtBirthY.MaxLength = 2;
            this.txtBirthY.Name = "txtBirthY";
            this.txtBirthY.Size = new System.Drawing.Size(44, 23);
            this.txtBirthY.TabIndex = 27;
            this.txtBirthY.Tag = "生年月日（年）";
            this.txtBirthY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBirthY.TextChanged += new System.EventHandler(this.TxtBirthY_TextChanged);
            this.txtBirthY.Leave += new System.EventHandler(this.TxtBirthY_Leave);
            // 
            // cboBirthYMD
            // 
            this.cboBirthYMD.FormattingEnabled = true;
            this.cboBirthYMD.Location = new System.Drawing.Point(606, 201);
            this.cboBirthYMD.Name = "cboBirthYMD";
            this.cboBirthYMD.Size = new System.Drawing.Size(106, 24);
            this.cboBirthYMD.TabIndex = 26;
            this.cboBirthYMD.Tag = "生年月日（年号）";
            // 
            // lblBirthYMD
            // 
            this.lblBirthYMD.AutoSize = true;
            this.lblBirthYMD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblBirthYMD.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblBirthYMD.Location = new System.Drawing.Point(531, 205);
            this.lblBirthYMD.Name = "lblBirthYMD";
            this.lblBirthYMD.Size = new System.Drawing.Size(72, 16);
            this.lblBirthYMD.TabIndex = 25;
            this.lblBirthYMD.Tag = "生年月日";
            this.lblBirthYMD.Text = "生年月日";
            this.lblBirthYMD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboSeibt
            // 
            this.cboSeibt.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboSeibt.FormattingEnabled = true;
            this.cboSeibt.Location = new System.Drawing.Point(165, 201);
            this.cboSeibt.MaxDropDownItems = 2;
            this.cboSeibt.MaxLength = 1;
            this.cboSeibt.Name = "cboSeibt";
            this.cboSeibt.Size = new System.Drawing.Size(106, 24);
            this.cboSeibt.TabIndex = 24;
            this.cboSeibt.Tag = "性別";
            // 
            // lblSeibt
            // 
            this.lblSeibt.AutoSize = true;
            this.lblSeibt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblSeibt.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSeibt.Location = new System.Drawing.Point(42, 205);
            this.lblSeibt.Name = "lblSeibt";
            this.lblSeibt.Size = new System.Drawing.Size(40, 16);
            this.lblSeibt.TabIndex = 23;
            this.lblSeibt.Text = "性別";
            this.lblSeibt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtJyukyushaName
            // 
            this.txtJyukyushaName.BackColor = System.Drawing.SystemColors.Window;
            this.txtJyukyushaName.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtJyukyushaName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtJyukyushaName.Location = new System.Drawing.Point(165, 156);
            this.txtJyukyushaName.MaxLength = 40;
            this.txtJyukyushaName.Name = "txtJyukyushaName";
            this.txtJyukyushaName.Size = new System.Drawing.Size(703, 23);
            this.txtJyukyushaName.TabIndex = 22;
            this.txtJyukyushaName.Tag = "受給者氏名";
            this.txtJyukyushaName.Leave += new System.EventHandler(this.TxtJyukyushaName_Leave);
            // 
            // lblJyukyushaName
            // 
            this.lblJyukyushaName.AutoSize = true;
            this.lblJyukyushaName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblJyukyushaName.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblJyukyushaName.Location = new System.Drawing.Point(42, 159);
            this.lblJyukyushaName.Name = "lblJyukyushaName";
            this.lblJyukyushaName.Size = new System.Drawing.Size(88, 16);
            this.lblJyukyushaName.TabIndex = 21;
            this.lblJyukyushaName.Text = "受給者氏名";
            this.lblJyukyushaName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNo
            // 
            this.txtNo.BackColor = System.Drawing.SystemColors.Window;
            this.txtNo.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtNo.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtNo.Location = new System.Drawing.Point(606, 112);
            this.txtNo.MaxLength = 20;
            this.txtNo.Name = "txtNo";
            this.txtNo.Size = new System.Drawing.Size(312, 23);
            this.txtNo.TabIndex = 20;
            this.txtNo.Tag = "番号";
            this.txtNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtNo.TextChanged += new System.EventHandler(this.TxtNo_TextChanged);
            this.txtNo.Leave += new System.EventHandler(this.TxtNo_Leave);
            // 
            // lblNo
            // 
            this.lblNo.AutoSize = true;
            this.lblNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblNo.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNo.Location = new System.Drawing.Point(485, 115);
            this.lblNo.Name = "lblNo";
            this.lblNo.Size = new System.Drawing.Size(120, 16);
            this.lblNo.TabIndex = 19;
            this.lblNo.Text = "被保険者証番号";
            this.lblNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtHiHokenshashoKigo
            // 
            this.txtHiHokenshashoKigo.BackColor = System.Drawing.SystemColors.Window;
            this.txtHiHokenshashoKigo.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtHiHokenshashoKigo.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtHiHokenshashoKigo.Location = new System.Drawing.Point(165, 112);
            this.txtHiHokenshashoKigo.MaxLength = 20;
            this.txtHiHokenshashoKigo.Name = "txtHiHokenshashoKigo";
            this.txtHiHokenshashoKigo.Size = new System.Drawing.Size(296, 23);
            this.txtHiHokenshashoKigo.TabIndex = 18;
            this.txtHiHokenshashoKigo.Tag = "被保険者証記号";
            this.txtHiHokenshashoKigo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHiHokenshashoKigo.TextChanged += new System.EventHandler(this.TxtHiHokenshashoKigo_TextChanged);
            this.txtHiHokenshashoKigo.Leave += new System.EventHandler(this.TxtHiHokenshashoKigo_Leave);
            // 
            // lblHiHokenshashoKigo
            // 
            this.lblHiHokenshashoKigo.AutoSize = true;
            this.lblHiHokenshashoKigo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblHiHokenshashoKigo.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHiHokenshashoKigo.Location = new System.Drawing.Point(42, 115);
            this.lblHiHokenshashoKigo.Name = "lblHiHokenshashoKigo";
            this.lblHiHokenshashoKigo.Size = new System.Drawing.Size(120, 16);
            this.lblHiHokenshashoKigo.TabIndex = 17;
            this.lblHiHokenshashoKigo.Text = "被保険者証記号";
            this.lblHiHokenshashoKigo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtHokenshaNo
            // 
            this.txtHokenshaNo.BackColor = System.Drawing.SystemColors.Window;
            this.txtHokenshaNo.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtHokenshaNo.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtHokenshaNo.Location = new System.Drawing.Point(165, 74);
            this.txtHokenshaNo.MaxLength = 8;
            this.txtHokenshaNo.Name = "txtHokenshaNo";
            this.txtHokenshaNo.Size = new System.Drawing.Size(160, 23);
            this.txtHokenshaNo.TabIndex = 15;
            this.txtHokenshaNo.Tag = "保険者番号";
            this.txtHokenshaNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHokenshaNo.Leave += new System.EventHandler(this.TxtHokenshaNo_Leave);
            // 
            // lblHokenshaNo
            // 
            this.lblHokenshaNo.AutoSize = true;
            this.lblHokenshaNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblHokenshaNo.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHokenshaNo.Location = new System.Drawing.Point(42, 77);
            this.lblHokenshaNo.Name = "lblHokenshaNo";
            this.lblHokenshaNo.Size = new System.Drawing.Size(88, 16);
            this.lblHokenshaNo.TabIndex = 14;
            this.lblHokenshaNo.Text = "保険者番号";
            this.lblHokenshaNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblJushinD
            // 
            this.lblJushinD.AutoSize = true;
            this.lblJushinD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblJushinD.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblJushinD.Location = new System.Drawing.Point(916, 40);
            this.lblJushinD.Name = "lblJushinD";
            this.lblJushinD.Size = new System.Drawing.Size(24, 16);
            this.lblJushinD.TabIndex = 12;
            this.lblJushinD.Text = "日";
            this.lblJushinD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtJushinD
            // 
            this.txtJushinD.BackColor = System.Drawing.SystemColors.Window;
            this.txtJushinD.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            ((System.Windows.Forms.Control)(this.txtJushinD)).ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtJushinD.Location = new System.Drawing.Point(871, 36);
            this.txtJushinD.MaxLength = 2;
            this.txtJushinD.Name = "txtJushinD";
            this.txtJushinD.Size = new System.Drawing.Size(44, 23);
            this.txtJushinD.TabIndex = 11;
            this.txtJushinD.Tag = "受診日（日）";
            this.txtJushinD.Text = "９９";
            this.txtJushinD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtJushinD.TextChanged += new System.EventHandler(this.TxtJushinD_TextChanged);
            this.txtJushinD.Leave += new System.EventHandler(this.TxtJushinD_Leave);
            // 
            // lblJushinM
            // 
            this.lblJushinM.AutoSize = true;
            this.lblJushinM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblJushinM.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblJushinM.Location = new System.Drawing.Point(846, 40);
            this.lblJushinM.Name = "lblJushinM";
            this.lblJushinM.Size = new System.Drawing.Size(24, 16);
            this.lblJushinM.TabIndex = 10;
            this.lblJushinM.Text = "月";
            this.lblJushinM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtJushinM
            // 
            this.txtJushinM.BackColor = System.Drawing.SystemColors.Window;
            this.txtJushinM.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            ((System.Windows.Forms.Control)(this.txtJushinM)).ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtJushinM.Location = new System.Drawing.Point(799, 36);
            this.txtJushinM.MaxLength = 2;
            this.txtJushinM.Name = "txtJushinM";
            this.txtJushinM.Size = new System.Drawing.Size(44, 23);
            this.txtJushinM.TabIndex = 9;
            this.txtJushinM.Tag = "受診日（月）";
            this.txtJushinM.Text = "９９";
            this.txtJushinM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtJushinM.TextChanged += new System.EventHandler(this.TxtJushinM_TextChanged);
            this.txtJushinM.Leave += new System.EventHandler(this.TxtJushinM_Leave);
            // 
            // lblJushinY
            // 
            this.lblJushinY.AutoSize = true;
            this.lblJushinY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblJushinY.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblJushinY.Location = new System.Drawing.Point(773, 40);
            this.lblJushinY.Name = "lblJushinY";
            this.lblJushinY.Size = new System.Drawing.Size(24, 16);
            this.lblJushinY.TabIndex = 8;
            this.lblJushinY.Text = "年";
            this.lblJushinY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblJushinNengo
            // 
            this.lblJushinNengo.AutoSize = true;
            this.lblJushinNengo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblJushinNengo.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblJushinNengo.Location = new System.Drawing.Point(684, 39);
            this.lblJushinNengo.Name = "lblJushinNengo";
            this.lblJushinNengo.Size = new System.Drawing.Size(40, 16);
            this.lblJushinNengo.TabIndex = 6;
            this.lblJushinNengo.Tag = "受診日（年号）";
            this.lblJushinNengo.Text = "年号";
            this.lblJushinNengo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtJushinY
            // 
            this.txtJushinY.BackColor = System.Drawing.SystemColors.Window;
            this.txtJushinY.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            ((System.Windows.Forms.Control)(this.txtJushinY)).ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtJushinY.Location = new System.Drawing.Point(726, 36);
            this.txtJushinY.MaxLength = 2;
            this.txtJushinY.Name = "txtJushinY";
            this.txtJushinY.Size = new System.Drawing.Size(44, 23);
            this.txtJushinY.TabIndex = 7;
            this.txtJushinY.Tag = "受診日（年）";
            this.txtJushinY.Text = "９９";
            this.txtJushinY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtJushinY.TextChanged += new System.EventHandler(this.TxtJushinY_TextChanged);
            this.txtJushinY.Leave += new System.EventHandler(this.TxtJushinY_Leave);
            // 
            // lblJushinYMD
            // 
            this.lblJushinYMD.AutoSize = true;
            this.lblJushinYMD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblJushinYMD.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblJushinYMD.Location = new System.Drawing.Point(617, 39);
            this.lblJushinYMD.Name = "lblJushinYMD";
            this.lblJushinYMD.Size = new System.Drawing.Size(56, 16);
            this.lblJushinYMD.TabIndex = 5;
            this.lblJushinYMD.Tag = "受診日";
            this.lblJushinYMD.Text = "受診日";
            this.lblJushinYMD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Gainsboro;
            this.btnSearch.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSearch.Location = new System.Drawing.Point(417, 33);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(82, 29);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "検索";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // txtJyukyushashoNo
            // 
            this.txtJyukyushashoNo.BackColor = System.Drawing.SystemColors.Window;
            this.txtJyukyushashoNo.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            ((System.Windows.Forms.Control)(this.txtJyukyushashoNo)).ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtJyukyushashoNo.Location = new System.Drawing.Point(165, 36);
            this.txtJyukyushashoNo.MaxLength = 11;
            this.txtJyukyushashoNo.Name = "txtJyukyushashoNo";
            this.txtJyukyushashoNo.Size = new System.Drawing.Size(250, 23);
            this.txtJyukyushashoNo.TabIndex = 3;
            this.txtJyukyushashoNo.Tag = "受給者証番号";
            this.txtJyukyushashoNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtJyukyushashoNo_KeyDown);
            this.txtJyukyushashoNo.Leave += new System.EventHandler(this.JyukyushashoNoTextBox_Leave);
            // 
            // lblJyukyushashoNo
            // 
            this.lblJyukyushashoNo.AutoSize = true;
            this.lblJyukyushashoNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblJyukyushashoNo.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblJyukyushashoNo.Location = new System.Drawing.Point(43, 39);
            this.lblJyukyushashoNo.Name = "lblJyukyushashoNo";
            this.lblJyukyushashoNo.Size = new System.Drawing.Size(104, 16);
            this.lblJyukyushashoNo.TabIndex = 2;
            this.lblJyukyushashoNo.Text = "受給者証番号";
            this.lblJyukyushashoNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnRegist
            // 
            this.btnRegist.BackColor = System.Drawing.Color.Gainsboro;
            this.btnRegist.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnRegist.Location = new System.Drawing.Point(890, 595);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Size = new System.Drawing.Size(104, 38);
            this.btnRegist.TabIndex = 54;
            this.btnRegist.Text = "登録";
            this.btnRegist.UseVisualStyleBackColor = false;
            this.btnRegist.Click += new System.EventHandler(this.BtnRegist_Click);
            // 
            // InputData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1004, 661);
            this.Controls.Add(this.btnRegist);
            this.Controls.Add(this.panel1);
            this.Name = "InputData";
            this.Text = "";
            this.Shown += new System.EventHandler(this.InputData_Shown);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.btnRegist, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
