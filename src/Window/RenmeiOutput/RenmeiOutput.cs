/*
 * Lets the user enter a billing year and month as an era choice plus two-digit year and month,
 * then uses that value to produce a list report, a summary report or a CSV file. The constructor
 * fills the inputs from system info in full-width form, and the Leave handlers keep typed values
 * full-width. Each output handler first calls GetSeikyuYM, which checks the inputs, shows its own
 * warning and returns null on bad input, or otherwise returns the Western-calendar year-month used
 * to build the output. After a successful list or CSV output, the data-output date in system info
 * is stamped and reloaded. Most failures are rethrown wrapped in an Exception whose message
 * carries the method, line marker and exception type.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using KentanFutanLibrary.Class.Singleton;
using KentanFutanLibrary.Class.Static;
using KentanFutanLibrary.Class.Error;
using KentanFutanLibrary.Class.StringUtil;

using KentanFutan.Window.Abstract;
using KentanFutan.Class.Csv;
using KentanFutan.Class.Report;
using KentanFutan.Class.Static;
using KentanFutan.Class.Singleton.Table;
using KentanFutan.Class.Singleton;

namespace KentanFutan.Window.RenmeiOutput
{
    /// <summary>
    /// 連名簿出力画面請求年月切替
    /// </summary>
    internal partial class RenmeiOutput : AFrmLarge
    {
        /// <summary>ログ利用クラス</summary>
        private readonly STClsCommonLog _clsLog = STClsCommonLog.GetInstance();

        #region"[Constructor]"

        /// <summary>
        /// [Constructor]
        /// </summary>
        internal RenmeiOutput()
            : base("連名簿データ出力", false, false)
        {
            // Any exception during setup is wrapped by the catch below and rethrown, so
            // construction of the form fails.
            try
            {
                _clsLog.Output("***** [連名簿データ出力画面]：処理開始 *****");

                //InitializeComponent
                InitializeComponent();

                //画面名
                this.Name = "G02-04";
                
                //二度押し防止
                SClsUtil.AddControlEvent(this.panel1.Controls);

                //場面表示
                _clsLog.Output("[連名簿データ出力画面]：初期表示開始");

                // Used only for ToWide here, so the prefilled year and month show full-width
                // digits like typed values after Leave.
                STClsCommonString commonStr = STClsCommonString.GetInstance();

                // 請求年月
                STClsTblCodeMst.SetComboBox(ref this.cboSeikyuYM, 6);

                // 表示・選択
                this.cboSeikyuYM.SelectedValue = STClsTblSysInfo.GetNengo();
                // The code reads the year from characters 0–1 and the month from characters 3–4,
                // skipping character 2; a string shorter than five characters makes Substring
                // throw, which the catch wraps.
                string strSeikyuYM = STClsTblNenSeiMst.GetWarekiYM(
                                            STClsTblSysInfo.GetNengo(),
                                            STClsTblSysInfo.GetSeikyuYm());

                // Spaces are stripped before widening, so a space-padded part such as " 5" becomes
                // "5" and then its full-width form.
                this.txtSeikyuY.Text = commonStr.ToWide(strSeikyuYM.Substring(0, 2).Replace(" ", "")); // 年
                this.txtSeikyuM.Text = commonStr.ToWide(strSeikyuYM.Substring(3, 2).Replace(" ", "")); // 月

                _clsLog.Output("[連名簿データ出力画面]：初期表示完了");
            }
            catch (Exception ex)
            {
                // The message is built from the declaring type and method name, then the trailing
                // "行 N" marker matched in the trimmed stack trace (an empty string if none
                // matches), the exception type name, a separator and the original message.
                string errorLocation = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name
                                    + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                errorLocation += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                errorLocation += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                errorLocation += "--------------------------------------------------" + Environment.NewLine;
                errorLocation += ex.Message;

                // The original exception is kept as InnerException, so its full stack trace is not
                // lost.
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
            //戻る画面がtrueにする。
            foreach (Form frm in Application.OpenForms)
            {
                // Every open form whose Name is "G01-01" is made visible again; the constructor
                // gives this form the name "G02-04" in the same way.
                if (frm.Name.Equals("G01-01"))
                {
                    frm.Visible = true;
                }
            }

            // Records this screen's id as the previous screen.
            SessionProperty.SetBeforeGamenId("G02-04");
        }

        /// <summary>
        /// CloseAfter
        /// </summary>
        protected override void CloseAfter()
        {
            // Pairs with the start log written in the constructor.
            _clsLog.Output("***** [連名簿データ出力画面]：処理終了 *****");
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
            // An empty box is left as is; otherwise half-width input is widened, and GetSeikyuYM
            // converts it back with ToHalf.
            if(!string.IsNullOrEmpty(this.txtSeikyuY.Text))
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
            // Same rule as the year box: empty text is left unchanged.
            if (!string.IsNullOrEmpty(this.txtSeikyuM.Text))
            {
                STClsCommonString commonStr = STClsCommonString.GetInstance();
                this.txtSeikyuM.Text = commonStr.ToWide(this.txtSeikyuM.Text);
            }
        }


        #endregion

        /// <summary>
        /// 請求年月の切替(西暦)
        /// </summary>
        /// <returns></returns>
        private string GetSeikyuYM()
        {
            try
            {
                // All three inputs are required: one warning covers any missing value, then each
                // empty box is turned red and null is returned, which every caller treats as
                // abort.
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
                // Full-width spaces are removed and each part is left-padded to two characters
                // before ToHalf. For example, year "５" and month "４" become "0５" + "0４" = "0５0４",
                // then "0504".
                string strSeikyuYM = commonStr.ToHalf(   txtSeikyuY.Text.Replace("　", "").PadLeft(2, '0')	// 年
                                                       + txtSeikyuM.Text.Replace("　", "").PadLeft(2, '0')); // 月
                // 西暦請求年月取得
                string seirekiYM = STClsTblNenSeiMst.GetSeirekiYM((int)cboSeikyuYM.SelectedValue,
                                                                  strSeikyuYM,
                                                                  false);

                // 入力年月チェック
                int wYear = Int16.Parse(strSeikyuYM.Substring(0, 2));
                // Int16.Parse throws on non-digit text; the catch wraps that. The check then
                // rejects year 0 and any month outside 1–12. For example, "0513" fails because 13
                // > 12, and the month box is turned red.
                int wMon = Int16.Parse(strSeikyuYM.Substring(2, 2));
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
                         && wMon < (Int32)Constant.SeikyuLimit.NENLimit ) // 令和１年で連名簿処理5月より前は入力させない
                {
                    // Reiwa year 1 with a month below Constant.SeikyuLimit.NENLimit is rejected;
                    // unlike the range error, this branch logs and leaves the box colour
                    // unchanged.
                    SClsCommonUtil.MsgBoxOkOnly("請求年月が正しく入力されていません。",
                                                "年月不正エラー",
                                                MessageBoxIcon.Warning);
                    _clsLog.Output("[請求年月切替画面]：請求年月入力エラー");
                    return null;
                }

                // Only reached when every check passed.
                return seirekiYM;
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

        /// <summary>
        /// 連名簿リスト出力ボタンイベント
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">イベント発生時の情報を持つオブジェクト（イベントデータ）</param>
        private void BtnListOut_Click(object sender, EventArgs e)
        {
            _clsLog.Output("[連名簿データ出力画面]：連名簿リスト処理開始");

            // Declared outside try so the finally block can dispose it on every path.
            ClsReportRenmeibo _rpt = null;
            try
            {
                // 入力年月取得
                string seirekiYM = GetSeikyuYM();
                // GetSeikyuYM has already shown a warning; the finally block still runs and clears
                // the status message.
                if (SClsCommonUtil.IsNullValue(seirekiYM))
                {
                    return;
                }

                StatusMessage("連名簿リストデータ作成中.....");

                _rpt = new ClsReportRenmeibo(seirekiYM);
                // If DoPrint returns false, the method returns without stamping the data-output
                // date.
                if (!_rpt.DoPrint(true, this))
                {
                    return;
                }

                // Stamps COL_DATA_OUT_YMD with the system date, then calls GetReInfomation on the
                // same instance; this happens only after a successful print.
                STClsTblSysInfo.GetInstance().UpdateToSysDate(STClsTblSysInfoEntity.COL_DATA_OUT_YMD);
                STClsTblSysInfo.GetInstance().GetReInfomation();

                _clsLog.Output("[連名簿データ出力画面]：連名簿リスト処理完了");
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
            finally
            {
                if (_rpt != null)
                {
                    // Dispose is followed by GC.ReRegisterForFinalize, which puts the object back
                    // on the finalization queue, and the reference is then cleared.
                    _rpt.Dispose();
                    GC.ReRegisterForFinalize(_rpt);
                    _rpt = null;
                }

                // Clears the status text on every exit, including early returns and exceptions.
                StatusMessage(null);
            }
        }

        /// <summary>
        /// 総括票出力ボタンイベント
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">イベント発生時の情報を持つオブジェクト（イベントデータ）</param>
        private void BtnSokatsuOut_Click(object sender, EventArgs e)
        {
            _clsLog.Output("[連名簿データ出力画面]：総括票処理開始");

            // Same pattern as the list handler, except that a successful summary output does not
            // stamp the data-output date.
            ClsReportSoukatsuhyo rpt = null;
            try
            {
                // 入力年月取得
                string seirekiYM = GetSeikyuYM();
                if (SClsCommonUtil.IsNullValue(seirekiYM))
                {
                    return;
                }

                StatusMessage("総括票データ作成中.....");

                rpt = new ClsReportSoukatsuhyo(seirekiYM);
                // A false result ends the handler quietly; success only writes the completion log.
                if (!rpt.DoPrint(true, this))
                {
                    return;
                }

                _clsLog.Output("[連名簿データ出力画面]：総括票処理完了");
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
            finally
            {
                // Disposed and re-registered for finalization exactly as in the list handler.
                if (rpt != null)
                {
                    rpt.Dispose();
                    GC.ReRegisterForFinalize(rpt);
                    rpt = null;
                }

                StatusMessage(null);
            }
        }

        /// <summary>
        /// 連名簿CSVデータ出力処理ボタンイベント
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">イベント発生時の情報を持つオブジェクト（イベントデータ）</param>
        private void BtnCsvOut_Click(object sender, EventArgs e)
        {
            _clsLog.Output("[連名簿データ出力画面]：連名簿CSVデータ出力処理開始");

            // The institution code from system info is required before the year-month is even
            // read; because this runs outside any try, the warning and return leave the status
            // message untouched.
            if(SClsUtil.IsNullValue(STClsTblSysInfo.GetIryokikanCd()))
            {
                SClsCommonUtil.MsgBoxWarning("医療機関等コード、保険医療機関等名称が未登録です。\r\n保険医療機関等情報設定画面で登録してください。", this);
                return;
            }

            // 入力年月取得
            string seirekiYM = GetSeikyuYM();
            if (SClsCommonUtil.IsNullValue(seirekiYM))
            {
                return;
            }

            // An empty or missing output folder throws ExCommonSystem directly; this happens
            // before the try block, so it is not wrapped.
            string strDir = SClsUtil.GetCsvDirRenmeibo();
            if(SClsCommonUtil.IsNullValue(strDir) 
                || !SClsCommonDirectory.IsDirectory(strDir))
            {
                throw new ExCommonSystem("出力フォルダが不明。");
            }

            // strDir is adjusted in place by reference before the code is appended. It is also the
            // folder opened after success.
            SClsCommonDirectory.PathSeparator(ref strDir);
            // The file name is the folder followed by the institution code; nothing else is added
            // here.
            string fileName = strDir + STClsTblSysInfo.GetIryokikanCd();

            // Built before the try, so an exception from this constructor is neither wrapped nor
            // passed through the finally block.
            var rpt = new ClsCsvRenmeibo(fileName, seirekiYM);
            try
            {
                StatusMessage("連名簿CSVデータ出力中.....");

                // A false result skips the completion message, the date stamp and the folder
                // opening.
                if (!rpt.DoExecute(this))
                {
                    return;
                }

                // Order on success: completion message, date stamp, reload, log, then the output
                // folder is opened in Explorer.
                SClsCommonUtil.MsgBoxNormal("連名簿CSVデータ出力処理が完了しました。", this);

                STClsTblSysInfo.GetInstance().UpdateToSysDate(STClsTblSysInfoEntity.COL_DATA_OUT_YMD);
                STClsTblSysInfo.GetInstance().GetReInfomation();

                _clsLog.Output("[連名簿データ出力画面]：連名簿CSVデータ出力処理完了");

                //出力フォルダを開く
                SClsCommonDirectory.OpenExplorer(strDir);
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
            finally
            {
                if (rpt != null)
                {
                    // The same dispose and re-register sequence as in the report handlers; the
                    // status text is then cleared.
                    rpt.Dispose();
                    GC.ReRegisterForFinalize(rpt);
                    rpt = null;
                }

                StatusMessage(null);
            }

        }
    }
}
