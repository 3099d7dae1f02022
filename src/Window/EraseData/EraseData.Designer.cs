using System;
using System.Collections.Generic;
using System.Windows.Forms;
using KentanFutan.Class.Static;
using KentanFutan.Class.Singleton.Table;
using KentanFutan.Window.Abstract;
using KentanFutanLibrary.Class.Singleton;
using KentanFutanLibrary.Class.Static;
namespace KentanFutan.Window.EraseData
{
    internal sealed class EraseData : AFrmLarge
    {
        #region 定数
        #endregion
        #region 変数
        /// <summary>コンテナ</summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>ログ出力用クラス</summary>
        private readonly STClsCommonLog _clsLog = STClsCommonLog.GetInstance();
        /// <summary>リストボックス表示用辞書</summary>
        private Dictionary<string, string> _lstDic = new Dictionary<string, string>();
        /// <summary>リストボックス表示用辞書</summary>
        private Dictionary<string, int> _lstNengoDic = new Dictionary<string, int>();
        #endregion
        #region コンストラクタ
        /// <summary>
        /// データ消去
        /// </summary>
        internal EraseData()
            : base("データ消去", false, false)
        {
            try
            {
                _clsLog.Output("***** [データ消去画面]：処理開始 *****",false);
                InitializeComponent();
                this.Name = "G02-09";
                SetTitleColor(255, 209, 209);
                SClsUtil.AddControlEvent(panel1.Controls);

                _clsLog.Output("[データ消去画面]：初期表示開始",false);

                //始期の設定
                STClsTblCodeMst.SetComboBox(ref this.cboStartYM, 6);
                STClsTblCodeMst.SetComboBox(ref this.cboEndYM, 6);

                // 件数の表示
                System.Data.DataTable dt = STClsTblRenmeibo.GetInstance().SearchSetListboxData();
                grid.DataSource = dt;

                //ListBox・件数テーブルの設定
                Grid_InitSetting();

                //請求年月のListBox設定
                this.lstStartYM.Items.Clear();
                this.lstStartYM.BeginUpdate();

                this.lstEndYM.Items.Clear();
                this.lstEndYM.BeginUpdate();

                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    if (dr[STClsTblRenmeiboEntity.COL_SEIKYU_YM] != DBNull.Value
                        && dr[STClsTblRenmeiboEntity.COL_SEIKYU_NENGO_CD] != DBNull.Value)
                    {
                        int nengoCd = short.Parse(dr[STClsTblRenmeiboEntity.COL_SEIKYU_NENGO_CD].ToString());
                        System.Text.StringBuilder sb = new System.Text.StringBuilder();
                        sb.Append(STClsTblCodeMst.GetNaiyo(6, nengoCd));
                        sb.Append(STClsTblNenSeiMst.GetWarekiYM(nengoCd, dr[STClsTblRenmeiboEntity.COL_SEIKYU_YM].ToString()));
                        this.lstStartYM.Items.Add(sb.ToString());
                        this.lstEndYM.Items.Add(sb.ToString());
                        _lstDic.Add(dr[STClsTblRenmeiboEntity.COL_SEIKYU_YM].ToString(), sb.ToString());
                        _lstNengoDic.Add(dr[STClsTblRenmeiboEntity.COL_SEIKYU_YM].ToString(), nengoCd);
                    }
                }
                this.lstStartYM.EndUpdate();
                this.lstEndYM.EndUpdate();
                _clsLog.Output("[データ消去画面]：初期表示終了",false);
            }
            catch (Exception ex)
            {
                // 発生場所取得
                string ErrMethod = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;

                // 発生行数取得
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"行 +\d{1,}$");
                ErrMethod += regex.Match(ex.StackTrace.Trim()).Value + Environment.NewLine;

                // エラー種類名取得
                ErrMethod += "エラー種類：" + ex.GetType().Name + Environment.NewLine;

                // 間にハイフン配置
                ErrMethod += "--------------------------------------------------" + Environment.NewLine;

                // エラーメッセージをセット
                ErrMethod += ex.Message;

                throw new Exception(ErrMethod, ex);
            }
        }

        #endregion
        #region イベント
        /// <summary>
        /// 閉じるイベント(共通部品)
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">FormClosingEventArgs</param>
        protected override void OnEventBeforeFormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (Form frm in Application.OpenForms) 
            {
                if (frm.Name.Equals("G01-01")) 
                {
                    frm.Visible = true;
                }
            }
            SessionProperty.SetBeforeGamenId("G02-09");
        }

        /// <summary>
        /// テーブル設定設定
        /// </summary>
        private void Grid_InitSetting()
        {
            _clsLog.Output("[データ消去画面]：グリッド設定開始",false);
            grid.ReadOnly = true;
            grid.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            grid.Columns[1].DefaultCellStyle.Format = "#,0件";
            grid.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            _clsLog.Output("[データ消去画面]：グリッド設定終了",false);
        }

        /// <summary>
        /// Grid_CellFormatting イベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">DataGridViewCellFormattingEventArgs</param>
        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (-1 < e.RowIndex && e.ColumnIndex == 0
                    && !e.Value.Equals(null)
                    && 5 < e.Value.ToString().Length)
                {
                    if (grid.Rows[e.RowIndex].Cells[2].Value != null)
                    {
                        int nengoCd = 4;
                        //年号取得
                        nengoCd = short.Parse(grid.Rows[e.RowIndex].Cells[2].Value.ToString());
                        e.Value = STClsTblCodeMst.GetNaiyo(6, nengoCd)
                            + STClsTblNenSeiMst.GetWarekiYM(nengoCd, e.Value.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // 発生場所取得
                string ErrMethod = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;

                // 発生行数取得
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"行 +\d{1,}$");
                ErrMethod += regex.Match(ex.StackTrace.Trim()).Value + Environment.NewLine;

                // エラー種類名取得
                ErrMethod += "エラー種類：" + ex.GetType().Name + Environment.NewLine;

                // 間にハイフン配置
                ErrMethod += "--------------------------------------------------" + Environment.NewLine;

                // エラーメッセージをセット
                ErrMethod += ex.Message;

                throw new Exception(ErrMethod, ex);
            }
        }

        /// <summary>
        /// 始期年号テキストボックス Leaveイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void TxtStartY_Leave(object sender, EventArgs e)
        {
            if (!SClsUtil.IsNullValue(this.txtStartY.Text))
            {
                STClsCommonString clsCommonString = STClsCommonString.GetInstance();
                this.txtStartY.Text = clsCommonString.ToWide(this.txtStartY.Text);
            }
        }

        /// <summary>
        /// 始期月 Leaveイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void TxtStartM_Leave(object sender, EventArgs e)
        {
            if (!SClsUtil.IsNullValue(this.txtStartM.Text))
            {
                STClsCommonString clsCommonString = STClsCommonString.GetInstance();
                this.txtStartM.Text = clsCommonString.ToWide(this.txtStartM.Text);
            }
        }

        /// <summary>
        /// 終期年号 Leaveイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void TxtEndY_Leave(object sender, EventArgs e)
        {
            if (!SClsUtil.IsNullValue(this.txtEndY.Text))
            {
                STClsCommonString clsCommonString = STClsCommonString.GetInstance();
                this.txtEndY.Text = clsCommonString.ToWide(this.txtEndY.Text);
            }
        }

        /// <summary>
        /// 終期月 Leaveイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void TxtEndM_Leave(object sender, EventArgs e)
        {
            if (!SClsUtil.IsNullValue(this.txtEndM.Text))
            {
                STClsCommonString clsCommonString = STClsCommonString.GetInstance();
                this.txtEndM.Text = clsCommonString.ToWide(this.txtEndM.Text);
            }
        }

        /// <summary>
        /// Panelクリックイベント(ListBoxを非表示にする)
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void Panel1_Click(object sender, EventArgs e)
        {
            this.lstStartYM.Visible = false;
            this.lstEndYM.Visible = false;
        }

        /// <summary>
        /// 始期ボタンイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void BtnStart_Click(object sender, EventArgs e)
        {
            try
            {
                string targetSeikyuYm = STClsTblSysInfo.GetSeikyuYm();

                // 請求年月取得
                if (this.cboStartYM.SelectedIndex != -1
                    && !SClsUtil.IsNullValue(this.txtStartY.Text)
                    && !SClsUtil.IsNullValue(this.txtStartM.Text)
                    )
                {

                    STClsCommonString clsString = STClsCommonString.GetInstance();
                    string wYm = clsString.ToHalf(this.txtStartY.Text.Replace("　", "").PadLeft(2, '0') + this.txtStartM.Text.Replace("　", "").PadLeft(2, '0'));
                    targetSeikyuYm = STClsTblNenSeiMst.GetSeirekiYM((int)this.cboStartYM.SelectedValue, wYm, false);
                }

                if (_lstDic.ContainsKey(targetSeikyuYm))
                {
                    this.lstStartYM.SelectedItem = _lstDic[targetSeikyuYm];
                }
                else
                {
                    // 始期でリストが取れない場合システム管理テーブルの月を参照
                    foreach (string key in _lstDic.Keys)
                    {
                        if (int.Parse(key) <= int.Parse(STClsTblSysInfo.GetSeikyuYm()))
                        {
                            this.lstStartYM.SelectedItem = _lstDic[key];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // 発生場所取得
                string ErrMethod = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;

                // 発生行数取得
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"行 +\d{1,}$");
                ErrMethod += regex.Match(ex.StackTrace.Trim()).Value + Environment.NewLine;

                // エラー種類名取得
                ErrMethod += "エラー種類：" + ex.GetType().Name + Environment.NewLine;

                // 間にハイフン配置
                ErrMethod += "--------------------------------------------------" + Environment.NewLine;

                // エラーメッセージをセット
                ErrMethod += ex.Message;

                throw new Exception(ErrMethod, ex);
            }
            finally
            {
                lstStartYM.Visible = true;
                lstStartYM.Focus();
            }
            
        }

        /// <summary>
        /// 始期ListBoxのイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void LstStartYM_Leave(object sender, EventArgs e)
        {
            lstStartYM.Visible = false;
        }

        /// <summary>
        /// 始期ListBoxのイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void LstStartYM_Click(object sender, EventArgs e)
        {
            try
            {

                if (!SClsUtil.IsNullValue(this.lstStartYM.SelectedItem))
                {
                    STClsCommonString clsCommonString = STClsCommonString.GetInstance();
                    this.cboStartYM.SelectedValue = STClsTblCodeMst.GetIdFromNaiyo(6, lstStartYM.SelectedItem.ToString().Substring(0, 2));  // 西暦/和暦
                    this.txtStartY.Text = clsCommonString.ToWide(lstStartYM.SelectedItem.ToString().Substring(2, 2).Replace(" ", "")); // 年
                    this.txtStartM.Text = clsCommonString.ToWide(lstStartYM.SelectedItem.ToString().Substring(5, 2).Replace(" ", "")); // 月
                    this.lstStartYM.Visible = false;

                    // エラー解除
                    this.cboStartYM.BackColor = System.Drawing.Color.White;
                    this.txtStartY.BackColor = System.Drawing.Color.White;
                    this.txtStartM.BackColor = System.Drawing.Color.White;
                }
            }
            catch (Exception ex)
            {
                // 発生場所取得
                string ErrMethod = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;

                // 発生行数取得
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"行 +\d{1,}$");
                ErrMethod += regex.Match(ex.StackTrace.Trim()).Value + Environment.NewLine;

                // エラー種類名取得
                ErrMethod += "エラー種類：" + ex.GetType().Name + Environment.NewLine;

                // 間にハイフン配置
                ErrMethod += "--------------------------------------------------" + Environment.NewLine;

                // エラーメッセージをセット
                ErrMethod += ex.Message;

                throw new Exception(ErrMethod, ex);
            }
        }

        /// <summary>
        /// 終期ボタンイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void BtnEnd_Click(object sender, EventArgs e)
        {
            try
            {
                string targetSeikyuYm = STClsTblSysInfo.GetSeikyuYm();

                // 請求年月取得
                if (this.cboEndYM.SelectedIndex != -1
                    && !SClsUtil.IsNullValue(this.txtEndY.Text)
                    && !SClsUtil.IsNullValue(this.txtEndM.Text)
                    )
                {

                    STClsCommonString clsString = STClsCommonString.GetInstance();
                    string wYm = clsString.ToHalf(this.txtEndY.Text.Replace("　", "").PadLeft(2, '0') + this.txtEndM.Text.Replace("　", "").PadLeft(2, '0'));
                    targetSeikyuYm = STClsTblNenSeiMst.GetSeirekiYM((int)this.cboEndYM.SelectedValue, wYm, false);
                }

                if (_lstDic.ContainsKey(targetSeikyuYm))
                {
                    this.lstEndYM.SelectedItem = _lstDic[targetSeikyuYm];
                }
                else
                {
                    // 終期でリストが取れない場合システム管理テーブルの月を参照
                    foreach (string key in _lstDic.Keys)
                    {
                        if (int.Parse(key) <= int.Parse(STClsTblSysInfo.GetSeikyuYm()))
                        {
                            this.lstEndYM.SelectedItem = _lstDic[key];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // 発生場所取得
                string ErrMethod = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;

                // 発生行数取得
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"行 +\d{1,}$");
                ErrMethod += regex.Match(ex.StackTrace.Trim()).Value + Environment.NewLine;

                // エラー種類名取得
                ErrMethod += "エラー種類：" + ex.GetType().Name + Environment.NewLine;

                // 間にハイフン配置
                ErrMethod += "--------------------------------------------------" + Environment.NewLine;

                // エラーメッセージをセット
                ErrMethod += ex.Message;

                throw new Exception(ErrMethod, ex);
            }
            finally
            {
                lstEndYM.Visible = true;
                lstEndYM.Focus();
            }
        }


        /// <summary>
        /// 終期ListBoxのイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void LstEndYM_Leave(object sender, EventArgs e)
        {
            lstEndYM.Visible = false;
        }

        /// <summary>
        /// 終期ListBoxのイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void LstEndYM_Click(object sender, EventArgs e)
        {
            try
            {

                if (!SClsUtil.IsNullValue(this.lstEndYM.SelectedItem))
                {
                    STClsCommonString clsCommonString = STClsCommonString.GetInstance();
                    this.cboEndYM.SelectedValue = STClsTblCodeMst.GetIdFromNaiyo(6, lstEndYM.SelectedItem.ToString().Substring(0, 2));  // 西暦/和暦
                    this.txtEndY.Text = clsCommonString.ToWide(lstEndYM.SelectedItem.ToString().Substring(2, 2).Replace(" ", "")); // 年
                    this.txtEndM.Text = clsCommonString.ToWide(lstEndYM.SelectedItem.ToString().Substring(5, 2).Replace(" ", "")); // 月
                    this.lstEndYM.Visible = false;

                    // エラー解除
                    this.cboEndYM.BackColor = System.Drawing.Color.White;
                    this.txtEndY.BackColor = System.Drawing.Color.White;
                    this.txtEndM.BackColor = System.Drawing.Color.White;
                }
            }
            catch (Exception ex)
            {
                // 発生場所取得
                string ErrMethod = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;

                // 発生行数取得
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"行 +\d{1,}$");
                ErrMethod += regex.Match(ex.StackTrace.Trim()).Value + Environment.NewLine;

                // エラー種類名取得
                ErrMethod += "エラー種類：" + ex.GetType().Name + Environment.NewLine;

                // 間にハイフン配置
                ErrMethod += "--------------------------------------------------" + Environment.NewLine;

                // エラーメッセージをセット
                ErrMethod += ex.Message;

                throw new Exception(ErrMethod, ex);
            }
        }
  

        /// <summary>
        /// 実行ボタンイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void BtnEnter_Click(object sender, EventArgs e)
        {
            _clsLog.Output("[データ消去画面]：データ消去処理開始",false);
            if (this.IsInputCheck())
            {
                if (SClsCommonUtil.MsgBoxYesNo("本当に消去してもよろしいでしょうか？", "確認", MessageBoxIcon.Question))
                {

                    STClsCommonString clsString = STClsCommonString.GetInstance();
                    // 始期
                    string wStarYm = clsString.ToHalf(this.txtStartY.Text.Replace("　", "").PadLeft(2, '0') + this.txtStartM.Text.Replace("　", "").PadLeft(2, '0'));
                    wStarYm = STClsTblNenSeiMst.GetSeirekiYM((int)this.cboStartYM.SelectedValue, wStarYm, false);

                    // 終期
                    string wEndYm = clsString.ToHalf(this.txtEndY.Text.Replace("　", "").PadLeft(2, '0') + this.txtEndM.Text.Replace("　", "").PadLeft(2, '0'));
                    wEndYm = STClsTblNenSeiMst.GetSeirekiYM((int)this.cboEndYM.SelectedValue, wEndYm, false);

                    try
                    {
                        StatusMessage("データ削除中....");
                        int delCount = STClsTblRenmeibo.GetInstance().Delete(wStarYm, wEndYm);
                        _clsLog.Output("[データ消去画面]：データ消去範囲（" + wStarYm + "～" + wEndYm + "）",false);
                        _clsLog.Output("[データ消去画面]：データ消去処理完了（" + delCount + "件）", false);
                        if (0 < delCount)
                        {
                            SClsCommonUtil.MsgBoxNormal(delCount + "件のデータの消去が完了しました。");
                        }
                        else
                        {
                            SClsCommonUtil.MsgBoxNormal("選択された請求年月の範囲内に、\r\nデータは存在しませんでした。");
                        }
                        _clsLog.Output("***** [データ消去画面]：処理終了 *****",false);
                        this.Close();
                    }
                    catch (Exception ex)
                    {
                        SClsCommonUtil.MsgBoxAbnormal("データ消去中にエラーが発生しました。");
                        _clsLog.Output("[データ消去画面]：データ消去エラー（" + ex.Message + "）", false);
                        return;
                    }
                    finally
                    {
                        StatusMessage(null);
                    }
                }
                else
                {
                    _clsLog.Output("[データ消去画面]：削除実行をキャンセルしました。", false);
                    return;
                }
            }
            else
            {
                _clsLog.Output("[データ消去画面]：入力項目にエラーがあったため、キャンセルされました。", false);
                return;
            }
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>true:OK, false:NG</returns>
        private bool IsInputCheck()
        {
            bool blnRet = true;

            STClsCommonString clsCommonString = STClsCommonString.GetInstance();

            //始期のチェック
            if (this.cboStartYM.SelectedIndex == -1
                || SClsUtil.IsNullValue(this.txtStartY.Text)
                || SClsUtil.IsNullValue(this.txtStartM.Text))
            {
                SClsCommonUtil.MsgBoxOkOnly("始期が入力されていません。", "必須エラー", MessageBoxIcon.Exclamation);
                if (this.cboStartYM.SelectedIndex == -1)
                {
                    this.cboStartYM.BackColor = System.Drawing.Color.Red;
                }
                if (SClsUtil.IsNullValue(this.txtStartY.Text))
                {
                    this.txtStartY.BackColor = System.Drawing.Color.Red;
                }
                if (SClsUtil.IsNullValue(this.txtStartM.Text))
                {
                    this.txtStartM.BackColor = System.Drawing.Color.Red;
                }
                blnRet = false;
            }
            else
            {
                //範囲外チェック
                if (short.Parse(clsCommonString.ToHalf(this.txtStartY.Text)) < DateTime.MinValue.Month
                    || DateTime.MaxValue.Month < short.Parse(clsCommonString.ToHalf(this.txtStartM.Text))
                    || short.Parse(clsCommonString.ToHalf(this.txtStartM.Text)) < DateTime.MinValue.Month)
                {
                    SClsCommonUtil.MsgBoxOkOnly("始期が正しく入力されていません。", "日付不正エラー", MessageBoxIcon.Exclamation);

                    if (short.Parse(clsCommonString.ToHalf(this.txtStartY.Text)) < DateTime.MinValue.Month)
                    {   
                        this.txtStartY.BackColor = System.Drawing.Color.Red;
                    }

                    if (DateTime.MaxValue.Month < short.Parse(clsCommonString.ToHalf(this.txtStartM.Text))
                        || short.Parse(clsCommonString.ToHalf(this.txtStartM.Text)) < DateTime.MinValue.Month)
                    {   
                        this.txtStartM.BackColor = System.Drawing.Color.Red;
                    }
                    blnRet = false;
                }

                //5:令和、令和元年5月より前の場合エラーとする
                if ((int)this.cboStartYM.SelectedValue == 5
                    && short.Parse(clsCommonString.ToHalf(this.txtStartY.Text)) == 1
                    && short.Parse(clsCommonString.ToHalf(this.txtStartM.Text)) < 5)
                {
                    SClsCommonUtil.MsgBoxOkOnly("始期が正しく入力されていません。", "日付不正エラー", MessageBoxIcon.Exclamation);
                    _clsLog.Output("[請求年月切替画面]：請求年月入力エラー", false);
                    blnRet = false;
                }
            }
            

            //終期のチェック
            if (this.cboEndYM.SelectedIndex == -1
                || SClsUtil.IsNullValue(this.txtEndY.Text)
                || SClsUtil.IsNullValue(this.txtEndM.Text))
            {
                SClsCommonUtil.MsgBoxOkOnly("終期が入力されていません。", "必須エラー", MessageBoxIcon.Exclamation);
                if (this.cboEndYM.SelectedIndex == -1)
                {
                    this.cboEndYM.BackColor = System.Drawing.Color.Red;
                }
                if (SClsUtil.IsNullValue(this.txtEndY.Text))
                {
                    this.txtEndY.BackColor = System.Drawing.Color.Red;
                }
                if (SClsUtil.IsNullValue(this.txtEndM.Text))
                {
                    this.txtEndM.BackColor = System.Drawing.Color.Red;
                }
                blnRet = false;
            }
            else
            {
                //範囲外チェック
                if (short.Parse(clsCommonString.ToHalf(this.txtEndY.Text)) < DateTime.MinValue.Month
                    || DateTime.MaxValue.Month < short.Parse(clsCommonString.ToHalf(this.txtEndM.Text))
                    || short.Parse(clsCommonString.ToHalf(this.txtEndM.Text)) < DateTime.MinValue.Month)
                {
                    SClsCommonUtil.MsgBoxOkOnly("終期が正しく入力されていません。", "日付不正エラー", MessageBoxIcon.Exclamation);

                    if (short.Parse(clsCommonString.ToHalf(this.txtEndY.Text)) < DateTime.MinValue.Month)
                    {   
                        this.txtEndY.BackColor = System.Drawing.Color.Red;
                    }

                    if (DateTime.MaxValue.Month < short.Parse(clsCommonString.ToHalf(this.txtEndM.Text))
                        || short.Parse(clsCommonString.ToHalf(this.txtEndM.Text)) < DateTime.MinValue.Month)
                    {   
                        this.txtEndM.BackColor = System.Drawing.Color.Red;
                    }
                    blnRet = false;
                }

                //5:令和、令和元年5月より前の場合エラーとする
                if ((int)this.cboEndYM.SelectedValue == 5
                    && short.Parse(clsCommonString.ToHalf(this.txtEndY.Text)) == 1
                    && short.Parse(clsCommonString.ToHalf(this.txtEndM.Text)) < 5)
                {
                    SClsCommonUtil.MsgBoxOkOnly("終期が正しく入力されていません。", "日付不正エラー", MessageBoxIcon.Exclamation);
                    _clsLog.Output("[請求年月切替画面]：請求年月入力エラー", false);
                    blnRet = false;
                }
            }

            if (blnRet)
            {
                //始期
                string wStarYm = clsCommonString.ToHalf(this.txtStartY.Text.Replace("　", "").PadLeft(2, '0') + this.txtStartM.Text.Replace("　", "").PadLeft(2, '0'));
                wStarYm = STClsTblNenSeiMst.GetSeirekiYM((int)this.cboStartYM.SelectedValue, wStarYm, false);

                //終期
                string wEndYm = clsCommonString.ToHalf(this.txtEndY.Text.Replace("　", "").PadLeft(2, '0') + this.txtEndM.Text.Replace("　", "").PadLeft(2, '0'));
                wEndYm = STClsTblNenSeiMst.GetSeirekiYM((int)this.cboEndYM.SelectedValue, wEndYm, false);

                if (int.Parse(wEndYm) < int.Parse(wStarYm))
                {
                    SClsCommonUtil.MsgBoxOkOnly("始期、終期が正しく入力されていません。", "日付範囲エラー", MessageBoxIcon.Exclamation);
                    blnRet = false;
                }
            }

            return blnRet;
        }

        #endregion
        #region 自動生成コード

        /// <summary>
        /// 使用しているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lstStartYM = new System.Windows.Forms.ListBox();
            this.lstEndYM = new System.Windows.Forms.ListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.grid = new System.Windows.Forms.DataGridView();
            this.seikyuYm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Count = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SeikyuNengoCd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnEnter = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.btnEnd = new System.Windows.Forms.Button();
            this.lblEndM = new System.Windows.Forms.Label();
            this.txtEndM = new NumericTextBox();
            this.lblEndY = new System.Windows.Forms.Label();
            this.txtEndY = new NumericTextBox();
            this.cboEndYM = new System.Windows.Forms.ComboBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblStartM = new System.Windows.Forms.Label();
            this.txtStartM = new NumericTextBox();
            this.lblStartY = new System.Windows.Forms.Label();
            this.txtStartY = new NumericTextBox();
            this.cboStartYM = new System.Windows.Forms.ComboBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lstStartYM);
            this.panel1.Controls.Add(this.lstEndYM);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.grid);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.btnEnd);
            this.panel1.Controls.Add(this.lblEndM);
            this.panel1.Controls.Add(this.txtEndM);
            this.panel1.Controls.Add(this.lblEndY);
            this.panel1.Controls.Add(this.txtEndY);
            this.panel1.Controls.Add(this.cboEndYM);
            this.panel1.Controls.Add(this.btnStart);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblStartM);
            this.panel1.Controls.Add(this.txtStartM);
            this.panel1.Controls.Add(this.lblStartY);
            this.panel1.Controls.Add(this.txtStartY);
            this.panel1.Controls.Add(this.cboStartYM);
            this.panel1.Location = new System.Drawing.Point(6, 62);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(992, 527);
            this.panel1.TabIndex = 1;
            this.panel1.Click += new System.EventHandler(this.Panel1_Click);
            // 
            // lstStartYM
            // 
            this.lstStartYM.FormattingEnabled = true;
            this.lstStartYM.ItemHeight = 16;
            this.lstStartYM.Location = new System.Drawing.Point(161, 139);
            this.lstStartYM.Name = "lstStartYM";
            this.lstStartYM.Size = new System.Drawing.Size(125, 196);
            this.lstStartYM.TabIndex = 11;
            this.lstStartYM.TabStop = false;
            this.lstStartYM.Visible = false;
            this.lstStartYM.Click += new System.EventHandler(this.LstStartYM_Click);
            this.lstStartYM.Leave += new System.EventHandler(this.LstStartYM_Leave);
            // 
            // lstEndYM
            // 
            this.lstEndYM.FormattingEnabled = true;
            this.lstEndYM.ItemHeight = 16;
            this.lstEndYM.Location = new System.Drawing.Point(640, 140);
            this.lstEndYM.Name = "lstEndYM";
            this.lstEndYM.Size = new System.Drawing.Size(125, 196);
            this.lstEndYM.TabIndex = 19;
            this.lstEndYM.TabStop = false;
            this.lstEndYM.Visible = false;
            this.lstEndYM.Click += new System.EventHandler(this.LstEndYM_Click);
            this.lstEndYM.Leave += new System.EventHandler(this.LstEndYM_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.label4.Font = new System.Drawing.Font("ＭＳ ゴシック", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(128, 300);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(149, 19);
            this.label4.TabIndex = 20;
            this.label4.Text = "請求年月別件数";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
            this.label3.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(77, 82);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(736, 84);
            this.label3.TabIndex = 3;
            this.label3.Text = "【注意】\r\n一度消去したデータは元に戻すことができませんので、実行に当たっては\r\n十分注意をお願いします。\r\n ";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeColumns = false;
            this.grid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grid.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.seikyuYm,
            this.Count,
            this.SeikyuNengoCd});
            this.grid.EnableHeadersVisualStyles = false;
            this.grid.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.grid.Location = new System.Drawing.Point(283, 299);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.RowTemplate.Height = 21;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(420, 214);
            this.grid.StandardTab = true;
            this.grid.TabIndex = 21;
            this.grid.TabStop = false;
            this.grid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.Grid_CellFormatting);
            // 
            // seikyuYm
            // 
            this.seikyuYm.DataPropertyName = "SeikyuYm";
            dataGridViewCellStyle3.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.seikyuYm.DefaultCellStyle = dataGridViewCellStyle3;
            this.seikyuYm.HeaderText = "請求年月";
            this.seikyuYm.Name = "seikyuYm";
            this.seikyuYm.ReadOnly = true;
            this.seikyuYm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.seikyuYm.Width = 250;
            // 
            // Count
            // 
            this.Count.DataPropertyName = "Count";
            dataGridViewCellStyle4.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Count.DefaultCellStyle = dataGridViewCellStyle4;
            this.Count.HeaderText = "件数";
            this.Count.Name = "Count";
            this.Count.ReadOnly = true;
            this.Count.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Count.Width = 150;
            // 
            // SeikyuNengoCd
            // 
            this.SeikyuNengoCd.DataPropertyName = "SeikyuNengoCd";
            this.SeikyuNengoCd.HeaderText = "請求年月（年号）";
            this.SeikyuNengoCd.Name = "SeikyuNengoCd";
            this.SeikyuNengoCd.ReadOnly = true;
            this.SeikyuNengoCd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SeikyuNengoCd.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.label8.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.Location = new System.Drawing.Point(510, 232);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(32, 21);
            this.label8.TabIndex = 12;
            this.label8.Text = "～";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnEnd
            // 
            this.btnEnd.BackColor = System.Drawing.Color.Gainsboro;
            this.btnEnd.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnEnd.Location = new System.Drawing.Point(559, 228);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(82, 29);
            this.btnEnd.TabIndex = 13;
            this.btnEnd.Text = "終期";
            this.btnEnd.UseVisualStyleBackColor = false;
            this.btnEnd.Click += new System.EventHandler(this.BtnEnd_Click);
            // 
            // lblEndM
            // 
            this.lblEndM.AutoSize = true;
            this.lblEndM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblEndM.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblEndM.Location = new System.Drawing.Point(947, 232);
            this.lblEndM.Name = "lblEndM";
            this.lblEndM.Size = new System.Drawing.Size(32, 21);
            this.lblEndM.TabIndex = 18;
            this.lblEndM.Text = "月";
            this.lblEndM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtEndM
            // 
            this.txtEndM.BackColor = System.Drawing.SystemColors.Window;
            this.txtEndM.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtEndM.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtEndM.Location = new System.Drawing.Point(880, 229);
            this.txtEndM.MaxLength = 2;
            this.txtEndM.Name = "txtEndM";
            this.txtEndM.Size = new System.Drawing.Size(64, 28);
            this.txtEndM.TabIndex = 17;
            this.txtEndM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEndM.Leave += new System.EventHandler(this.TxtEndM_Leave);
            // 
            // lblEndY
            // 
            this.lblEndY.AutoSize = true;
            this.lblEndY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblEndY.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblEndY.Location = new System.Drawing.Point(848, 232);
            this.lblEndY.Name = "lblEndY";
            this.lblEndY.Size = new System.Drawing.Size(32, 21);
            this.lblEndY.TabIndex = 16;
            this.lblEndY.Text = "年";
            this.lblEndY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtEndY
            // 
            this.txtEndY.BackColor = System.Drawing.SystemColors.Window;
            this.txtEndY.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtEndY.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtEndY.Location = new System.Drawing.Point(782, 229);
            this.txtEndY.MaxLength = 2;
            this.txtEndY.Name = "txtEndY";
            this.txtEndY.Size = new System.Drawing.Size(64, 28);
            this.txtEndY.TabIndex = 15;
            this.txtEndY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEndY.Leave += new System.EventHandler(this.TxtEndY_Leave);
            // 
            // cboEndYM
            // 
            this.cboEndYM.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboEndYM.FormattingEnabled = true;
            this.cboEndYM.Location = new System.Drawing.Point(640, 229);
            this.cboEndYM.Name = "cboEndYM";
            this.cboEndYM.Size = new System.Drawing.Size(141, 29);
            this.cboEndYM.TabIndex = 14;
            // 
            // btnStart
            // 
            this.btnStart.BackColor = System.Drawing.Color.Gainsboro;
            this.btnStart.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnStart.Location = new System.Drawing.Point(80, 228);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(82, 29);
            this.btnStart.TabIndex = 5;
            this.btnStart.Text = "始期";
            this.btnStart.UseVisualStyleBackColor = false;
            this.btnStart.Click += new System.EventHandler(this.BtnStart_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(77, 195);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(406, 21);
            this.label2.TabIndex = 4;
            this.label2.Text = "消去する請求年月を入力してください。";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(77, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(230, 21);
            this.label1.TabIndex = 2;
            this.label1.Text = "データを消去します。";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStartM
            // 
            this.lblStartM.AutoSize = true;
            this.lblStartM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblStartM.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStartM.Location = new System.Drawing.Point(468, 232);
            this.lblStartM.Name = "lblStartM";
            this.lblStartM.Size = new System.Drawing.Size(32, 21);
            this.lblStartM.TabIndex = 10;
            this.lblStartM.Text = "月";
            this.lblStartM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtStartM
            // 
            this.txtStartM.BackColor = System.Drawing.SystemColors.Window;
            this.txtStartM.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtStartM.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtStartM.Location = new System.Drawing.Point(401, 229);
            this.txtStartM.MaxLength = 2;
            this.txtStartM.Name = "txtStartM";
            this.txtStartM.Size = new System.Drawing.Size(64, 28);
            this.txtStartM.TabIndex = 9;
            this.txtStartM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtStartM.Leave += new System.EventHandler(this.TxtStartM_Leave);
            // 
            // lblStartY
            // 
            this.lblStartY.AutoSize = true;
            this.lblStartY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.lblStartY.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStartY.Location = new System.Drawing.Point(369, 232);
            this.lblStartY.Name = "lblStartY";
            this.lblStartY.Size = new System.Drawing.Size(32, 21);
            this.lblStartY.TabIndex = 8;
            this.lblStartY.Text = "年";
            this.lblStartY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtStartY
            // 
            this.txtStartY.BackColor = System.Drawing.SystemColors.Window;
            this.txtStartY.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtStartY.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtStartY.Location = new System.Drawing.Point(303, 229);
            this.txtStartY.MaxLength = 2;
            this.txtStartY.Name = "txtStartY";
            this.txtStartY.Size = new System.Drawing.Size(64, 28);
            this.txtStartY.TabIndex = 7;
            this.txtStartY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtStartY.Leave += new System.EventHandler(this.TxtStartY_Leave);
            // 
            // cboStartYM
            // 
            this.cboStartYM.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboStartYM.FormattingEnabled = true;
            this.cboStartYM.Location = new System.Drawing.Point(161, 229);
            this.cboStartYM.Name = "cboStartYM";
            this.cboStartYM.Size = new System.Drawing.Size(141, 29);
            this.cboStartYM.TabIndex = 6;
            // 
            // btnEnter
            // 
            this.btnEnter.BackColor = System.Drawing.Color.Gainsboro;
            this.btnEnter.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnEnter.Location = new System.Drawing.Point(890, 595);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(104, 35);
            this.btnEnter.TabIndex = 22;
            this.btnEnter.Text = "実行";
            this.btnEnter.UseVisualStyleBackColor = false;
            this.btnEnter.Click += new System.EventHandler(this.BtnEnter_Click);
            // 
            // EraseData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1004, 661);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.panel1);
            this.Name = "EraseData";
            this.Text = "";
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.btnEnter, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListBox lstEndYM;
        private System.Windows.Forms.ListBox lstStartYM;
        private System.Windows.Forms.Button btnEnter;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnEnd;
        private System.Windows.Forms.Label lblEndM;
        private NumericTextBox txtEndM;
        private System.Windows.Forms.Label lblEndY;
        private NumericTextBox txtEndY;
        private System.Windows.Forms.ComboBox cboEndYM;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblStartM;
        private NumericTextBox txtStartM;
        private System.Windows.Forms.Label lblStartY;
        private NumericTextBox txtStartY;
        private System.Windows.Forms.ComboBox cboStartYM;
        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridViewTextBoxColumn seikyuYm;
        private System.Windows.Forms.DataGridViewTextBoxColumn Count;
        private System.Windows.Forms.DataGridViewTextBoxColumn SeikyuNengoCd;
        #endregion
    }
}
