/*
 * Drives a window with two panels: one exports billing records between a start and an end
 * era-based year and month into an encoded .bk file, and the other reads such a file back and
 * replaces the records of the same range. The constructor fills both era combo boxes and two
 * pop-up lists from the stored billing months, and records in _lstDic the mapping from each
 * western year-month key to its display text. Start and end inputs are shown full-width and turned
 * back to half-width digits whenever they are parsed or converted to a western year-month. Restore
 * takes two steps that share _strPath: BtnSelect_Click decodes a chosen file into a temporary
 * folder and checks its header, and BtnFukugenEnter_Click later reads that decoded file, so the
 * second step depends on the first. Each caught failure is rethrown wrapped in a message naming
 * the method, the line marker from the stack trace and the exception type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using KentanFutan.Class;
using KentanFutan.Class.Csv;
using KentanFutan.Class.Singleton;
using KentanFutan.Class.Singleton.Table;
using KentanFutan.Class.Static;
using KentanFutan.Window.Abstract;
using KentanFutanLibrary.Class;
using KentanFutanLibrary.Class.Error;
using KentanFutanLibrary.Class.Singleton;
using KentanFutanLibrary.Class.Static;

namespace KentanFutan.Window.DataBackUp
{
    /// <summary>
    /// データバックアップ／復元画面
    /// </summary>
    internal sealed partial class DataBackUp : AFrmLarge
    {
        /// <summary>ログインスタンス</summary>
        private readonly STClsCommonLog _clsLog = STClsCommonLog.GetInstance();

        /// <summary>リストボックス情報</summary>
        Dictionary<string, string> _lstDic = new Dictionary<string, string>();

        /// <summary>リストボックス情報</summary>
        Dictionary<string, int> _lstNengoDic = new Dictionary<string, int>();

        /// <summary>
        /// Filled by reference in CheckBackupFile: index 0 is the temporary folder that
        /// DeleteBackupTempDir removes, and index 1 is the decoded file that the restore reads.
        /// Both start empty and are reset to empty after the folder is deleted. File.Exists on an
        /// empty path is false, so a restore is then refused.
        /// </summary>
        string[] _strPath = new string[] { "", "" };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <exception cref="Exception">例外発生</exception>
        internal DataBackUp()
            : base("データバックアップ／復元", false, false)
        {
            // Any exception during setup is wrapped and rethrown, so the constructor fails instead
            // of returning a partly filled window.
            try
            {
                //ログ出力
                _clsLog.Output("***** [データバックアップ／復元画面]：処理開始 *****", false);

                //デザイナー初期化メソッド
                InitializeComponent();

                //name属性付与
                this.Name = "G02-06";

                //グループを対象外に設定
                SClsUtil.AddControlEvent(panel1.Controls);

                //ログ出力
                _clsLog.Output("[データバックアップ／復元画面]：初期表示開始", false);

                //請求年月
                STClsTblCodeMst.SetComboBox(ref cboStartYM, (int)ECodeMst.请求年);
                // Both era combo boxes come from the same code list, so start and end can name
                // different eras. Each box's SelectedValue is the era code passed to GetSeirekiYM
                // later.
                STClsTblCodeMst.SetComboBox(ref cboEndYM, (int)ECodeMst.请求年);

                //バックアップ可能年月一覧
                DataTable tbl = STClsTblRenmeibo.GetInstance().SearchSetListboxData();
                // Repainting of both lists is held back from BeginUpdate until EndUpdate below,
                // while the loop adds one item per usable row to each list.
                lstStartYM.Items.Clear();
                lstStartYM.BeginUpdate();
                lstEndYM.Items.Clear();
                lstEndYM.BeginUpdate();
                foreach (DataRow row in tbl.Rows)
                {
                    // Rows lacking either the billing year-month or its era code are skipped, so
                    // neither the lists nor the dictionaries get an entry for them.
                    if (row[STClsTblRenmeiboEntity.COL_SEIKYU_YM] != DBNull.Value &&
                        row[STClsTblRenmeiboEntity.COL_SEIKYU_NENGO_CD] != DBNull.Value)
                    {
                        // The era code is read from its text with short.Parse. It is then used
                        // both to look up the era name and to turn the western year-month into era
                        // form.
                        int ptnNengoCd = short.Parse(row[STClsTblRenmeiboEntity.COL_SEIKYU_NENGO_CD].ToString());

                        StringBuilder lstYMWareki = new StringBuilder();
                        // The display text is the era name from the code list followed by the era
                        // year and month from GetWarekiYM. LstStartYM_Click, LstEndYM_Click and
                        // the restore confirmation rely on this layout, and the click handlers cut
                        // it at fixed character positions.
                        lstYMWareki.Append(STClsTblCodeMst.GetNaiyo((int)ECodeMst.请求年, ptnNengoCd));
                        lstYMWareki.Append(STClsTblNenSeiMst.GetWarekiYM(ptnNengoCd, row[STClsTblRenmeiboEntity.COL_SEIKYU_YM].ToString()));
                        lstStartYM.Items.Add(lstYMWareki.ToString());
                        lstEndYM.Items.Add(lstYMWareki.ToString());
                        // Keyed by the western year-month text. If the same month appears in two
                        // rows, Dictionary.Add throws, and the catch below wraps and rethrows
                        // that.
                        _lstDic.Add(row[STClsTblRenmeiboEntity.COL_SEIKYU_YM].ToString(), lstYMWareki.ToString());
                        _lstNengoDic.Add(row[STClsTblRenmeiboEntity.COL_SEIKYU_YM].ToString(), ptnNengoCd);
                    }
                }
                lstStartYM.EndUpdate();
                lstEndYM.EndUpdate();

                var _clsImage = new ClsButtonCalendarImage(btnStartBirthCalendar);
                var _clsImage2 = new ClsButtonCalendarImage(btnEndBirthCalendar);

                //ログ出力
                _clsLog.Output("[データバックアップ／復元画面]：初期表示終了", false);
            }
            catch (Exception exp)
            {
                // The message names the declaring type and method, then adds the trailing '行
                // <number>' marker the regex finds at the end of the trimmed stack trace (an empty
                // string when there is none), the exception type and its message. The same block
                // is repeated in every handler below.
                string errMsg =
                    "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." +
                    MethodBase.GetCurrentMethod().Name + Environment.NewLine +
                    Regex.Match(exp.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine +
                    "エラー種類：" + exp.GetType().Name + Environment.NewLine +
                    "--------------------------------------------------" + Environment.NewLine +
                    exp.Message;
                // The caught exception is kept as InnerException of the one thrown.
                throw new Exception(errMsg, exp);
            }
        }

        /// <summary>
        /// 画面が閉じられた際に<see cref="Form"/>で発生するイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        /// <exception cref="Exception">例外発生</exception>
        protected override void OnEventBeforeFormClosing(object sender, FormClosingEventArgs e)
        {
            // フォームが閉じられる時に<see cref="Form"/>で発生するイベント
            foreach (Form f in Application.OpenForms)
            {
                // On closing, any open form named G01-01 is made visible again. This window's own
                // Name, set to G02-06 in the constructor, is then recorded as the screen navigated
                // from.
                if (f.Name.Equals("G01-01"))
                {
                    f.Visible = true;
                }
            }
            //遷移元画面ID設定(継承項目)
            SessionProperty.SetBeforeGamenId("G02-06");
        }

        /// <summary>
        /// txtStartYフォーカス喪失イベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void TxtStartY_Leave(object sender, EventArgs e)
        {
            // Non-empty input is turned full-width for display; every place that parses it calls
            // ToHalf first, so parsing still sees half-width digits.
            if (!SClsUtil.IsNullValue(txtStartY.Text))
            {
                STClsCommonString _cmnString = STClsCommonString.GetInstance();
                txtStartY.Text = _cmnString.ToWide(txtStartY.Text);
            }
        }

        /// <summary>
        /// txtStartMフォーカス喪失イベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void TxtStartM_Leave(object sender, EventArgs e)
        {
            // Same full-width conversion as TxtStartY_Leave, for the start month.
            if (!SClsUtil.IsNullValue(txtStartM.Text))
            {
                STClsCommonString _cmnString = STClsCommonString.GetInstance();
                txtStartM.Text = _cmnString.ToWide(txtStartM.Text);
            }
        }

        /// <summary>
        /// txtEndYフォーカス喪失イベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void TxtEndY_Leave(object sender, EventArgs e)
        {
            // Same full-width conversion as TxtStartY_Leave, for the end year.
            if (!SClsUtil.IsNullValue(txtEndY.Text))
            {
                STClsCommonString _cmnString = STClsCommonString.GetInstance();
                txtEndY.Text = _cmnString.ToWide(txtEndY.Text);
            }
        }

        /// <summary>
        /// txtEndMフォーカス喪失イベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void TxtEndM_Leave(object sender, EventArgs e)
        {
            // Same full-width conversion as TxtStartY_Leave, for the end month.
            if (!SClsUtil.IsNullValue(txtEndM.Text))
            {
                STClsCommonString _cmnString = STClsCommonString.GetInstance();
                txtEndM.Text = _cmnString.ToWide(txtEndM.Text);
            }
        }

        /// <summary>
        /// panel1クリックイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void Panel1_Click(object sender, EventArgs e)
        {
            // Clicking empty panel space hides both pop-up lists; panel2 is wired to this same
            // handler.
            lstStartYM.Visible = false;
            lstEndYM.Visible = false;
        }

        /// <summary>
        /// btnStartクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void BtnStart_Click(object sender, EventArgs e)
        {
            try
            {
                // The system billing year-month is the fallback when the era, year or month of the
                // start is missing, so the list then opens at or near the current billing month.
                string startYM = STClsTblSysInfo.GetSeikyuYm();
                if (cboStartYM.SelectedIndex != -1 && !SClsUtil.IsNullValue(txtStartY.Text) && !SClsUtil.IsNullValue(txtStartM.Text))
                {
                    STClsCommonString _cmnString = STClsCommonString.GetInstance();
                    // Full-width spaces are removed and each part is left-padded to two digits
                    // before ToHalf. For example, year '５' and month '３' become '0５' and '0３',
                    // then '0503' after ToHalf. GetSeirekiYM turns that, with the selected era
                    // code, into a western key for _lstDic.
                    string str =
                        _cmnString.ToHalf(txtStartY.Text.Replace("\u3000", "").PadLeft(2, '0')
                      + txtStartM.Text.Replace("\u3000", "").PadLeft(2, '0'))
                        ;
                    startYM = STClsTblNenSeiMst.GetSeirekiYM((int)cboStartYM.SelectedValue, str, false);
                }

                // 請求年月一覧に同じものがあれば反映、なければシステムの請求年月以前の年月を適用
                if (_lstDic.ContainsKey(startYM))
                {
                    // An exact match selects that month's display text in the list.
                    lstStartYM.SelectedItem = _lstDic[startYM];
                }
                else
                {
                    // With no match, the loop visits every key, and each key not later than the
                    // system billing year-month overwrites the selection, so the last such key
                    // visited stays selected. If no key qualifies, the selection is left
                    // unchanged.
                    foreach (string ym in _lstDic.Keys)
                    {
                        if (int.Parse(ym) <= int.Parse(STClsTblSysInfo.GetSeikyuYm()))
                        {
                            lstStartYM.SelectedItem = _lstDic[ym];
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                string errMsg =
                    "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." +
                    MethodBase.GetCurrentMethod().Name + Environment.NewLine +
                    Regex.Match(exp.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine +
                    "エラー種類：" + exp.GetType().Name + Environment.NewLine +
                    "--------------------------------------------------" + Environment.NewLine +
                    exp.Message;
                throw new Exception(errMsg, exp);
            }
            finally
            {
                // This is in finally, so the list is shown and focused even when the conversion
                // above throws. Losing focus hides it again through LstStartYM_Leave.
                lstStartYM.Visible = true;
                lstStartYM.Focus();
            }
        }

        /// <summary>
        /// lstStartYMフォーカス喪失イベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void LstStartYM_Leave(object sender, EventArgs e)
        {
            lstStartYM.Visible = false;
        }

        /// <summary>
        /// lstStartYMクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void LstStartYM_Click(object sender, EventArgs e)
        {
            try
            {
                // A click on empty list space leaves SelectedItem null, and nothing changes.
                if (!SClsUtil.IsNullValue(lstStartYM.SelectedItem))
                {
                    STClsCommonString _cmnString = STClsCommonString.GetInstance();
                    // The item text is cut at the positions set by the constructor's layout.
                    // Characters 0–1 are looked up as the era name to get its code, 2–3 are the
                    // year and 5–6 the month, with half-width spaces removed and the digits
                    // widened. Character 4 is skipped.
                    cboStartYM.SelectedValue = STClsTblCodeMst.GetIdFromNaiyo((int)ECodeMst.请求年, lstStartYM.SelectedItem.ToString().Substring(0, 2));
                    txtStartY.Text = _cmnString.ToWide(lstStartYM.SelectedItem.ToString().Substring(2, 2).Replace(" ", ""));
                    txtStartM.Text = _cmnString.ToWide(lstStartYM.SelectedItem.ToString().Substring(5, 2).Replace(" ", ""));
                    lstStartYM.Visible = false;
                    // Clears the red marking that IsInputCheck puts on missing or invalid parts,
                    // since the picked month fills all three inputs.
                    cboStartYM.BackColor = Color.White;
                    txtStartY.BackColor = Color.White;
                    txtStartM.BackColor = Color.White;
                }
            }
            catch (Exception exp)
            {
                string errMsg =
                    "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." +
                    MethodBase.GetCurrentMethod().Name + Environment.NewLine +
                    Regex.Match(exp.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine +
                    "エラー種類：" + exp.GetType().Name + Environment.NewLine +
                    "--------------------------------------------------" + Environment.NewLine +
                    exp.Message;
                throw new Exception(errMsg, exp);
            }
        }

        /// <summary>
        /// btnEndクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void BtnEnd_Click(object sender, EventArgs e)
        {
            try
            {
                // Same lookup as BtnStart_Click, applied to the end inputs and lstEndYM, with the
                // system billing year-month as fallback.
                string endYM = STClsTblSysInfo.GetSeikyuYm();
                if (cboEndYM.SelectedIndex != -1 && !SClsUtil.IsNullValue(txtEndY.Text) && !SClsUtil.IsNullValue(txtEndM.Text))
                {
                    STClsCommonString _cmnString = STClsCommonString.GetInstance();
                    // Same padding and half-width conversion as the start, e.g. '１' and '１２'
                    // become '0112' before GetSeirekiYM.
                    string str =
                        _cmnString.ToHalf(txtEndY.Text.Replace("\u3000", "").PadLeft(2, '0')
                      + txtEndM.Text.Replace("\u3000", "").PadLeft(2, '0'))
                        ;
                    endYM = STClsTblNenSeiMst.GetSeirekiYM((int)cboEndYM.SelectedValue, str, false);
                }

                // 請求年月一覧に同じものがあれば反映、なければシステムの請求年月以前の年月を適用
                if (_lstDic.ContainsKey(endYM))
                {
                    lstEndYM.SelectedItem = _lstDic[endYM];
                }
                else
                {
                    foreach (string ym in _lstDic.Keys)
                    {
                        // As for the start, the last key visited that is not later than the system
                        // billing year-month stays selected.
                        if (int.Parse(ym) <= int.Parse(STClsTblSysInfo.GetSeikyuYm()))
                        {
                            lstEndYM.SelectedItem = _lstDic[ym];
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                string errMsg =
                    "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." +
                    MethodBase.GetCurrentMethod().Name + Environment.NewLine +
                    Regex.Match(exp.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine +
                    "エラー種類：" + exp.GetType().Name + Environment.NewLine +
                    "--------------------------------------------------" + Environment.NewLine +
                    exp.Message;
                throw new Exception(errMsg, exp);
            }
            finally
            {
                // In finally, so the end list is shown and focused even if the lookup throws.
                lstEndYM.Visible = true;
                lstEndYM.Focus();
            }
        }

        /// <summary>
        /// lstEndYMフォーカス喪失イベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void LstEndYM_Leave(object sender, EventArgs e)
        {
            lstEndYM.Visible = false;
        }

        /// <summary>
        /// lstEndYMクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void LstEndYM_Click(object sender, EventArgs e)
        {
            try
            {
                if (!SClsUtil.IsNullValue(lstEndYM.SelectedItem))
                {
                    STClsCommonString _cmnString = STClsCommonString.GetInstance();
                    // Same fixed-position split of the item text as LstStartYM_Click, filling the
                    // end era, year and month.
                    cboEndYM.SelectedValue = STClsTblCodeMst.GetIdFromNaiyo((int)ECodeMst.请求年, lstEndYM.SelectedItem.ToString().Substring(0, 2));
                    txtEndY.Text = _cmnString.ToWide(lstEndYM.SelectedItem.ToString().Substring(2, 2).Replace(" ", ""));
                    txtEndM.Text = _cmnString.ToWide(lstEndYM.SelectedItem.ToString().Substring(5, 2).Replace(" ", ""));
                    lstEndYM.Visible = false;
                    // Clears any red marking from an earlier failed check on the end inputs.
                    cboEndYM.BackColor = Color.White;
                    txtEndY.BackColor = Color.White;
                    txtEndM.BackColor = Color.White;
                }
            }
            catch (Exception exp)
            {
                string errMsg =
                    "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." +
                    MethodBase.GetCurrentMethod().Name + Environment.NewLine +
                    Regex.Match(exp.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine +
                    "エラー種類：" + exp.GetType().Name + Environment.NewLine +
                    "--------------------------------------------------" + Environment.NewLine +
                    exp.Message;
                throw new Exception(errMsg, exp);
            }
        }

        /// <summary>
        /// btnBackupENTERクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void BtnBackupEnter_Click(object sender, EventArgs e)
        {
            //ログ出力
            _clsLog.Output("[データバックアップ／復元画面]：バックアップ処理開始", false);

            // 入力チェック
            if (this.IsInputCheck())
            {
                // Runs only after IsInputCheck passes. The status text is cleared in finally on
                // every exit, including the early return when the export does not finish.
                try
                {
                    // ステータスに表示
                    StatusMessage("バックアップ中....");

                    // 始期を年月に変換
                    STClsCommonString _cmnString = STClsCommonString.GetInstance();
                    // IsInputCheck has already ensured the era is selected and both parts are
                    // present, so this conversion mirrors the one in BtnStart_Click.
                    string startYM =
                        _cmnString.ToHalf(txtStartY.Text.Replace("\u3000", "").PadLeft(2, '0')
                      + txtStartM.Text.Replace("\u3000", "").PadLeft(2, '0'))
                        ;
                    startYM = STClsTblNenSeiMst.GetSeirekiYM((int)cboStartYM.SelectedValue, startYM, false);

                    // 終期を年月に変換
                    string endYM =
                        _cmnString.ToHalf(txtEndY.Text.Replace("\u3000", "").PadLeft(2, '0')
                      + txtEndM.Text.Replace("\u3000", "").PadLeft(2, '0'))
                        ;
                    // The end is converted the same way; IsInputCheck has confirmed that it is not
                    // before the start.
                    endYM = STClsTblNenSeiMst.GetSeirekiYM((int)cboEndYM.SelectedValue, endYM, false);

                    // 請求年月の範囲内のデータを取得
                    var rc = STClsTblRenmeibo.GetInstance().BackupDataSearch(startYM, endYM);

                    // データが０件以外はバックアップ出力
                    if (rc.Table != null && 0 < rc.Table.Rows.Count)
                    {
                        // CSV出力
                        string[] file = this.DoBackupCsv(rc, startYM, endYM);
                        // A null result means DoExecute reported that the CSV export did not
                        // finish. The record set is released and the method returns without
                        // encoding, stamping or closing.
                        if (file == null)
                        {
                            // レコードセット解放
                            rc.Dispose();
                            return;
                        }
                        // エンコード
                        SClsCommonFile.FileEncode(file[1], SClsInfo.ICST_ENCRYPT_PASSWORD);
                        // システム日時の更新
                        STClsTblSysInfo tblSysInfo = STClsTblSysInfo.GetInstance();
                        // file[1] has just been passed to FileEncode with
                        // SClsInfo.ICST_ENCRYPT_PASSWORD, the same constant CheckBackupFile passes
                        // to FileDecode. The backup date column of the system info is then set to
                        // the system date.
                        tblSysInfo.UpdateToSysDate(STClsTblSysInfoEntity.COL_DATA_BACKUP_YMD);
                        SClsCommonUtil.MsgBoxNormal("データのバックアップが完了しました。");
                        // 出力先のフォルダを開く
                        if (!SClsUtil.IsNullValue(file[0]) && Directory.Exists(file[0]))
                        {
                            // file[0] is the output folder from DoBackupCsv; Explorer is opened
                            // there only when that folder still exists.
                            SClsCommonDirectory.OpenExplorer(file[0]);
                        }
                        // ログ出力
                        _clsLog.Output("[データバックアップ／復元画面]：バックアップ処理終了", false);
                        STClsTblSysInfo.GetInstance().GetReInfomation();
                        Close();
                    }
                    else
                    {
                        // ログ出力
                        SClsCommonUtil.MsgBoxWarning("該当するデータがありません。");
                        // Zero rows, or no table at all, only warns and logs. The window stays
                        // open so another range can be tried.
                        _clsLog.Output("[データバックアップ／復元画面]：バックアップ対象データ０件のためキャンセル", false);
                    }
                    // レコードセット解放
                    rc.Dispose();
                }
                catch (Exception exp)
                {
                    string errMsg =
                        "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." +
                        MethodBase.GetCurrentMethod().Name + Environment.NewLine +
                        Regex.Match(exp.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine +
                        "エラー種類：" + exp.GetType().Name + Environment.NewLine +
                        "--------------------------------------------------" + Environment.NewLine +
                        exp.Message;
                    throw new Exception(errMsg, exp);
                }
                finally
                {
                    // ステータスクリア
                    StatusMessage(null);
                }
            }
            else
            {
                // ログ出力
                _clsLog.Output("[データバックアップ／復元画面]：入力項目に不備あり、バックアップ処理中止", false);
            }
        }

        /// <summary>
        /// バックアップファイル作成
        /// </summary>
        /// <param name="renmeiboRs">バックアップ・復元用レコードセット</param>
        /// <param name="startYm">開始バックアップ年月</param>
        /// <param name="endYm">終了バックアップ年月</param>
        /// <returns>作成したバックアップファイルのディレクトリ名とフルパス</returns>
        private string[] DoBackupCsv(ClsCommonRecordset renmeiboRs, string startYm, string endYm)
        {
            //ログ出力
            _clsLog.Output("[データバックアップ／復元画面]：バックアップCSV出力処理開始", false);
            ClsCsvBackup clsCsvBackup = null;
            // rtBk[0] receives the output folder and rtBk[1] the final .bk path. The caller opens
            // the first and encodes the second.
            string[] rtBk = new string[2];

            try
            {
                // 出力先の指定
                rtBk[0] = SClsUtil.GetCsvDirBackup();
                // An empty or missing backup folder raises ExCommonSystem, which the catch below
                // wraps like any other exception.
                if (SClsCommonUtil.IsNullValue(rtBk[0]) || !SClsCommonDirectory.IsDirectory(rtBk[0]))
                {
                    throw new ExCommonSystem("出力フォルダが不明。");
                }
                // rtBk[0] is passed by reference to PathSeparator before the file name is appended
                // directly after it.
                SClsCommonDirectory.PathSeparator(ref rtBk[0], false);

                // CSVフルファイルパス生成
                StringBuilder fileName = new StringBuilder();
                fileName.Append(rtBk[0]);
                // The name is the folder, GetIryokikanCd(), '_', startYm, '_', endYm, 'bk_', the
                // short date with slashes removed and the time digits, with no extension.
                // ClsCsvBackup's output is then renamed from .csv to .bk below.
                fileName.Append(STClsTblSysInfo.GetIryokikanCd());
                fileName.Append("_");
                fileName.Append(startYm);
                fileName.Append("_");
                fileName.Append(endYm);
                fileName.Append("bk");
                fileName.Append("_");
                // Short date and time formats follow the current culture, and only '/' and ':' are
                // stripped from them.
                fileName.Append(DateTime.Now.ToShortDateString().Replace("/", ""));
                string time = DateTime.Now.ToShortTimeString().Replace(":", "");
                // Any time string whose length is not four gets one leading zero, e.g. '9:05'
                // becomes '905' and then '0905'.
                fileName.Append(time.Length == 4 ? time : "0" + time);

                //ステータスバー
                StatusMessage("バックアップCSVデータ出力中.....");
                //入力パネルを非活性化
                panel2.Enabled = false;

                //CSV出力クラス
                clsCsvBackup = new ClsCsvBackup(fileName.ToString(), null, renmeiboRs);
                //CSV出力実行
                if (!clsCsvBackup.DoExecute(this))
                {
                    //入力パネルを復帰
                    panel2.Enabled = true;
                    // A false result from DoExecute is returned as null so the caller stops
                    // without encoding. panel2 is enabled again first.
                    return null;
                }
                //入力パネルを復帰
                panel2.Enabled = true;

                // ファイルフルパスにbkフルパスを格納し、ファイルを移動する。
                rtBk[1] = fileName.ToString() + ".bk";
                // The exported .csv is renamed to the same name with .bk. File.Move throws if that
                // target already exists, and the catch below wraps that.
                File.Move(fileName.ToString() + ".csv", rtBk[1]);

                //ログ出力
                _clsLog.Output("[データバックアップ／復元画面]：バックアップCSV出力処理終了", false);

                return rtBk;
            }
            catch (Exception exp)
            {
                string errMsg =
                    "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." +
                    MethodBase.GetCurrentMethod().Name + Environment.NewLine +
                    Regex.Match(exp.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine +
                    "エラー種類：" + exp.GetType().Name + Environment.NewLine +
                    "--------------------------------------------------" + Environment.NewLine +
                    exp.Message;
                throw new Exception(errMsg, exp);
            }
            finally
            {
                //CSVダウンロードクラスメモリ解放
                if (clsCsvBackup != null)
                {
                    // The exporter is disposed on every exit, and the status text is cleared
                    // whatever the outcome.
                    clsCsvBackup.Dispose();
                    GC.ReRegisterForFinalize(clsCsvBackup);
                    clsCsvBackup = null;
                }
                //ステータスクリア
                StatusMessage(null);
            }
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>true:チェックOK、false:チェックNG</returns>
        private bool IsInputCheck()
        {
            // Starts true and is only ever set to false. Every check below therefore runs and
            // marks its fields even after an earlier one fails, and each failure shows its own
            // message box.
            bool rtB = true;

            STClsCommonString _cmnString = STClsCommonString.GetInstance();

            // 始期チェック
            if (cboStartYM.SelectedIndex == -1 || SClsUtil.IsNullValue(txtStartY.Text) || SClsUtil.IsNullValue(txtStartM.Text))
            {
                // When the start is missing, each empty part is marked red, and the value checks
                // in the else branch are skipped.
                SClsCommonUtil.MsgBoxOkOnly("始期が入力されていません。", "必須エラー",
                    MessageBoxIcon.Exclamation);
                if (cboStartYM.SelectedIndex == -1)
                {
                    cboStartYM.BackColor = Color.Red;
                }
                if (SClsUtil.IsNullValue(txtStartY.Text))
                {
                    txtStartY.BackColor = Color.Red;
                }
                if (SClsUtil.IsNullValue(txtStartM.Text))
                {
                    txtStartM.BackColor = Color.Red;
                }
                rtB = false;
            }
            else
            {
                // DateTime.MinValue.Month is 1 and DateTime.MaxValue.Month is 12, so this needs a
                // year of at least 1 and a month from 1 to 12. For example, year '０' or month '１３'
                // fails. The text is made half-width before short.Parse.
                if (
                    !(DateTime.MinValue.Month <= short.Parse(_cmnString.ToHalf(txtStartY.Text)) &&
                    DateTime.MaxValue.Month >= short.Parse(_cmnString.ToHalf(txtStartM.Text)) &&
                    DateTime.MinValue.Month <= short.Parse(_cmnString.ToHalf(txtStartM.Text))))
                {
                    SClsCommonUtil.MsgBoxOkOnly("始期が正しく入力されていません。",
                        "日付不正エラー", MessageBoxIcon.Exclamation);
                    // Only the part that is out of range is painted red.
                    if (DateTime.MinValue.Month > short.Parse(_cmnString.ToHalf(txtStartY.Text)))
                    {
                        txtStartY.BackColor = Color.Red;
                    }
                    if (!(DateTime.MaxValue.Month >= short.Parse(_cmnString.ToHalf(txtStartM.Text)) &&
                        DateTime.MinValue.Month <= short.Parse(_cmnString.ToHalf(txtStartM.Text))))
                    {
                        txtStartM.BackColor = Color.Red;
                    }
                    rtB = false;
                }
                // When the era code equals ENengo.Reiwa, year 1 with a month below 5 is also
                // rejected. This check runs even if the range check above already failed.
                if (int.Parse(cboStartYM.SelectedValue.ToString()) == (int)ENengo.Reiwa && short.Parse(_cmnString.ToHalf(txtStartY.Text)) == 1 && short.Parse(_cmnString.ToHalf(txtStartM.Text)) < 5)
                {
                    SClsCommonUtil.MsgBoxOkOnly("始期が正しく入力されていません。", "日付不正エラー", MessageBoxIcon.Exclamation);
                    //ログ出力
                    _clsLog.Output("[請求年月切替画面]：請求年月入力エラー", false);
                    rtB = false;
                }
            }

            // 終期チェック
            if (cboEndYM.SelectedIndex == -1 || SClsUtil.IsNullValue(txtEndY.Text) || SClsUtil.IsNullValue(txtEndM.Text))
            {
                // The end gets the same required-field, range and era checks as the start, marking
                // its own inputs.
                SClsCommonUtil.MsgBoxOkOnly("終期が入力されていません。", "必須エラー",
                    MessageBoxIcon.Exclamation);
                if (cboEndYM.SelectedIndex == -1)
                {
                    cboEndYM.BackColor = Color.Red;
                }
                if (SClsUtil.IsNullValue(txtEndY.Text))
                {
                    txtEndY.BackColor = Color.Red;
                }
                if (SClsUtil.IsNullValue(txtEndM.Text))
                {
                    txtEndM.BackColor = Color.Red;
                }
                rtB = false;
            }
            else
            {
                if (
                    !(DateTime.MinValue.Month <= short.Parse(_cmnString.ToHalf(txtEndY.Text)) &&
                    DateTime.MaxValue.Month >= short.Parse(_cmnString.ToHalf(txtEndM.Text)) &&
                    DateTime.MinValue.Month <= short.Parse(_cmnString.ToHalf(txtEndM.Text))))
                {
                    SClsCommonUtil.MsgBoxOkOnly("終期が正しく入力されていません。",
                        "日付不正エラー", MessageBoxIcon.Exclamation);
                    if (DateTime.MinValue.Month > short.Parse(_cmnString.ToHalf(txtEndY.Text)))
                    {
                        txtEndY.BackColor = Color.Red;
                    }
                    if (!(DateTime.MaxValue.Month >= short.Parse(_cmnString.ToHalf(txtEndM.Text)) &&
                        DateTime.MinValue.Month <= short.Parse(_cmnString.ToHalf(txtEndM.Text))))
                    {
                        txtEndM.BackColor = Color.Red;
                    }
                    rtB = false;
                }
                // Same era year 1, month below 5 rejection as for the start, applied to the end.
                if (int.Parse(cboEndYM.SelectedValue.ToString()) == (int)ENengo.Reiwa && short.Parse(_cmnString.ToHalf(txtEndY.Text)) == 1 && short.Parse(_cmnString.ToHalf(txtEndM.Text)) < 5)
                {
                    SClsCommonUtil.MsgBoxOkOnly("終期が正しく入力されていません。", "日付不正エラー", MessageBoxIcon.Exclamation);
                    //ログ出力
                    _clsLog.Output("[請求年月切替画面]：請求年月入力エラー", false);
                    rtB = false;
                }
            }

            // 始期・終期チェック
            if (rtB)
            {
                // The order check runs only when both ends passed. Each end is converted to a
                // western year-month as in BtnBackupEnter_Click, and the two are compared as
                // integers.
                string startYm = _cmnString.ToHalf(txtStartY.Text.Replace("\u3000", "").PadLeft(2, '0')
                                       + txtStartM.Text.Replace("\u3000", "").PadLeft(2, '0'));
                startYm = STClsTblNenSeiMst.GetSeirekiYM
                    (
                    int.Parse(cboStartYM.SelectedValue.ToString()),
                    startYm, false
                    );
                string endYm = _cmnString.ToHalf(txtEndY.Text.Replace("\u3000", "").PadLeft(2, '0')
                                       + txtEndM.Text.Replace("\u3000", "").PadLeft(2, '0'));
                endYm = STClsTblNenSeiMst.GetSeirekiYM
                    (
                    int.Parse(cboEndYM.SelectedValue.ToString()),
                    endYm, false
                    );
                // Equal start and end pass, which covers a single month.
                if (int.Parse(endYm) < int.Parse(startYm))
                {
                    SClsCommonUtil.MsgBoxOkOnly("始期、終期が正しく入力されていません。",
                        "日付範囲エラー", MessageBoxIcon.Exclamation);
                    rtB = false;
                }
            }
            return rtB;
        }

        /// <summary>
        /// btnSelectクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void BtnSelect_Click(object sender, EventArgs e)
        {
            _clsLog.Output("[データバックアップ／復元画面]：復元対象ファイル選択処理開始", false);

            try
            {
                // The backup folder is 'バックアップファイル' beside the application file: every occurrence
                // of the file's own name is removed from the application path and the folder name
                // is appended. The folder is created if it is missing.
                string backupDir = SClsCommonFile.GetPathApplication();
                FileInfo fi = new FileInfo(backupDir);
                backupDir = backupDir.Replace(fi.Name, "") + "バックアップファイル\\";
                if (!SClsCommonDirectory.IsDirectory(backupDir))
                {
                    SClsCommonDirectory.DirectoryCreate(backupDir, false);
                }
                // The dialog filters on .bk and starts in that folder; CheckFileExists and
                // CheckPathExists limit the result to an existing file.
                OpenFileDialog openFileDlg = new OpenFileDialog();
                openFileDlg.FileName = "*.bk";
                openFileDlg.InitialDirectory = backupDir;
                openFileDlg.Filter = "バックアップファイル(*.bk)|*.bk";
                openFileDlg.Title = "ファイルを選択してください";
                openFileDlg.RestoreDirectory = true;
                openFileDlg.CheckFileExists = true;
                openFileDlg.CheckPathExists = true;

                if (openFileDlg.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // CheckBackupFile decodes the file into _strPath and checks its header.
                        // Only on success is the chosen path shown, with the caret moved to the
                        // end so the file name stays in view.
                        this.CheckBackupFile(openFileDlg.FileName);
                        txtDrive.Text = openFileDlg.FileName;
                        txtDrive.Select(txtDrive.Text.Length, 0);
                    }
                    catch
                    {
                        // Any failure of the check, whatever its cause, is reported as the file
                        // not being a backup. The path is cleared and the temporary folder
                        // removed, so BtnFukugenEnter_Click then finds no file selected.
                        SClsCommonUtil.MsgBoxAbnormal("選択されたファイルは、\r\nバックアップファイルではありません。");
                        txtDrive.Text = "";
                        DeleteBackupTempDir();
                    }
                }

                _clsLog.Output("[データバックアップ／復元画面]：復元対象ファイル選択処理終了", false);

            }
            catch (Exception exp)
            {
                string errMsg =
                    "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." +
                    MethodBase.GetCurrentMethod().Name + Environment.NewLine +
                    Regex.Match(exp.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine +
                    "エラー種類：" + exp.GetType().Name + Environment.NewLine +
                    "--------------------------------------------------" + Environment.NewLine +
                    exp.Message;
                // The temporary folder is removed before the wrapped exception is rethrown.
                DeleteBackupTempDir();
                throw new Exception(errMsg, exp);
            }
        }
        /// <summary>
        /// 一時フォルダ削除
        /// </summary>
        private void DeleteBackupTempDir()
        {
            // Deletes the folder at _strPath[0] with its contents and resets both paths to empty.
            // When no folder is recorded or it no longer exists, _strPath is left as it is.
            if (!SClsCommonUtil.IsNullValue(_strPath[0]) && SClsCommonDirectory.IsDirectory(_strPath[0]))
            {
                SClsCommonDirectory.DirectoryDelete(_strPath[0], true, false);
                _strPath = new string[] { "", "" };
            }
        }

        /// <summary>
        /// 指定されたファイルがバックアップファイルかチェック
        /// </summary>
        /// <param name="filePath">チェック対象ファイル</param>
        /// <exception cref="Exception">例外発生</exception>
        private void CheckBackupFile(string filePath)
        {
            _clsLog.Output("[データバックアップ／復元画面]：復元対象ファイルチェック処理開始", false);
            _clsLog.Output("[データバックアップ／復元画面]：チェック対象ファイル（" + filePath + "）", false);

            // ファイルストリーム
            StreamReader fs = null;

            //伏字解除
            SClsCommonFile.FileDecode(filePath, SClsInfo.ICST_ENCRYPT_PASSWORD, ref _strPath);

            // FileDecode above has already filled _strPath by reference. The decoded file at
            // _strPath[1] is opened and checked here, and BtnFukugenEnter_Click later reads that
            // same file.
            try
            {
                // ファイルを開く
                fs = SClsCommonFile.FileOpenRead(_strPath[1], true, false);

                // １行目の読み込み
                string[] arrColmuns = SClsCommonUtil.SplitCsv(fs.ReadLine());

                //ステータスバー
                StatusMessage("ファイルチェック中です。お待ち下さい...");
                // The progress bar gets one step per header column and is reset with -1 after the
                // loop.
                StatusProgressInitialize(arrColmuns.Length);

                // Every header name must be a column of STClsTblRenmeiboEntity.TBL_NAME. The first
                // unknown name throws, which BtnSelect_Click treats as not a backup file. Only the
                // header line is checked here, not the data rows.
                foreach (string colmun in arrColmuns)
                {
                    StatusProgressPerformStep();
                    // テーブルチェック
                    if (!STClsSQLiteConnect.GetInstance().IsColumn(STClsTblRenmeiboEntity.TBL_NAME, colmun))
                    {
                        throw new Exception("バックアップファイルエラー");
                    }
                }

                StatusProgressInitialize(-1);
                StatusMessage(null);

                _clsLog.Output("[データバックアップ／復元画面]：復元対象ファイルチェック処理終了", false);
            }
            catch (Exception exp)
            {
                string errMsg =
                    "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." +
                    MethodBase.GetCurrentMethod().Name + Environment.NewLine +
                    Regex.Match(exp.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine +
                    "エラー種類：" + exp.GetType().Name + Environment.NewLine +
                    "--------------------------------------------------" + Environment.NewLine +
                    exp.Message;
                throw new Exception(errMsg, exp);
            }
            finally
            {
                // Runs on every exit to close and dispose the reader opened above.
                fs.Close();
                fs.Dispose();
            }
        }

        /// <summary>
        /// btnFukugenENTERクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void BtnFukugenEnter_Click(object sender, EventArgs e)
        {
            // An empty path means no file has passed CheckBackupFile since the last clear. The
            // path is cleared after a failed check and after every restore attempt.
            if (String.IsNullOrEmpty(txtDrive.Text))
            {
                SClsCommonUtil.MsgBoxWarning("ファイルが選択されていません。");
                return;
            }
            // _strPath[1] is the decoded copy, not the shown path. After DeleteBackupTempDir it is
            // empty, File.Exists returns false, and the restore stops here.
            if (!File.Exists(_strPath[1]))
            {
                SClsCommonUtil.MsgBoxAbnormal("ファイルが消失したため、\r\n復元処理を中止しました。");
                _clsLog.Output("[データバックアップ／復元画面]：実行中止", false);
                txtDrive.Text = "";
                return;
            }

            // ログ出力
            _clsLog.Output("[データバックアップ／復元画面]：復元処理開始", false);
            // ファイルストリーム
            StreamReader fs = null;
            try
            {
                // ファイルを開く
                fs = SClsCommonFile.FileOpenRead(_strPath[1], true, false);

                // １行目の読み込み
                string[] arrColmun = SClsCommonUtil.SplitCsv(fs.ReadLine());
                string[] data = null;
                string startSeikyuYm = "";
                // Both era bounds start at the system's era code. startNengo therefore ends as the
                // smallest of that code and every row's code, and endNengo as the largest.
                int startNengo = STClsTblSysInfo.GetNengo();
                string endSeikyuYm = "";
                int endNengo = STClsTblSysInfo.GetNengo();

                STClsTblRenmeibo.GetInstance().InitDataTable();
                // Clone copies only the columns, giving an empty table with the same schema to
                // hold the file's rows.
                DataTable tbl = STClsTblRenmeibo.GetDataTable().Clone();

                int cnt = 0;
                int colCnt = 0;

                // データを全て取得し、復元用DataTableに入れる
                try
                {
                    // Peek returns -1 at end of stream, so every line after the header is read.
                    while (fs.Peek() >= 0)
                    {
                        data = SClsCommonUtil.SplitCsv(fs.ReadLine());

                        cnt++;
                        DataRow row = tbl.NewRow();

                        colCnt = 0;
                        foreach (string colmun in arrColmun)
                        {
                            // Fields are placed by position under the header's column names. A row
                            // with fewer fields than the header throws, and the inner catch
                            // reports that as an invalid file.
                            row[colmun] = data[colCnt];

                            // Billing year-months are compared as integers to keep the smallest
                            // and the largest in the file. For example, rows b, a, c with a < b <
                            // c give start a and end c.
                            if (colmun.Equals(STClsTblRenmeiboEntity.COL_SEIKYU_YM))
                            {
                                if (String.IsNullOrEmpty(startSeikyuYm) || (int.Parse(startSeikyuYm) > int.Parse(data[colCnt])))
                                {
                                    startSeikyuYm = data[colCnt];
                                }
                                if (String.IsNullOrEmpty(endSeikyuYm) || (int.Parse(endSeikyuYm) < int.Parse(data[colCnt])))
                                {
                                    endSeikyuYm = data[colCnt];
                                }
                            }
                            if (colmun.Equals(STClsTblRenmeiboEntity.COL_SEIKYU_NENGO_CD))
                            {
                                // Era codes are tracked the same way, independently of the
                                // year-months, to build the era text of the range shown below.
                                if (startNengo > short.Parse(data[colCnt]))
                                {
                                    startNengo = short.Parse(data[colCnt]);
                                }
                                if (endNengo < short.Parse(data[colCnt]))
                                {
                                    endNengo = short.Parse(data[colCnt]);
                                }
                            }
                            colCnt++;
                        }

                        tbl.Rows.Add(row);
                    }
                }
                catch (Exception readExp)
                {
                    // Any read or parse failure only shows a message and returns. The outer
                    // finally still closes the reader, clears the path and removes the temporary
                    // folder, so the file must be selected again.
                    SClsCommonUtil.MsgBoxAbnormal("バックアップファイルが不正です。");
                    _clsLog.Output("[データバックアップ／復元画面]：復元エラー（" + readExp.Message + "）", false);
                    return;
                }

                StringBuilder strStartYm = new StringBuilder();
                // The confirmation shows the range in era form, built like the list items, and the
                // row count in full-width digits.
                strStartYm.Append(STClsTblCodeMst.GetNaiyo((int)ECodeMst.请求年, startNengo));
                strStartYm.Append(STClsTblNenSeiMst.GetWarekiYM(startNengo, startSeikyuYm));

                StringBuilder strEndYm = new StringBuilder();
                strEndYm.Append(STClsTblCodeMst.GetNaiyo((int)ECodeMst.请求年, endNengo));
                strEndYm.Append(STClsTblNenSeiMst.GetWarekiYM(endNengo, endSeikyuYm));

                STClsCommonString _cmnString = STClsCommonString.GetInstance();

                bool ret = SClsCommonUtil.MsgBoxYesNo
                    (
                    "選択されたファイルには、\r\n" +
                    strStartYm.ToString() + " ～ " + strEndYm.ToString() + "までの\r\n" +
                    "データが " + _cmnString.ToWide(cnt.ToString()) + "件、存在しています。\r\n" +
                    "復元してよろしいですか？",
                    "確認", MessageBoxIcon.Question
                    );
                // Answering no skips the restore; the outer finally still clears the selection and
                // the temporary folder.
                if (ret)
                {
                    // 復元先に存在するデータを再度取得し、中身をチェックする
                    var rcReDupe = STClsTblRenmeibo.GetInstance().BackupDataSearch(startSeikyuYm, endSeikyuYm);
                    try
                    {
                        // 復元先にデータが存在する場合は上書き確認
                        if (0 < rcReDupe.Table.Rows.Count)
                        {
                            ret = SClsCommonUtil.MsgBoxYesNo
                            (
                    "復元先には、" +
                    strStartYm.ToString() + " ～ " + strEndYm.ToString() + "までの\r\n" +
                    "データが " + _cmnString.ToWide(rcReDupe.Table.Rows.Count.ToString()) + "件、存在しています。\r\n" +
                    "上書きしてよろしいですか？",
                    "確認", MessageBoxIcon.Question
                            );
                            if (!ret)
                            {
                                return;
                            }
                        }
                        // panel1 and both restore buttons are disabled while the data is replaced,
                        // then enabled again on success.
                        StatusMessage("データ復元中....");
                        panel1.Enabled = false;
                        btnFukugenEnter.Enabled = false;
                        btnSelect.Enabled = false;

                        int registCnt = 0;
                        // 請求年月の範囲内のデータを削除
                        int deleteCnt = STClsTblRenmeibo.GetInstance().Delete(startSeikyuYm, endSeikyuYm);
                        StatusProgressInitialize(tbl.Rows.Count);
                        // バックアップファイルのデータを登録する
                        STClsTblRenmeibo.GetInstance().InsertFukugen(tbl, out registCnt, this);
                        StatusMessage(null);
                        panel1.Enabled = true;
                        btnFukugenEnter.Enabled = true;
                        btnSelect.Enabled = true;
                        _clsLog.Output("[データバックアップ／復元画面]：復元処理完了", false);
                        SClsCommonUtil.MsgBoxNormal("データの復元が完了しました。\r\n\r\n" +
                            "復元 [" + _cmnString.ToWide(registCnt.ToString()) + "] 件\r\n" +                            "削除 [" + _cmnString.ToWide(deleteCnt.ToString()) + "] 件");
                        _clsLog.Output("***** [データバックアップ／復元画面]：処理終了 *****", false);
                        fs.Close();
                        fs.Dispose();
                        txtDrive.Text = "";
                        DeleteBackupTempDir();
                        // Close ends the window after a successful restore; the finally blocks
                        // still run afterwards.
                        Close();
                    }
                    finally
                    {
                        // The record set from the duplicate count is disposed on every exit,
                        // including a declined overwrite.
                        if (rcReDupe != null)
                        {
                            rcReDupe.Dispose();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                string errMsg =
                    "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." +
                    MethodBase.GetCurrentMethod().Name + Environment.NewLine +
                    Regex.Match(exp.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine +
                    "エラー種類：" + exp.GetType().Name + Environment.NewLine +
                    "--------------------------------------------------" + Environment.NewLine +
                    exp.Message;
                throw new Exception(errMsg, exp);
            }
            finally
            {
                // Runs on every exit: the path is cleared and the temporary folder deleted, so
                // each restore needs the file to be selected and checked again.
                fs.Close();
                fs.Dispose();
                txtDrive.Text = "";
                DeleteBackupTempDir();
            }
        }

        /// <summary>
        /// Opens the month calendar at the entered start when it can be converted and copies the
        /// picked month back into the start inputs.
        /// </summary>
        private void BtnStartBirthCalendar_Click(object sender, System.EventArgs e)
        {
            STClsCommonString _cmnString = STClsCommonString.GetInstance();
            // The fallback is the first six digits of the default DateTime's short date with
            // slashes removed, so its form follows the current culture's short date pattern.
            string targetDate = new DateTime().ToShortDateString().Replace("/", "").Substring(0, 6);
            try
            {
                // 表示日付（入力済みの始期から表示する）
                if (cboStartYM.SelectedIndex != -1 && !SClsUtil.IsNullValue(txtStartY.Text))
                {
                    // With an era and a year present, an empty month defaults to '01', and the
                    // value is converted to a western year-month so the calendar opens there.
                    string str =
                    _cmnString.ToHalf(txtStartY.Text.Replace("\u3000", "").PadLeft(2, '0') +
                    (SClsUtil.IsNullValue(txtStartM.Text) ? "01" : txtStartM.Text.Replace("\u3000", "").PadLeft(2, '0')));

                    try
                    {
                        // A FormatException from the conversion is ignored and the fallback is
                        // kept; other exceptions go to the outer catch.
                        targetDate = STClsTblNenSeiMst.GetSeirekiYM((int)cboStartYM.SelectedValue, str, false);// 表示日付を和暦から西暦に変換
                    }
                    catch (FormatException)
                    {
                    }
                    catch (Exception exp) { throw exp; }
                }

                // カレンダー画面の値
                string retDate = "";

                // カレンダー実行
                retDate = SClsCommonUtil.CallMonthCalendar(targetDate, "始期選択", false, true, false);
                // An empty result means nothing was picked, and the inputs are left as they were.
                if (!SClsUtil.IsNullValue(retDate))
                {
                    // 始期
                    cboStartYM.SelectedValue = STClsTblCodeMst.GetIdFromNaiyo((int)ECodeMst.请求年, retDate.Substring(0, 2));
                    txtStartY.Text = _cmnString.ToWide(int.Parse(retDate.Substring(2, 2)).ToString());
                    txtStartM.Text = _cmnString.ToWide(int.Parse(retDate.Substring(5, 2)).ToString());
                }
            }
            catch (Exception exp)
            {
                string errMsg =
                    "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." +
                    MethodBase.GetCurrentMethod().Name + Environment.NewLine +
                    Regex.Match(exp.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine +
                    "エラー種類：" + exp.GetType().Name + Environment.NewLine +
                    "--------------------------------------------------" + Environment.NewLine +
                    exp.Message;
                throw new Exception(errMsg, exp);
            }
        }

        /// <summary>
        /// Same as BtnStartBirthCalendar_Click, but it reads and fills the end era, year and month.
        /// </summary>
        private void BtnEndBirthCalendar_Click(object sender, System.EventArgs e)
        {
            STClsCommonString _cmnString = STClsCommonString.GetInstance();
            string targetDate = new DateTime().ToShortDateString().Replace("/", "").Substring(0, 6);
            try
            {
                // 表示日付（入力済みの終期から表示する）
                if (cboEndYM.SelectedIndex != -1 && !SClsUtil.IsNullValue(txtEndY.Text))
                {
                    // As for the start, an empty end month defaults to '01' before conversion.
                    string str =
                    _cmnString.ToHalf(txtEndY.Text.Replace("\u3000", "").PadLeft(2, '0') +
                    (SClsUtil.IsNullValue(txtEndM.Text) ? "01" : txtEndM.Text.Replace("\u3000", "").PadLeft(2, '0')));

                    try
                    {
                        // A FormatException leaves the fallback in place; other exceptions reach
                        // the outer catch.
                        targetDate = STClsTblNenSeiMst.GetSeirekiYM((int)cboEndYM.SelectedValue, str, false);// 表示日付を和暦から西暦に変換
                    }
                    catch (FormatException)
                    {
                    }
                    catch (Exception exp) { throw exp; }
                }

                // カレンダー画面の値
                string retDate = "";

                // カレンダー実行
                retDate = SClsCommonUtil.CallMonthCalendar(targetDate, "終期選択", false, true, false);
                if (!SClsUtil.IsNullValue(retDate))
                {
                    // 終期
                    cboEndYM.SelectedValue = STClsTblCodeMst.GetIdFromNaiyo((int)ECodeMst.请求年, retDate.Substring(0, 2));
                    txtEndY.Text = _cmnString.ToWide(int.Parse(retDate.Substring(2, 2)).ToString());
                    txtEndM.Text = _cmnString.ToWide(int.Parse(retDate.Substring(5, 2)).ToString());
                }
            }
            catch (Exception exp)
            {
                string errMsg =
                    "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." +
                    MethodBase.GetCurrentMethod().Name + Environment.NewLine +
                    Regex.Match(exp.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine +
                    "エラー種類：" + exp.GetType().Name + Environment.NewLine +
                    "--------------------------------------------------" + Environment.NewLine +
                    exp.Message;
                throw new Exception(errMsg, exp);
            }
        }
    }
}
