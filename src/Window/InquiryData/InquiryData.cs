/*
 * Runs the data inquiry screen: it searches the records of one certificate number (受給者証番号) for one
 * treatment year-month and opens the chosen row in the detail screen. The constructor fills the
 * era combo and sets the year and month boxes to the month before the system claim month.
 * BtnSearch_Click, which Enter in the number box also runs, checks the required fields and turns
 * the input into a year-month for JyokenSearch. It then binds the resulting DataTable to the grid.
 * Grid_CellFormatting changes only the displayed text of each cell. BtnEnter_Click hands the bound
 * DataRow to the detail screen and hides this form.
 */
using KentanFutan.Class.Singleton.Table;
using KentanFutan.Class.Static;
using KentanFutan.Window.Abstract;
using KentanFutanLibrary.Class.Singleton;
using KentanFutanLibrary.Class.Static;
using System;
using System.Data;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace KentanFutan.Window.InquiryData
{
    /// <summary>
    /// データ照会画面
    /// 【G02-08】
    /// </summary>
    internal sealed partial class InquiryData : AFrmLarge
    {
        #region "メンバ変数"
        /// <summary>
        /// ログ情報用
        /// </summary>
        private readonly STClsCommonLog _clsLog = STClsCommonLog.GetInstance();
        #endregion

        #region "イベント"
        #region "フォームロード"
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal InquiryData() : base("データ照会", false, false)
        {
            try
            {
                // The start line is logged before InitializeComponent, so it is written even if
                // building the controls fails.
                _clsLog.Output("***** [データ照会画面]：処理開始 *****", false);
                InitializeComponent();
                Name = "G02-08";

                // The form is registered with SClsValidate here because BtnSearch_Click later
                // passes RequiredCheck only control names.
                SClsValidate.SetForm(this);

                //入力時の背景色戻し
                SClsUtil.AddControlEvent(panel1.Controls);

                _clsLog.Output("[データ照会画面]：初期表示開始", false);

                //診療年月
                STClsTblCodeMst.SetComboBox(ref cboShinryoYM, 6);

                // Both objects come from GetInstance calls, and the constructor and the handlers
                // below use them without keeping a field.
                STClsCommonDateCalc commonDateCalc = STClsCommonDateCalc.GetInstance();
                STClsCommonString commonString = STClsCommonString.GetInstance();

                //請求年月の前月で初期表示
                DateTime lastSeikyuYM = commonDateCalc.DateAdd(KentanFutanLibrary.EnumCommon.DateInterval.Month, -1, STClsTblSysInfo.GetSysSeikyuYmdDate());
                // The format string gives eight digits (year, month, day), so the later
                // Substring(0, 6) keeps only the year and month.
                String yyyyMM = lastSeikyuYM.ToString("yyyyMMdd");
                // The era code found for that date picks the combo entry through the display text
                // of code kind 6, the same kind that filled the combo.
                Int32 nengo = STClsTblNenSeiMst.GetNengo(yyyyMM);
                cboShinryoYM.SelectedIndex = cboShinryoYM.FindStringExact(STClsTblCodeMst.GetDispNaiyo(6, nengo));
                // Characters 0–1 of the returned string are taken as the year and characters 3–4
                // as the month, with spaces removed, so a space-padded one-digit year becomes a
                // single character.
                String warekikYM = STClsTblNenSeiMst.GetWarekiYM(nengo, yyyyMM.Substring(0, 6));
                txtShinryoY.Text = commonString.ToWide(warekikYM.Substring(0, 2).Replace(" ", ""));
                txtShinryoM.Text = commonString.ToWide(warekikYM.Substring(3, 2).Replace(" ", ""));

                //グリッド情報セット
                grid.AutoGenerateColumns = false;
                // The direct call shows the count label (0 件) before any search.
                // AutoGenerateColumns is false, so only the designed columns appear, and the
                // helper columns read in Grid_CellFormatting must be among them.
                Grid_DataSourceChanged(grid, null);

                _clsLog.Output("[データ照会画面]：初期表示完了", false);
            }
            catch (Exception ex)
            {
                // Every catch block in this file builds the same message: where the exception
                // happened, the trailing line marker of the stack trace, the exception type, a
                // rule line and the message.
                String errMsg = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." +
                           MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                // The pattern matches only 行 followed by spaces and digits at the very end of the
                // trimmed trace, so Value is the line of the last frame listed, or empty when
                // there is no match.
                errMsg += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                errMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                errMsg += "--------------------------------------------------" + Environment.NewLine;
                errMsg += ex.Message;

                // The original exception is kept as the inner exception, so the full stack stays
                // available to whoever catches this.
                throw new Exception(errMsg, ex);
            }
        }
        #endregion

        #region "フォームクローズ前"
        /// <summary>
        /// フォームのクローズ前に発生させるイベント処理を行う
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントに関するデータ</param>
        protected override void OnEventBeforeFormClosing(Object sender, FormClosingEventArgs e)
        {
            //【G02-08】を開いた【G01-01】を再表示。
            foreach (Form frm in Application.OpenForms)
            {
                // Forms are matched by Name, the same convention this form follows when it sets
                // its own Name to G02-08. Every open form with that name is shown again.
                if (frm.Name.Equals("G01-01"))
                {
                    frm.Visible = true;
                }
            }

            // 前画面の画面IDとしてこの画面のIDを設定
            SessionProperty.SetBeforeGamenId("G02-08");
        }
        #endregion

        #region "フォームクローズ後"
        /// <summary>
        /// フォームをクローズ後に処理されるイベント
        /// </summary>
        protected override void CloseAfter()
        {
            _clsLog.Output("***** [データ照会画面]：処理終了 *****", false);
        }
        #endregion

        #region "診療年月入力制御"
        /// <summary>
        /// 診療年月（年）入力制御
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントに関するデータ</param>
        private void TxtShinryoY_Leave(Object sender, EventArgs e)
        {
            // The box is rewritten only when it has a value. An empty box is left as it is, and
            // RequiredCheck then reports it.
            if (!(SClsUtil.IsNullValue(txtShinryoY.Text)))
            {
                STClsCommonString commonString = STClsCommonString.GetInstance();
                txtShinryoY.Text = commonString.ToWide(txtShinryoY.Text);
            }
        }

        /// <summary>
        /// 診療年月（月）入力制御
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントに関するデータ</param>
        private void TxtShinryoM_Leave(Object sender, EventArgs e)
        {
            if (!(SClsUtil.IsNullValue(txtShinryoM.Text)))
            {
                STClsCommonString commonString = STClsCommonString.GetInstance();
                txtShinryoM.Text = commonString.ToWide(txtShinryoM.Text);
            }
        }
        #endregion

        #region "検索ボタンクリック"
        /// <summary>
        /// 検索ボタンクリック
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントに関するデータ</param>
        private void BtnSearch_Click(Object sender, EventArgs e)
        {
            try
            {
                // The search runs only when RequiredCheck accepts all four controls. Otherwise
                // nothing happens here, and the status message and the grid stay unchanged.
                String[] reqNames = { txtJyukyushashoNo.Name, cboShinryoYM.Name, txtShinryoY.Name, txtShinryoM.Name };
                if (SClsValidate.RequiredCheck(reqNames))
                {
                    StatusMessage("検索中....");

                    STClsCommonString commonString = STClsCommonString.GetInstance();
                    // The full-width dash is removed first, so a number typed with separators is
                    // searched without them.
                    String jyukyushashoNo = commonString.ToHalf(txtJyukyushashoNo.Text.Replace("－", ""));
                    // Full-width spaces are stripped, and the year and month are each left-padded
                    // to two characters and joined. For example, year ５ and month １２ give 0５１２,
                    // which is then passed through ToHalf.
                    String shinryoYM = commonString.ToHalf(txtShinryoY.Text.Replace("　", "").PadLeft(2, '0') + txtShinryoM.Text.Replace("　", "").PadLeft(2, '0'));
                    // The selected era code and the four-character year-month together give the
                    // year-month value passed to the search.
                    String sinryoyyyyMM = STClsTblNenSeiMst.GetSeirekiYM((int)cboShinryoYM.SelectedValue, shinryoYM, false);

                    // 照会は請求年月を問わず、受給者証番号と診療年月で検索する
                    DataTable dtResult = STClsTblRenmeibo.GetInstance().JyokenSearch(jyukyushashoNo, sinryoyyyyMM, STClsTblRenmeiboEntity.COL_SHINRYO_YM);

                    // A null result and an empty table are handled the same way: the grid is
                    // cleared and a warning is shown.
                    if (dtResult != null && 0 < dtResult.Rows.Count)
                    {
                        //データを画面に表示
                        grid.DataSource = dtResult;
                    }
                    else
                    {
                        //データクリアを行う。
                        SClsCommonUtil.ClearControl(ref grid);

                        //検索条件に該当するデータがないときは、メッセージを表示する
                        SClsCommonUtil.MsgBoxWarning("該当するデータがありませんでした。");
                    }

                    // Runs after both branches, so the count label always follows the current
                    // grid, whether it holds rows or was cleared.
                    Grid_DataSourceChanged(grid, null);
                    StatusMessage(null);
                }
            }
            catch (Exception ex)
            {
                String errMsg = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." +
                           MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                errMsg += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                errMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                errMsg += "--------------------------------------------------" + Environment.NewLine;
                errMsg += ex.Message;

                throw new Exception(errMsg, ex);
            }
        }

        /// <summary>
        /// 受給者証番号欄でEnterキー押下時に検索する
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントに関するデータ</param>
        private void TxtJyukyushashoNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Focusing the button first makes the number box lose focus the same way a mouse click
            // would, before the search starts.
            if (e.KeyCode == Keys.Enter)
            {
                btnSearch.Focus();
                btnSearch.PerformClick();
            }
        }
        #endregion

        #region "グリッド結果表示時"
        /// <summary>
        /// グリッド結果表示時（件数表示）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントに関するデータ</param>
        private void Grid_DataSourceChanged(Object sender, EventArgs e)
        {
            // The row count gets thousands separators, so 1234 rows show as 1,234 件.
            lblCount.Text = $"{grid.RowCount.ToString("#,##0")} 件";
        }
        #endregion

        #region "グリッド 選択ボタン列クリック"
        /// <summary>
        /// グリッド 選択ボタン列クリック（データ照会（詳細）画面を表示）
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントに関するデータ</param>
        private void BtnEnter_Click(Object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on the button column of a data row count. A header click has RowIndex
            // -1.
            if (e.ColumnIndex == btnEnter.Index && -1 < e.RowIndex)
            {
                // 検索結果の行（連名簿の全項目）をそのまま詳細画面に渡す
                DataRow drTarget = ((DataRowView)grid.Rows[e.RowIndex].DataBoundItem).Row;

                _clsLog.Output($"[データ照会画面]：データ照会（詳細）画面呼び出し（対象データSEQ：{drTarget[STClsTblRenmeiboEntity.COL_SEQ]}）", false);

                //戻る画面を記憶
                SessionProperty.SetBeforeGamenId("G02-08");
                InquiryDetailData.InquiryDetailData inquiryDetailData = new InquiryDetailData.InquiryDetailData(drTarget);
                inquiryDetailData.Show();
                // The form is hidden, not closed, so OnEventBeforeFormClosing does not run yet and
                // the search results stay in the grid.
                Visible = false;
            }
        }
        #endregion

        #region "グリッド表示編集"
        /// <summary>
        /// グリッドの表示内容を見やすい状態にする
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントに関するデータ</param>
        private void Grid_CellFormatting(Object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Header rows and null cells keep their raw values.
                if (e.RowIndex < 0 || SClsUtil.IsNullValue(e.Value))
                {
                    return;
                }

                DataGridViewRow row = grid.Rows[e.RowIndex];

                //受診日を和暦で表示
                if (e.ColumnIndex == JushinYMD.Index && 7 < e.Value.ToString().Length)
                {
                    // A visit date is converted only when it has at least eight characters.
                    // Shorter values are shown as stored.
                    e.Value = STClsTblNenSeiMst.GetWarekiYMD(e.Value.ToString(), -1);
                }

                //保険者番号を桁数で表示
                if (e.ColumnIndex == HokenshaNo.Index)
                {
                    // The digit count defaults to 8 when the row has no value. For example, stored
                    // 123456 with digit count 6 becomes 00123456 and then 123456. Substring needs
                    // a digit count from 0 to 8.
                    Int32 keta = 8;
                    if (!SClsUtil.IsNullValue(row.Cells[HokenshaNoDigit.Index].Value))
                    {
                        keta = Int32.Parse(row.Cells[HokenshaNoDigit.Index].Value.ToString());
                    }
                    e.Value = e.Value.ToString().PadLeft(8, '0').Substring(8 - keta);
                }

                //性別を表示
                if (e.ColumnIndex == SeibtCd.Index)
                {
                    // The stored code must parse as Int16. A non-numeric value throws, and the
                    // catch below wraps the error.
                    e.Value = STClsTblCodeMst.GetNaiyo(4, Int16.Parse(e.Value.ToString()));
                }

                //入外区分を表示
                if (e.ColumnIndex == NyugaiKbCd.Index)
                {
                    e.Value = STClsTblCodeMst.GetNaiyo(3, Int16.Parse(e.Value.ToString()));
                }

                //年号付き年月変換 診療年月
                if (e.ColumnIndex == ShinryoYM.Index && 5 < e.Value.ToString().Length && !SClsUtil.IsNullValue(row.Cells[ShinryoNengoCd.Index].Value))
                {
                    // The era comes from the same row's era column, and the year-month must have
                    // at least six characters. The display text is the code kind 6 era name
                    // followed by the converted year-month.
                    Int32 nengo = Int16.Parse(row.Cells[ShinryoNengoCd.Index].Value.ToString());
                    e.Value = STClsTblCodeMst.GetNaiyo(6, nengo) + STClsTblNenSeiMst.GetWarekiYM(nengo, e.Value.ToString());
                }

                //年号付き年月変換 請求年月
                if (e.ColumnIndex == SeikyuYM.Index && 5 < e.Value.ToString().Length && !SClsUtil.IsNullValue(row.Cells[SeikyuNengoCd.Index].Value))
                {
                    // The same conversion as the treatment month, but it reads the claim month's
                    // own era column.
                    Int32 nengo = Int16.Parse(row.Cells[SeikyuNengoCd.Index].Value.ToString());
                    e.Value = STClsTblCodeMst.GetNaiyo(6, nengo) + STClsTblNenSeiMst.GetWarekiYM(nengo, e.Value.ToString());
                }
            }
            catch (Exception ex)
            {
                String errMsg = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." +
                           MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                errMsg += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                errMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                errMsg += "--------------------------------------------------" + Environment.NewLine;
                errMsg += ex.Message;

                // An exception during formatting is rethrown from inside the grid's paint cycle,
                // wrapped like the other handlers.
                throw new Exception(errMsg, ex);
            }
        }
        #endregion

        #endregion
    }
}
