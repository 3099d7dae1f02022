/*
 * Shows a correction screen for records fetched by a receiver certificate number plus a treatment
 * year and month. The constructor fills the era combo and a default month, sets up the grid, and
 * binds an empty copy of the table. A search stores its result in _renmeiboDt, which is the
 * baseline for comparisons and for the detail screen. Edits in the grid color the changed cell and
 * set the hidden flag in column 23. Registering validates only the flagged rows, updates them one
 * at a time, and searches again. Grid_InitSetting must run before binding, because it appends the
 * flag columns at indices 23 to 25.
 */
using KentanFutan.Class.Singleton.Table;
using KentanFutan.Class.Static;
using KentanFutan.EnumInternal;
using KentanFutan.Window.Abstract;
using KentanFutanLibrary.Class.Singleton;
using KentanFutanLibrary.Class.Static;
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using KentanFutan.Window.InputData;

namespace KentanFutan.Window.ShuseiData
{
    /// <summary>
    /// G1-3　データ修正画面クラス
    /// </summary>
    internal sealed partial class ShuseiData : AFrmLarge
    {
        #region "メンバ変数"
        /// <summary>
        /// Shared logger instance; every step of the screen writes its start and end through it.
        /// </summary>
        private readonly STClsCommonLog _clsLog = STClsCommonLog.GetInstance();
        /// <summary>
        /// Copy of the last non-empty search result; rows in it are matched by sequence number to
        /// read original values and to pass a row to the detail screen.
        /// </summary>
        private DataTable _renmeiboDt;
        /// <summary>
        /// Sequence number, as text, of the row last clicked in the grid; GridSelectBug reselects
        /// the row carrying it, and it stays "" until a click lands on a row with a sequence value.
        /// </summary>
        private String _selectSeq = "";
        #endregion

        #region "イベント"
        #region "フォームロード"
        /// <summary>
        /// 【G1-3】フォームのロード時発生のイベント処理を行う
        /// </summary>
        internal ShuseiData() : base("データ修正", false, false)
        {
            // Any failure during construction is rethrown with a location summary, so the form is
            // never returned half-built.
            try
            {
                // The leading and trailing asterisks mark the start of this screen's session in
                // the log; CloseAfter writes the matching end marker.
                _clsLog.Output("***** [データ修正画面]：処理開始 *****", false);
                InitializeComponent();
                // The form name is the enum member's name with underscores turned into hyphens,
                // the same form that OnEventBeforeFormClosing uses to find the screen to show
                // again.
                Name = FormID.G02_03.ToString().Replace("_", "-");

                // Registers this form with the validator, whose RequiredCheck later receives
                // control names of this form.
                SClsValidate.SetForm(this);

                //全コードのEnterイベントにスクロールイベントメソッドを追加
                SClsUtil.AddControlEvent(panel1.Controls);

                // Logs the start of default-value setup, which ends at the matching completion
                // message below.
                _clsLog.Output("[データ修正画面]：初期表示開始", false);

                //診療年月
                STClsTblCodeMst.SetComboBox(ref cboShinryoYM, 6);

                // Both helpers are singletons fetched once here and used only while computing the
                // default treatment month.
                STClsCommonDateCalc commonDateCalc = STClsCommonDateCalc.GetInstance();
                STClsCommonString commonString = STClsCommonString.GetInstance();

                //請求年月で初期表示
                DateTime lastSeikyuYM = commonDateCalc.DateAdd(KentanFutanLibrary.EnumCommon.DateInterval.Month,-1,STClsTblSysInfo.GetSysSeikyuYmdDate());
                // The text depends on the current culture; this assumes slashes separate the date
                // parts, so removing them leaves year, month and day as the first eight
                // characters.
                String yyyyMM = lastSeikyuYM.ToString().Replace("/", "").Substring(0, 8);
                // The era lookup receives all eight characters even though the variable name
                // suggests six.
                Int32 nengo = STClsTblNenSeiMst.GetNengo(yyyyMM);
                // FindStringExact returns -1 when no item matches, and assigning -1 leaves the
                // combo with no selection, which makes the search's required check fail until the
                // user picks an era.
                Int32 selected = cboShinryoYM.FindStringExact(STClsTblCodeMst.GetDispNaiyo(6, nengo));
                cboShinryoYM.SelectedIndex = selected;
                // Only the year and month part of the Western date is converted to the era year
                // and month.
                String warekikYM = STClsTblNenSeiMst.GetWarekiYM(nengo, yyyyMM.Substring(0, 6));
                // Takes the two characters at index 0 as the era year, drops half-width spaces,
                // and shows the result in full width to match what the Leave handlers produce.
                txtShinryoY.Text = commonString.ToWide(warekikYM.Substring(0, 2).Replace(" ", ""));
                // The month is read from index 3, so the era string must put one separator
                // character between a two-character year and the month.
                txtShinryoM.Text = commonString.ToWide(warekikYM.Substring(3, 2).Replace(" ", ""));

                // Prepares the shared record table so that GetDataTable below returns its schema.
                STClsTblRenmeibo.GetInstance().InitDataTable();

                //グリッド情報セット
                Grid_InitSetting();
                // Clone copies only the columns, so the grid binds with the right schema and zero
                // rows before any search.
                grid.DataSource = STClsTblRenmeibo.GetDataTable().Clone();
                // Called directly, not through an event, to set the count label to zero rows.
                GridResult_DataSourceChanged(grid, null);

                _clsLog.Output("[データ修正画面]：初期表示完了", false);
            }
            catch (Exception ex)
            {
                // Builds one message with the failing method, the line reference that the regular
                // expression takes from the end of the stack trace, the exception type, a
                // separator, and the message, then rethrows with the original exception kept as
                // the inner one.
                String errMsg = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." +
                           MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                errMsg += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                errMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                errMsg += "--------------------------------------------------" + Environment.NewLine;
                errMsg += ex.Message;

                throw new Exception(errMsg, ex);
            }
        }
        #endregion

        #region "フォームクローズ前"
        /// <summary>
        /// 【G1-3】フォームのクローズ前に発生させるイベント処理を行う
        /// Escキー押下後の確認ダイアログ後に処理される。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントに関するデータ</param>
        protected override void OnEventBeforeFormClosing(Object sender, FormClosingEventArgs e)
        {
            //【G1-3】を開いた【G1-1】を再表示。
            e.Cancel = false;
            // Every open form whose name equals the menu screen's identifier is made visible
            // again, because it was hidden while this screen was open.
            foreach (Form frm in Application.OpenForms)
            {
                // Compares with the hyphenated name, which is the same transformation used when
                // forms are named.
                if (frm.Name.Equals(FormID.G01_01.ToString().Replace("_", "-")))
                    frm.Visible = true;
            }
            // Records this screen as the previous one, so the screen shown next can tell where it
            // was reached from.
            SessionProperty.SetBeforeGamenId(FormID.G02_03.ToString().Replace("_", "-"));
        }
        #endregion

        #region "フォームクローズ後"
        /// <summary>
        /// 【G2-3】フォームをクローズ後に処理されるイベント
        /// </summary>
        protected override void CloseAfter()
        {
            // Matches the start marker written in the constructor.
            _clsLog.Output("***** [データ修正画面]：処理終了 *****", false);
        }
        #endregion

        #region "診療年月入力制御"
        /// <summary>
        /// 診療年月入力制御
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントに関するデータ</param>
        private void TxtShinryoY_Leave(Object sender, EventArgs e)
        {
            //数値チェック
            if (!(SClsUtil.IsNullValue(txtShinryoY.Text)))
            {
                // The year is converted to full width on leave; BtnSearch_Click strips full-width
                // spaces, pads, and converts it back to half width before use.
                STClsCommonString commonString = STClsCommonString.GetInstance();
                txtShinryoY.Text = commonString.ToWide(txtShinryoY.Text);
            }
        }

        /// <summary>
        /// Same handling as the year box but for the month; the designer wires this method to the
        /// month box's Leave event.
        /// </summary>
        private void TxtShinryouM_Leave(Object sender, EventArgs e)
        {
            //数値チェック
            if (!(SClsUtil.IsNullValue(txtShinryoM.Text)))
            {
                // Empty input is left as is, so the required check in BtnSearch_Click still sees
                // it as missing.
                STClsCommonString commonString = STClsCommonString.GetInstance();
                // Full-width text here is normal; the search converts it to half width.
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
            // Exceptions are wrapped the same way as in the constructor; BtnEnter_Click and
            // BtnRegist_Click also call this method, so their failures surface through this
            // wrapper.
            try
            {
                // All four controls must be filled; when RequiredCheck returns false, the grid and
                // the count stay unchanged.
                String[] reqNames = { txtJyukyushashoNo.Name, cboShinryoYM.Name, txtShinryoY.Name, txtShinryoM.Name };
                // RequiredCheck works on controls of the form last passed to SClsValidate.SetForm,
                // which is why BtnEnter_Click sets it again before searching.
                if (SClsValidate.RequiredCheck(reqNames))
                {
                    // Shows a status text while the query runs; it is cleared once the count is
                    // refreshed.
                    StatusMessage("検索中....");

                    STClsCommonString commonString = STClsCommonString.GetInstance();
                    // Removes full-width hyphens from the displayed number and converts it to half
                    // width, so a typed number with separators becomes digits only.
                    String jyukyushashoNo = commonString.ToHalf(txtJyukyushashoNo.Text.Replace("－", ""));
                    // Year and month are padded to two characters each and then converted
                    // together; for example, a year of "５" and a month of "１２" become "0５１２" and
                    // then "0512".
                    String shinryoYM = commonString.ToHalf(txtShinryoY.Text.Replace("　", "").PadLeft(2, '0') + txtShinryoM.Text.Replace("　", "").PadLeft(2, '0'));
                    // Turns the era code from the combo and the four-character era year and month
                    // into a Western year and month for the query.
                    String sinryoyyyyMM = STClsTblNenSeiMst.GetSeirekiYM((int)cboShinryoYM.SelectedValue, shinryoYM, false);

                    // Filters by receiver number and by the treatment month column.
                    DataTable dtResult = STClsTblRenmeibo.GetInstance().JyokenSearch(jyukyushashoNo, sinryoyyyyMM, STClsTblRenmeiboEntity.COL_SHINRYO_YM, true);

                    // A null result and an empty result are handled alike, as no match.
                    if (dtResult != null && 0 < dtResult.Rows.Count)
                    {
                        //データを画面に表示
                        grid.DataSource = dtResult;

                        //チェック
                        for (int i = 0; i < grid.RowCount; i++)
                        {
                            // Compares raw cell values, not formatted ones: the first six
                            // characters of the visit date (year and month) against the billing
                            // month; a match only raises a warning and does not block anything.
                            if (!SClsUtil.IsNullValue(grid[3, i].Value) && !SClsUtil.IsNullValue(grid[14, i].Value) && grid[3, i].Value.ToString().Substring(0, 6).Equals(grid[14, i].Value.ToString()))
                            {
                                // The row number in the message is one-based.
                                SClsCommonUtil.MsgBoxWarning((i + 1) + "行目の受診日と請求年月が同一年月です。");
                            }
                        }

                        // A copy is kept as the baseline, so edits made in the grid do not change
                        // the values compared in Grid_CellValueChanged.
                        _renmeiboDt = dtResult.Copy();
                    }
                    else
                    {
                        //データクリアを行う。
                        SClsCommonUtil.ClearControl(ref grid);

                        //検索条件に該当するデータがないときは、メッセージを表示する
                        SClsCommonUtil.MsgBoxWarning("一致するデータが存在しません。");
                    }

                    // Refreshes the count for both outcomes, which shows 0 after the grid is
                    // cleared.
                    GridResult_DataSourceChanged(grid, null);
                    // Passing null removes the status text set before the query.
                    StatusMessage(null);

                    // Releases the local result reference through the shared helper once the grid
                    // has been bound and the copy has been taken.
                    SClsCommonUtil.CloseDataTable(ref dtResult);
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
        /// Pressing Enter in the receiver number box starts the search.
        /// </summary>
        private void TxtJyukyushashoNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter is handled; all other keys go to the text box normally.
            if (e.KeyCode == Keys.Enter)
            {
                // Moving focus off the text box first means its leave processing runs before the
                // search, as it would on a mouse click.
                btnSearch.Focus();
                // PerformClick raises the same Click handler as a mouse click, BtnSearch_Click.
                btnSearch.PerformClick();
            }
        }
        #endregion

        #region "グリッド結果表示時"
        /// <summary>
        /// グリッド結果表示時
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントに関するデータ</param>
        private void GridResult_DataSourceChanged(Object sender, EventArgs e)
        {
            // Wrapped in the same error reporting as the other handlers, so a formatting failure
            // in the label still reports where it happened.
            try
            {
                // Uses a thousands separator; for example, 1234 rows give "1,234 件".
                lblCount.Text = $"{grid.RowCount.ToString("#,##0")} 件";
            }
            catch (Exception ex)
            {
                // Same message shape as the other handlers: location, stack line reference,
                // exception type, separator, message.
                String errMsg = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." +
                           MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                errMsg += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value +
                          Environment.NewLine;
                errMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                errMsg += "--------------------------------------------------" +
                          Environment.NewLine;
                errMsg += ex.Message;

                throw new Exception(errMsg, ex);
            }
        }
        #endregion

        #region "グリッド 選択ボタン列クリック"
        /// <summary>
        /// グリッド 選択ボタン列クリック
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントに関するデータ</param> 
        private void BtnEnter_Click(Object sender, DataGridViewCellEventArgs e)
        {
            // Wired to CellContentClick, so it fires for clicks on the button in column 0 and
            // ignores the header row, whose index is -1.
            if (e.ColumnIndex == 0 && -1 < e.RowIndex)
            {
                // Marks the start of the detail-screen round trip, which ends at the completion
                // message after the re-search.
                _clsLog.Output("[データ修正画面]：選択ボタン処理開始", false);

                //戻る画面を記憶
                SessionProperty.SetBeforeGamenId(FormID.G02_03.ToString().Replace("_", "-"));

                // Column 1 holds the hidden sequence number that identifies the record.
                Int32 renmeiboSeq = Int32.Parse(grid.Rows[e.RowIndex].Cells[1].Value.ToString());
                // Stays null if no row in _renmeiboDt has that sequence number.
                DataRow drTartget = null;

                //元データから行を抽出する
                foreach (DataRow dr in _renmeiboDt.Rows)
                {
                    // The loop does not stop at a match, so when several rows share a sequence
                    // number the last one wins.
                    if (Int32.Parse(dr[STClsTblRenmeiboEntity.COL_SEQ].ToString()) == renmeiboSeq)
                    {
                        // The row passed on comes from the baseline copy, not from the grid's
                        // bound table.
                        drTartget = dr;
                    }
                }

                // The sequence number in the log ties later detail-screen entries to this record.
                _clsLog.Output($"[データ修正画面]：データ修正（詳細）画面呼び出し（対象データSEQ：{renmeiboSeq}）", false);

                {
                    // The detail screen is modal; this method resumes only after it closes.
                    InputData.InputData f = new InputData.InputData(drTartget);
                    // Centered on the screen rather than on this form.
                    f.StartPosition = FormStartPosition.CenterScreen;
                    // Blocks here until the detail screen returns.
                    f.ShowDialog();
                    // Disposed right after closing, because a form shown modally is not disposed
                    // when it closes.
                    f.Dispose();

                    //****再検索***
                    _clsLog.Output("[データ修正画面]：情報更新のため再検索", false);
                    // Sets SClsValidate back to this form, because BtnSearch_Click's RequiredCheck
                    // looks up this form's controls by name.
                    SClsValidate.SetForm(this);
                    // A search runs again so the grid shows what the detail screen saved; the
                    // search inputs are unchanged, so the same set of rows comes back.
                    BtnSearch_Click(new object(), EventArgs.Empty);
                    // The counter is declared outside the loop but is not used after it.
                    int i;
                    // Looks for the edited record in the refreshed rows.
                    for (i = 0; i < grid.RowCount; i++)
                    {
                        // Matching uses the hidden sequence column again, since row positions can
                        // change after re-searching.
                        if (Int32.Parse(grid[1, i].Value.ToString()) == renmeiboSeq)
                        {
                            // Column 3, the visit date, is used because assigning a hidden cell as
                            // CurrentCell throws, and columns 1 and 2 are hidden.
                            grid.CurrentCell = grid.Rows[i].Cells[3];
                        }
                    }
                    // Logged even when the edited row was not found again.
                    _clsLog.Output("[データ修正画面]：選択ボタン処理完了", false);
                }
            }
        }
        #endregion

        #region "グリッド制御"

        /// <summary>
        /// グリッド初期情報を設定する
        /// </summary>
        private void Grid_InitSetting()
        {
            // Called once from the constructor, before the grid is first bound.
            _clsLog.Output("[データ修正画面]：グリッド設定開始", false);

            // The designer makes the whole grid read-only; clearing the flag here makes every
            // column editable except those locked below.
            this.grid.ReadOnly = false;
            // The designer's per-column flags were set while the grid was read-only, which .NET
            // ignores but Mono keeps, so they are cleared here; the columns below are locked again.
            foreach (DataGridViewColumn column in this.grid.Columns) { column.ReadOnly = false; }
            // Columns size to the cells on screen, so widths follow the current page of rows.
            this.grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            // Stops binding from adding columns, so the column indices used by the handlers stay
            // fixed.
            this.grid.AutoGenerateColumns = false;
            // Header alignment and wrapping are set again after the designer style, so headers
            // stay on one line.
            this.grid.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.grid.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            //一覧
            btnEnter.CellTemplate.Style.BackColor = Color.Gainsboro;

            // Sex is edited through a drop-down whose list comes from code master category 4.
            SeibtCd.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The cell template is swapped before the data source is set, so new cells use the
            // custom cell type.
            SeibtCd.CellTemplate = new CustomDgvComboBoxCell();
            // The stored value is the code ID and the displayed text is the code description, so
            // the bound sex code must match an ID in that list.
            SeibtCd.ValueMember = STClsTblCodeMstEntity.COL_ID;
            SeibtCd.DisplayMember = STClsTblCodeMstEntity.COL_NAIYO;
            // Category 4 of the code master supplies the choices.
            SeibtCd.DataSource = STClsTblCodeMst.GetComboBox(4);

            //生年月日は選択列にしたので入力不可にする
            BirthYMD.CellTemplate.Style.BackColor = Color.Gainsboro;
            BirthYMD.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Birth date is changed only in the detail screen.
            BirthYMD.ReadOnly = true;
            BirthYMD.HeaderCell.Style.BackColor = Color.LightGray;

            // Inpatient or outpatient category is shown through Grid_CellFormatting but cannot be
            // edited here.
            NyugaiKbCd.CellTemplate.Style.BackColor = Color.Gainsboro;
            NyugaiKbCd.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            NyugaiKbCd.ReadOnly = true;
            NyugaiKbCd.HeaderCell.Style.BackColor = Color.LightGray;

            // The format adds thousands separators and the yen sign; for example, 1500 is shown as
            // "1,500円".
            IcbFtnGk.DefaultCellStyle.Format = "#,0円";
            IcbFtnGk.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            IcbFtnGk.CellTemplate.Style.BackColor = Color.Gainsboro;
            IcbFtnGk.ReadOnly = true;
            IcbFtnGk.HeaderCell.Style.BackColor = Color.LightGray;

            // Same display rules as the partial payment column.
            MadoFtnGk.DefaultCellStyle.Format = "#,0円";
            MadoFtnGk.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            MadoFtnGk.CellTemplate.Style.BackColor = Color.Gainsboro;
            MadoFtnGk.ReadOnly = true;
            MadoFtnGk.HeaderCell.Style.BackColor = Color.LightGray;

            // Sized to the header, overriding the Fill mode set in the designer.
            MadoFtnCheck.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            MadoFtnCheck.CellTemplate.Style.BackColor = Color.Gainsboro;
            MadoFtnCheck.ReadOnly = true;
            MadoFtnCheck.HeaderCell.Style.BackColor = Color.LightGray;

            // Locked like the other check column; its value is edited only through the detail
            // screen.
            KyoseCheck.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            KyoseCheck.CellTemplate.Style.BackColor = Color.Gainsboro;
            KyoseCheck.ReadOnly = true;
            KyoseCheck.HeaderCell.Style.BackColor = Color.LightGray;

            //非表示GridColumn
            DataGridViewCheckBoxColumn mikomiFlgCol = new DataGridViewCheckBoxColumn();
            // Name and bound property both come from the enum member's name; column 23 is the
            // per-row change flag read by Grid_CellValueChanged and BtnRegist_Click.
            mikomiFlgCol.Name = GridColName.変更フラグ.ToString();
            mikomiFlgCol.DataPropertyName = GridColName.変更フラグ.ToString();
            // Added before Visible is cleared; the column stays in the grid but is never shown.
            grid.Columns.Add(mikomiFlgCol);
            mikomiFlgCol.Visible = false;

            // Takes index 24 and binds to the column named after the enum member.
            DataGridViewCheckBoxColumn mikojiFlgCol = new DataGridViewCheckBoxColumn();
            mikojiFlgCol.Name = GridColName.未満児フラグ.ToString();
            mikojiFlgCol.DataPropertyName = GridColName.未満児フラグ.ToString();
            grid.Columns.Add(mikojiFlgCol);
            mikojiFlgCol.Visible = false;

            // Takes index 25, the last column in the grid.
            DataGridViewCheckBoxColumn mishugakujiFlgCol = new DataGridViewCheckBoxColumn();
            mishugakujiFlgCol.Name = GridColName.未就学フラグ.ToString();
            mishugakujiFlgCol.DataPropertyName = GridColName.未就学フラグ.ToString();
            grid.Columns.Add(mishugakujiFlgCol);
            mishugakujiFlgCol.Visible = false;

            // Marks the end of grid setup.
            _clsLog.Output("[データ修正画面]：グリッド設定完了", false);
        }

        /// <summary>
        /// グリッドからフォーカスが外れた時に選択状態を復元する
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントに関するデータ</param>
        private void Grid_Leave(object sender, EventArgs e)
        {
            // Reselects the user's row when focus moves to another control such as the register
            // button.
            GridSelectBug();
        }

        /// <summary>
        /// グリッドの選択が外れてしまった時の対策
        /// 修正ボタンをクリックした後の情報保持
        /// </summary>
        private void GridSelectBug()
        {
            // Does nothing on an empty grid or when no cell is selected.
            if (0 < grid.RowCount && 0 < grid.SelectedCells.Count)
            {
                // Layout is suspended so the temporary row below does not cause visible redraws.
                panel2.SuspendLayout();
                // Saved so the view can be scrolled back after the current cell moves.
                int scrollPos = grid.FirstDisplayedScrollingRowIndex;
                // Assumes the grid is bound to a DataTable, which both the constructor and the
                // search guarantee.
                DataTable dt = (DataTable)grid.DataSource;
                //移載先が列にフォーカスされていないとスクロールが動いてしまうため強制的に行移動。
                dt.Rows.Add(dt.NewRow());
                // The current cell goes to the temporary last row, in column 3 because it is a
                // visible column, and moves off the user's row before the row is removed again.
                grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[3];
                // Removing the temporary row returns the table to its earlier number of rows.
                dt.Rows.RemoveAt(dt.Rows.Count - 1);

                // Selects every row whose sequence number equals the one saved at the last click;
                // with _selectSeq still "" nothing is selected.
                for (Int32 i = 0; i < grid.RowCount; i++)
                {
                    // Compares as text, the same form in which Grid_CellClick stores the value.
                    if (grid[1, i].Value.ToString().Equals(_selectSeq))
                    {
                        grid.Rows[i].Selected = true;
                    }
                }
                // Puts the first visible row back where it was before the current cell moved.
                grid.FirstDisplayedScrollingRowIndex = scrollPos;
                // Disposes the table object that the grid is bound to.
                dt.Dispose();
                // Layout resumes only after the selection and scroll position are restored.
                panel2.ResumeLayout();
            }
        }

        /// <summary>
        /// グリッドセルの編集可能な部分をクリックすると編集モードになる
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントに関するデータ</param>
        private void Grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is the button column and is skipped. On editable cells, editing starts as
            // an F2 keystroke would start it, so that one click starts editing.
            if (-1 < e.RowIndex && 0 < e.ColumnIndex)
            {
                // Cells in locked columns stay in read-only mode.
                if (!grid[e.ColumnIndex, e.RowIndex].ReadOnly)
                {
                    // Passing true selects the whole cell text when editing starts.
                    grid.BeginEdit(true);
                }
            }

            // Runs for any clicked row, including the button column, so the row stays remembered.
            if (-1 < e.RowIndex && 0 < grid.SelectedCells.Count && !SClsUtil.IsNullValue(grid[1, e.RowIndex].Value))
            {
                // Stored as text; GridSelectBug compares the same cell's text when reselecting.
                _selectSeq = grid[1, e.RowIndex].Value.ToString();
            }
        }

        /// <summary>
        /// 修正があった行を水色にする処理
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントに関するデータ</param>
        private void Grid_CellValueChanged(Object sender, DataGridViewCellEventArgs e)
        {
            // The grid is taken from sender, but the code below still reads cells through the grid
            // field.
            DataGridView thisGrid = (DataGridView)sender;
            //修正
            if (-1 < e.RowIndex && e.ColumnIndex < 23 && 0 < thisGrid.CurrentCell.ColumnIndex && thisGrid.CurrentCell.ColumnIndex < 23)
            {
                //保険者番号の場合は変更が確認されてから色付けする
                if (thisGrid.CurrentCell.ColumnIndex == 5)
                {
                    // Uses the hidden sequence column to find the baseline row.
                    Int32 renmeiboSeq = Int32.Parse(grid.Rows[e.RowIndex].Cells[1].Value.ToString());
                    // Stays "" when no baseline row matches, so any value then counts as changed.
                    String hokenshaNoShukai = "";
                    //元データから行を抽出する
                    foreach (DataRow dr in _renmeiboDt.Rows)
                    {
                        // Without a break, the last matching baseline row sets the value.
                        if (Int32.Parse(dr[STClsTblRenmeiboEntity.COL_SEQ].ToString()) == renmeiboSeq)
                        {
                            // Reads the number from the baseline copy taken at search time.
                            hokenshaNoShukai = dr[STClsTblRenmeiboEntity.COL_HOKENSHA_NO].ToString();
                        }
                    }

                    //不一致のみ色付
                    String hokenshaNoChange = grid[thisGrid.CurrentCell.ColumnIndex, e.RowIndex].Value.ToString().PadLeft(8, '0');
                    // The two values match only when the baseline number is stored as the full
                    // eight characters.
                    if (hokenshaNoShukai.Equals(hokenshaNoChange))
                    {
                        // An unchanged number leaves both the cell color and the row flag as they
                        // were.
                        return;
                    }
                }
                // The light cyan background shows which cell in the row was edited.
                grid[thisGrid.CurrentCell.ColumnIndex, e.RowIndex].Style.BackColor = Color.LightCyan;

                //今回変更されたことをフラグに設定。
                grid[23, e.RowIndex].Value = true;
            }
        }

        /// <summary>
        /// セル編集開始時の処理
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントに関するデータ</param>
        private void Grid_CellBeginEdit(Object sender, DataGridViewCellCancelEventArgs e)
        {
            //保険者番号はゼロ補完してから編集
            if (-1 < e.RowIndex && e.ColumnIndex == 5 && !SClsUtil.IsNullValue(grid[5, e.RowIndex].Value))
            {
                // Zero means no digit count was recorded in column 4.
                Int32 keta = 0;
                if (!SClsUtil.IsNullValue(grid[4, e.RowIndex].Value))
                {
                    // Column 4 holds the digit count that Grid_CellEndEdit records.
                    keta = Int32.Parse(grid[4, e.RowIndex].Value.ToString());
                }
                // Writing here raises Grid_CellValueChanged, which compares after padding back to
                // eight characters.
                grid[5, e.RowIndex].Value = grid[5, e.RowIndex].Value.ToString().PadLeft(8, '0').Substring(8 - keta);
            }

            //受診日修正時にカレンダー表示
            if (-1 < e.RowIndex && e.ColumnIndex == 3)
            {
                // A failure in parsing or in the calendar is rethrown with the same location
                // summary as elsewhere.
                try
                {
                    //受診日が入力されている場合のみカレンダーを表示する。
                    if (!SClsUtil.IsNullValue(grid[3, e.RowIndex].Value))
                    {
                        //日付の変換と現在値セット
                        DateTime current_data = DateTime.Parse(STClsTblNenSeiMst.GetSlashDate(grid[3, e.RowIndex].Value.ToString()));
                        //カレンダー画面呼び出し
                        if (SClsCommonUtil.CallCalendar(ref current_data, current_data, "受診日選択", true, this))
                        {
                            //選択した日付をスラッシュなしでセット
                            grid[3, e.RowIndex].Value = current_data.ToShortDateString().Replace("/", "");
                        }
                        // Cancelling stops the text editor from opening, whether or not a date was
                        // picked.
                        e.Cancel = true;
                    }
                }
                catch (Exception ex)
                {
                    // Same error message shape as the other handlers.
                    String errMsg = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." +
                               MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                    errMsg += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value +
                              Environment.NewLine;
                    errMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                    errMsg += "--------------------------------------------------" +
                              Environment.NewLine;
                    errMsg += ex.Message;

                    throw new Exception(errMsg, ex);
                }
            }

            // Any edit start also selects the whole row, in line with full-row selection.
            if (-1 < e.RowIndex)
            {
                // Selection is set even when editing of the visit date was cancelled above.
                grid.Rows[e.RowIndex].Selected = true;
            }
        }

        /// <summary>
        /// 保険者番号の桁数を編集する。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントに関するデータ</param>
        private void Grid_CellEndEdit(Object sender, DataGridViewCellEventArgs e)
        {
            //保険者番号の桁数を格納する（保険者番号ハードチェックのため）
            if (-1 < e.RowIndex && e.ColumnIndex == 5 && !SClsUtil.IsNullValue(grid[5, e.RowIndex].Value))
            {
                // At this point the value holds the digits as typed, which is the form that
                // Grid_CellBeginEdit trimmed to.
                String hokenshaNo = grid[5, e.RowIndex].Value.ToString();
                // Writing column 4 raises Grid_CellValueChanged; the current cell is still column
                // 5, so the baseline comparison runs again.
                grid[4, e.RowIndex].Value = hokenshaNo.Length;
            }

            //受給者氏名の全角揃え
            if (-1 < e.RowIndex && e.ColumnIndex == 8 && !SClsUtil.IsNullValue(grid[8, e.RowIndex].Value))
            {
                // The string helper is a singleton fetched for this conversion only.
                STClsCommonString commonString = STClsCommonString.GetInstance();
                String name = commonString.ToWide(grid[8, e.RowIndex].Value.ToString());
                // Writing back raises Grid_CellValueChanged for column 8 and flags the row.
                grid[8, e.RowIndex].Value = name;
            }
        }

        /// <summary>
        /// 参照モード時の内容より見やすい状態にしていく
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントに関するデータ</param>
        private void Grid_CellFormatting(Object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only the displayed text is changed; cell values stay in their stored form.
            try
            {
                //受給者証番号
                if (-1 < e.RowIndex && e.ColumnIndex == 2 && !SClsUtil.IsNullValue(e.Value) && !grid[e.ColumnIndex, e.RowIndex].IsInEditMode)
                {
                    // A hyphen is added after the characters at indices 1, 3 and 9; for example,
                    // "12345678901" is shown as "12-34-567890-1".
                    StringBuilder sb = new StringBuilder();
                    // The loop runs over the whole string, so shorter values get only the hyphens
                    // whose positions they reach.
                    for (int i = 0; i < e.Value.ToString().Length; i++)
                    {
                        sb.Append(e.Value.ToString()[i]);
                        switch (i)
                        {
                            case 1:
                            case 3:
                            case 9:
                                sb.Append("-");
                                break;
                        }
                    }
                    // Hyphens exist only on screen; BtnSearch_Click removes the full-width hyphen
                    // from the search box, not these.
                    e.Value = sb.ToString();
                }

                //保険者番号
                if (-1 < e.RowIndex && e.ColumnIndex == 5 && !SClsUtil.IsNullValue(grid[5, e.RowIndex].Value) && !grid[e.ColumnIndex, e.RowIndex].IsInEditMode)
                {
                    // Stays 0 when column 4 is empty, which shows an empty cell.
                    Int32 keta = 0;
                    if (!SClsUtil.IsNullValue(grid[4, e.RowIndex].Value))
                    {
                        keta = Int32.Parse(grid[4, e.RowIndex].Value.ToString());
                    }
                    // For example, "00001234" with 4 in column 4 is shown as "1234".
                    e.Value = grid[5, e.RowIndex].Value.ToString().PadLeft(8, '0').Substring(8 - keta);
                }

                //受診日を和暦で表示
                if (-1 < e.RowIndex && e.ColumnIndex == 3 && !grid[e.ColumnIndex, e.RowIndex].IsInEditMode && !SClsUtil.IsNullValue(e.Value) && 7 < e.Value.ToString().Length)
                {
                    // Converts the eight-digit Western date into an era date for display.
                    e.Value = STClsTblNenSeiMst.GetWarekiYMD(e.Value.ToString(), -1);
                }

                //入外区分を表示
                if (-1 < e.RowIndex && e.ColumnIndex == 16 && !SClsUtil.IsNullValue(grid[16, e.RowIndex].Value) && !grid[e.ColumnIndex, e.RowIndex].IsInEditMode)
                {
                    // Parsed as a 16-bit value and widened to Int32.
                    Int32 id = Int16.Parse(grid[e.ColumnIndex, e.RowIndex].Value.ToString());
                    // Category 3 supplies the description text.
                    e.Value = STClsTblCodeMst.GetNaiyo(3, id);
                }

                //年号付き年月変換 診療年月
                if (-1 < e.RowIndex && e.ColumnIndex == 12 && !SClsUtil.IsNullValue(e.Value) && 5 < e.Value.ToString().Length && !SClsUtil.IsNullValue(grid.Rows[e.RowIndex].Cells[13].Value) && !grid[e.ColumnIndex, e.RowIndex].IsInEditMode)
                {
                    // The starting value is replaced on the next line before it is used.
                    Int32 nengo = 4;
                    // Column 13 holds the era code for the treatment month.
                    nengo = Int16.Parse((grid.Rows[e.RowIndex].Cells[13].Value.ToString()));
                    // The era name from code master category 6 is placed in front of the era year
                    // and month.
                    e.Value = STClsTblCodeMst.GetNaiyo(6, nengo) +
                              STClsTblNenSeiMst.GetWarekiYM(nengo, e.Value.ToString());
                }

                //年号付き年月変換 請求年月
                if (-1 < e.RowIndex && e.ColumnIndex == 14 && !SClsUtil.IsNullValue(e.Value) && 5 < e.Value.ToString().Length && !SClsUtil.IsNullValue(grid.Rows[e.RowIndex].Cells[15].Value) && !grid[e.ColumnIndex, e.RowIndex].IsInEditMode)
                {
                    Int32 nengo = 4;
                    // Column 15 holds the era code for the billing month.
                    nengo = Int16.Parse((grid.Rows[e.RowIndex].Cells[15].Value.ToString()));
                    // Uses the same era list as the era combo filled in the constructor.
                    e.Value = STClsTblCodeMst.GetNaiyo(6, nengo) +
                              STClsTblNenSeiMst.GetWarekiYM(nengo, e.Value.ToString());
                }
            }
            catch (Exception ex)
            {
                // Same error message shape as the other handlers.
                String errMsg = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." +
                           MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                errMsg += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value +
                          Environment.NewLine;
                errMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                errMsg += "--------------------------------------------------" +
                          Environment.NewLine;
                errMsg += ex.Message;

                throw new Exception(errMsg, ex);
            }
        }

        /// <summary>
        /// グリッドでテキストボックスでの入力のイベント
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントに関するデータ</param>
        private void Grid_EditingControlShowing(Object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Combo cells such as sex get no key filter.
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                // The column is read from the grid's current cell, which is the cell being edited.
                DataGridView thisGrid = (DataGridView)sender;
                // The grid reuses the editing text box across cells, so handlers attached earlier
                // are still on it.
                DataGridViewTextBoxEditingControl tb = (DataGridViewTextBoxEditingControl)e.Control;

                // The handler is always removed first, so it never stacks up and does not stay
                // attached when editing moves to another column.
                tb.KeyPress -= new KeyPressEventHandler(DataGridViewTextBox_KeyPress);

                //受診日は入力を数値限定
                if (thisGrid.CurrentCell.OwningColumn.Name.Equals(STClsTblRenmeiboEntity.COL_JUSHIN_YMD))
                {
                    // Attached again for this edit only; the next edit removes it first.
                    tb.KeyPress += new KeyPressEventHandler(DataGridViewTextBox_KeyPress);
                }
            }
        }

        /// <summary>
        /// 半角数字以外入力不可 文字列除く
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントに関するデータ</param>
        private void DataGridViewTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            //BackSpaceは許可
            if (e.KeyChar != '\b')
            {
                //半角数値以外は入力不可
                if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    // Setting Handled stops the character from reaching the text box.
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// グリッドの必須入力チェックを行う。
        /// </summary>
        /// <param name="checkCols">必須入力チェックRowのCellIndexを格納</param>
        /// <param name="checkRow">チェック対象のRow</param>
        /// <param name="isError">入力内容がエラーのときにtrue</param>
        private void GridRequireCheck(Int32[] checkCols, Int32 checkRow, ref bool isError)
        {
            // Every empty column gets its own message, so a row can produce several messages.
            foreach (Int32 col in checkCols)
            {
                // A DBNull value gives "" through ToString and is counted as missing.
                if (SClsUtil.IsNullValue(grid[col, checkRow].Value.ToString()))
                {
                    // The message names the column by its header text and the row by its one-based
                    // number.
                    SClsCommonUtil.MsgBoxOkOnly($"{checkRow + 1}行目の{grid.Columns[col].HeaderText}が、入力されていません。", "必須エラー", MessageBoxIcon.Warning);
                    // isError is only ever set to true here; the caller collects errors across all
                    // rows.
                    isError = true;
                }
            }
        }

        /// <summary>
        /// グリッドの必須入力チェック
        /// </summary>
        /// <param name="checkRow">チェック対象のRow</param>
        /// <param name="isError">入力内容がエラーのときにtrue</param>
        private void GridInputCheck(Int32 checkRow, ref bool isError)
        {
            //被保険者証記号or番号未入力
            if (SClsUtil.IsNullValue(grid[6, checkRow].Value) && SClsUtil.IsNullValue(grid[7, checkRow].Value))
            {
                // The row number is one-based, like the other messages.
                SClsCommonUtil.MsgBoxOkOnly($"{checkRow + 1}行目の被保険者証記号、番号がどちらも入力されていません。", "必須エラー", MessageBoxIcon.Warning);
                isError = true;
            }

            //保険者番号桁数チェック
            if (!SClsUtil.IsNullValue(grid[5, checkRow].Value))
            {
                // When column 4 is empty, keta is 0 and the length check below reports the row.
                Int32 keta = 0;
                // Column 4 holds the digit count, which is set when the number is edited.
                if (!SClsUtil.IsNullValue(grid[4, checkRow].Value))
                {
                    keta = Int32.Parse(grid[4, checkRow].Value.ToString());
                }
                // Padded to eight so the significant digits are always the last keta characters.
                String hokenshaNo = grid[5, checkRow].Value.ToString().PadLeft(8, '0');
                // For example, "00123456" with 6 in column 4 gives "123456", which passes the
                // length test and goes to the digit check.
                hokenshaNo = hokenshaNo.Substring(8 - keta, keta);
                // Only lengths 4, 6 and 8 are accepted, so the recorded digit count must be one of
                // these.
                if (hokenshaNo.Length != 4 && hokenshaNo.Length != 6 && hokenshaNo.Length != 8)
                {
                    SClsCommonUtil.MsgBoxOkOnly($"{checkRow + 1}行目の保険者番号の桁が不正です。\r\n（４桁、６桁、８桁のみ登録可）", "入力文字長エラー", MessageBoxIcon.Warning);
                    isError = true;
                }
                else if (hokenshaNo.Length != 4 && !SClsValidate.CheckDijit(hokenshaNo, GridColName.保険者番号.ToString(), checkRow + 1))
                {
                    // The check-digit message comes from the validator.
                    isError = true;
                }
            }

            //受給者氏名入力チェック
            if (!SClsUtil.IsNullValue(grid[8, checkRow].Value) && !SClsValidate.LengthCheck(grid[8, checkRow].Value.ToString(), GridColName.受給者氏名.ToString(), 40, 0, checkRow + 1))
            {
                // An empty name is handled by GridRequireCheck instead.
                isError = true;
            }

            // The string helper is fetched here but not used in the rest of the method.
            STClsCommonString commonString = STClsCommonString.GetInstance();

            //受診日チェック
            if (!SClsUtil.IsNullValue(grid[3, checkRow].Value))
            {
                //全角文字混じりでも動作するように念の為に変換
                String jushinYmd = STClsTblNenSeiMst.GetSlashDate(grid[3, checkRow].Value.ToString());

                // The validator's own message reports the row number it is given.
                if (!SClsValidate.CheckDateYmd(jushinYmd, GridColName.受診日.ToString(), true, true, checkRow + 1))
                {
                    // Only an invalid date sets the error; an empty one is reported by
                    // GridRequireCheck.
                    isError = true;
                }
            }
        }

        /// <summary>
        /// 登録処理
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントに関するデータ</param>
        private void BtnRegist_Click(Object sender, EventArgs e)
        {
            // Marks the start of registration; the completion message is logged only when at least
            // one row was saved.
            _clsLog.Output("[データ修正画面]：登録処理開始", false);

            // Required columns: visit date, insurer number, recipient name and sex.
            Int32[] ReqColumnIdx = { 3, 5, 8, 9 };
            // Set by the checks when any flagged row has a problem, which cancels the whole save.
            bool isError = false;

            // Errors while checking or saving are rethrown with the same location summary.
            try
            {
                //入力チェック
                for (Int32 i = 0; i < grid.RowCount; i++)
                {
                    //変更があった行のみチェック
                    if (!SClsUtil.IsNullValue(grid[23, i].Value) && (bool)grid[23, i].Value)
                    {
                        // Both checks run for every flagged row, so all problems are reported at
                        // once before anything is saved.
                        GridRequireCheck(ReqColumnIdx, i, ref isError);
                        // Adds the format checks after the required-value checks for the same row.
                        GridInputCheck(i, ref isError);
                    }
                }

                // A single error anywhere cancels the whole save; flags and colors stay, so the
                // user can fix the rows and try again.
                if (!isError)
                {
                    //更新用の所定の行だけで作ったデータテーブルを用意する
                    DataTable oldDt = (DataTable)grid.DataSource;
                    // Clone gives a row with the same schema to carry the values to UpdateOne.
                    DataTable copyDt = oldDt.Clone();
                    // One row object is reused for every update; each pass overwrites all eight
                    // fields it sets.
                    DataRow dr = copyDt.NewRow();
                    // Counts saved rows for the message and for deciding whether to search again.
                    Int32 kensuu = 0;
                    //１件１件更新
                    for (Int32 i = 0; i < grid.RowCount; i++)
                    {
                        // The same flag test as in the check loop, so only rows that passed
                        // validation are saved.
                        if (!SClsUtil.IsNullValue(grid[23,i].Value) && (bool)grid[23, i].Value)
                        {

                            // Only these eight fields are sent; columns edited in the detail
                            // screen are not part of this update.
                            dr[STClsTblRenmeiboEntity.COL_JUSHIN_YMD] = grid[3, i].Value;
                            // Stored padded to eight, for example "123456" becomes "00123456", the
                            // form Grid_CellValueChanged expects in the baseline after the next
                            // search.
                            dr[STClsTblRenmeiboEntity.COL_HOKENSHA_NO] = grid[5, i].Value.ToString().PadLeft(8, '0');
                            // The digit count from column 4 is saved next to the padded number.
                            dr[STClsTblRenmeiboEntity.COL_HOKENSHA_NO_DIGIT] = grid[4, i].Value;
                            dr[STClsTblRenmeiboEntity.COL_HI_HOKENSHASHO_KIGO] = grid[6, i].Value;
                            dr[STClsTblRenmeiboEntity.COL_HI_HOKENSHASHO_NO] = grid[7, i].Value;
                            dr[STClsTblRenmeiboEntity.COL_JYUKYUSHA_NAME] = grid[8, i].Value;
                            // Column 9 carries the sex code ID selected in the drop-down.
                            dr[STClsTblRenmeiboEntity.COL_SEIBT_CD] = grid[9, i].Value;
                            // The sequence number identifies the record for UpdateOne.
                            dr[STClsTblRenmeiboEntity.COL_SEQ] = grid[1, i].Value;
                            // Each row is saved by its own call; if one fails, rows saved before
                            // it stay saved and the exception ends the loop.
                            STClsTblRenmeibo.GetInstance().UpdateOne(dr);
                            // Counts calls to UpdateOne, not rows confirmed as changed in storage.
                            kensuu++;
                        }
                    }

                    // With no flagged rows nothing is saved and only a warning is logged.
                    if (0 < kensuu)
                    {
                        // The count shown equals the number of UpdateOne calls made.
                        SClsCommonUtil.MsgBoxNormal(kensuu + "件のデータ修正が完了しました。");
                        // Logged only when at least one row was saved.
                        _clsLog.Output("[データ修正画面]：登録処理完了", false);

                        //保険者変更で作られる変更データの未反映や、他テーブルの整合性対策の為に再検索を実施。
                        _clsLog.Output("[データ修正画面]：情報更新のため再検索", false);
                        // Searching again rebinds the grid to fresh data and refreshes
                        // _renmeiboDt, so the next comparisons use the saved values.
                        BtnSearch_Click(new object(), EventArgs.Empty);
                    }
                    else
                    {
                        // The exclamation marks flag the zero-row case as a warning in the log.
                        _clsLog.Output("!!!!!【警告】[データ修正画面]：更新件数が０件 ", false);

                    }

                    // Closes the table that was bound before the re-search.
                    SClsCommonUtil.CloseDataTable(ref oldDt);
                }

                //グリッドの選択が外れてしまった時の対策
                GridSelectBug();
            }
            catch (Exception ex)
            {
                // Same error message shape as the other handlers.
                String errMsg = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." +
                           MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                errMsg += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                errMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                errMsg += "--------------------------------------------------" + Environment.NewLine;
                errMsg += ex.Message;

                throw new Exception(errMsg, ex);
            }
        }
        #endregion

        #region "クリアボタン"
        /// <summary>
        /// クリアボタン使用時の受給者証番号フォーカス表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnClear_Click(object sender, EventArgs e)
        {
            // The button has no text and is drawn in the panel's color; clicking it empties the
            // receiver number box, not the grid.
            txtJyukyushashoNo.Text = "";
            // Focus goes back to the box so a new number can be typed at once.
            txtJyukyushashoNo.Focus();
        }

        #endregion
        #endregion

    }
}
