/*
 * Runs input checks for a Windows Forms screen, shows a warning box for each failure, and returns
 * true only when the value passes. SetForm records the screen, builds the shared group table once
 * and clears any earlier check items, so SetCheckItems must be called after it before the
 * parameterless RequiredCheck is used. RequiredCheck looks controls up by name in the stored form,
 * turns empty ones red, and merges the messages for controls whose Tag belongs to the same group.
 * The length, check-digit and date checks work on plain strings and put the row number at the
 * start of the message when one is given. Each check logs its start and end through the shared log
 * instance.
 */
using KentanFutanLibrary.Class.Singleton;
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using KentanFutanLibrary.Class.Static;
using KentanFutan.Class.Singleton.Table;

namespace KentanFutan.Class.Static
{
    /// <summary>
    /// チェック処理を集めたクラスを定義します。
    /// </summary>
    internal static class SClsValidate
    {
        /// <summary> クラスインスタンスを定義します。</summary>
        private static readonly KentanFutanLibrary.Class.Singleton.STClsCommonLog _clsLog = KentanFutanLibrary.Class.Singleton.STClsCommonLog.GetInstance();

        /// <summary>
        /// フォームを取得するプロパティを定義する。
        /// </summary>
        private static Form _form = null;

        /// <summary>
        /// 必須チェック項目を取得するプロパティを定義する。
        /// </summary>
        private static string[] _checkItems = null;
      
        /// <summary>
        /// クラスの内容をクリアする。
        /// </summary>
        internal static void Clear()
        {
            // Only the form and the item list are reset here; the group table built by
            // CreateItemGroup stays for the life of the process.
            _form = null;
            _checkItems = null;
        }

        /// <summary>
        /// フォームを設定する。
        /// </summary>
        /// <param name="form">必須チェック対象フォーム</param>
        internal static void SetForm(Form form)
        {
            // The group table is built before Clear runs, and Clear drops any item list from a
            // previous form, so SetCheckItems has to be called again after every SetForm.
            CreateItemGroup();
            Clear();
            _form = form;
        }

        /// <summary>
        /// チェック項目を設定する。
        /// </summary>
        /// <param name="checkItems">必須チェック対象項目</param>
        internal static void SetCheckItems(string[] checkItems)
        {
            // The array is stored as given and read later by the parameterless RequiredCheck.
            _checkItems = checkItems;
        }

        /// <summary>
        /// 必須チェック（チェック項目指定あり）
        /// </summary>
        /// <param name="checkItems">必須チェック対象項目</param>
        /// <returns>処理結果（真：正常、偽：異常）</returns>
        internal static bool RequiredCheck(string[] checkItems)
        {
            _clsLog.Output("[ClsValidate] : 必須チェック開始", false);

            //必須入力エラー
            bool isAllInputExist = true;
            // Holds the group names already reported during this call, so a group such as 生年月日,
            // spread over year, month and day controls, gets one message even when several of its
            // parts are empty.
            ArrayList itemCheckList = new ArrayList();
            Control[] controls;

            //必須チェック
            foreach (string checkItem in checkItems)
            {
                // Searches the form and all nested containers for controls with this name; only
                // the first match is examined.
                controls = _form.Controls.Find(checkItem, true);

                // Types are compared exactly, so a TextBox subclass is checked only if it is one
                // of the three listed here; a control of any other type, apart from ComboBox
                // below, is skipped without a message.
                if (controls[0].GetType() == typeof(TextBox)
                    ||
                    controls[0].GetType() == typeof(Window.JyukyushashoNoTextBox)
                    ||
                    controls[0].GetType() == typeof(Window.NumericTextBox))
                {
                    //null空白エラー、BackColor赤設定
                    if (SClsUtil.IsNullValue(controls[0].Text))
                    {
                        // The control's Tag serves both as the name shown in the message and as
                        // the key into the group table; a Tag that is not in the table gets a
                        // message of its own.
                        if (!_itemGroupHash.ContainsKey(controls[0].Tag.ToString()))
                        {
                            //単独メッセージ出力
                            SClsCommonUtil.MsgBoxOkOnly(controls[0].Tag + "が入力されていません。", "必須エラー", MessageBoxIcon.Warning, null);
                        }
                        else
                        {
                            //グループメッセージ出力
                            if (!itemCheckList.Contains(_itemGroupHash[controls[0].Tag.ToString()]))
                            {
                                //グループメッセージ出力
                                SClsCommonUtil.MsgBoxOkOnly((string)_itemGroupHash[controls[0].Tag.ToString()] + "が入力されていません。", "必須エラー", MessageBoxIcon.Warning, null);
                                // Recording the group here suppresses the message for its
                                // remaining empty parts later in this loop; for example, if both
                                // 生年月日（年） and 生年月日（月） are empty, one 生年月日 message is shown and
                                // both controls turn red.
                                itemCheckList.Add(_itemGroupHash[controls[0].Tag.ToString()]);
                            }
                        }

                        // Checking continues after a failure, so every empty item is turned red
                        // and reported in a single pass; controls that are filled keep whatever
                        // colour they already had.
                        isAllInputExist = false;
                        controls[0].BackColor = System.Drawing.Color.Red;

                    }
                }
                else if (controls[0].GetType() == typeof(ComboBox))
                {
                    ComboBox cmb;
                    // A combo box counts as empty only when nothing is selected, that is when
                    // SelectedIndex is -1, whatever text it shows.
                    cmb = (ComboBox)controls[0];
                    //null空白エラー、BackColor赤設定
                    if (cmb.SelectedIndex == -1)
                    {
                        // Uses the same grouping rule as for text boxes, with the wording for an
                        // item that was not selected.
                        if (!_itemGroupHash.ContainsKey(controls[0].Tag.ToString()))
                        {
                            //単独メッセージ出力
                            SClsCommonUtil.MsgBoxOkOnly(controls[0].Tag + "が選択されていません。", "必須エラー", MessageBoxIcon.Warning, null);
                        }
                        else
                        {
                            //グループメッセージ出力
                            if (!itemCheckList.Contains(_itemGroupHash[controls[0].Tag.ToString()]))
                            {
                                //グループメッセージ出力
                                SClsCommonUtil.MsgBoxOkOnly((string)_itemGroupHash[controls[0].Tag.ToString()] + "が選択されていません。", "必須エラー", MessageBoxIcon.Warning, null);
                                itemCheckList.Add(_itemGroupHash[controls[0].Tag.ToString()]);
                            }
                        }
                        
                        isAllInputExist = false;
                        controls[0].BackColor = System.Drawing.Color.Red;
                    }

                }
            }

            _clsLog.Output("[ClsValidate] : 必須チェック完了", false);
            // True only if none of the listed items was found empty.
            return isAllInputExist;
        }

        /// <summary>
        /// 必須チェック（チェック項目指定なし）
        /// </summary>
        /// <returns>処理結果（真：正常、偽：異常）</returns>
        internal static bool RequiredCheck()
        {
            //必須チェック
            return RequiredCheck(_checkItems);
        }

        /// <summary>
        /// 必須チェック（チェック項目1件指定）
        /// </summary>
        /// <param name="checkItem">必須チェック対象項目</param>
        /// <returns>処理結果（真：正常、偽：異常）</returns>
        internal static bool RequiredCheck(string checkItem)
        {
            // Wraps the single name in a one-element array, so the same grouping and colouring
            // rules apply.
            return RequiredCheck(new string[] { checkItem });
        }

        /// <summary>
        /// 文字長チェック
        /// </summary>
        /// <param name="argStr">文字長を確認したい値</param>
        /// <param name="argName">文字長が超過した場合に表示させる項目名</param>
        /// <param name="maxLength">最大文字長</param>
        /// <param name="minLength">最小文字長</param>
        /// <param name="row">行数（-1：明細行ではない場合）</param>
        /// <returns>処理結果（真：正常、偽：異常）</returns>
        internal static bool LengthCheck(string argStr, string argName, int maxLength, int minLength, int row = -1)
        {
            _clsLog.Output("[ClsValidate] : 長さチェック開始", false);

            try
            {
                STClsCommonString stClsCommonString = STClsCommonString.GetInstance();
                // The upper bound is checked first; for example, maxLength 10 with 12 characters
                // reports a maximum of 10 and an input of 12.
                if (maxLength < argStr.Length)
                {
                    // When row is not -1, the message starts with the row number passed through
                    // ToWide followed by 行目の, so an error in a detail row names its row.
                    SClsCommonUtil.MsgBoxOkOnly((row != -1 ? stClsCommonString.ToWide(row.ToString()) + "行目の" : "") + argName + "が長すぎます。（最大" + maxLength + "文字、入力" + argStr.Length + "**文字）", "入力文字長エラー", MessageBoxIcon.Warning, null);
                    return false;
                }

                // The lower bound is checked only after the upper bound passes, and its message
                // asks for minLength digits.
                if (argStr.Length < minLength)
                {
                    SClsCommonUtil.MsgBoxOkOnly((row != -1 ? stClsCommonString.ToWide(row.ToString()) + "行目の" : "") + argName + "は" + stClsCommonString.ToWide(minLength.ToString()) + "桁で入力してください。", "入力文字長エラー", MessageBoxIcon.Warning, null);
                    return false;
                }
                return true;
            }
            catch
            {
                // Any exception, for instance from a null argStr, is logged and returns false
                // without a message box.
                _clsLog.Output("!【警告】[ClsValidate] : 長さチェック異常中断", false);
                return false;
            }
            finally
            {
                _clsLog.Output("[ClsValidate] : 長さチェック完了", false);
            }
        }

        /// <summary>
        /// ディジットチェック
        /// </summary>
        /// <param name="argNo">ディジットを確認したい値</param>
        /// <param name="argName">ディジットが異常だった場合に表示させる項目名</param>
        /// <param name="row">行数（-1：明細行ではない場合）</param>
        /// <returns>処理結果（真：正常、偽：異常）</returns>
        internal static bool CheckDijit(string argNo, string argName, int row = -1)
        {
            _clsLog.Output("[ClsValidate] : ディジットチェック開始", false);

            STClsCommonString stClsCommonString = STClsCommonString.GetInstance();
            try
            {

                //数値かどうかを判定
                if (long.TryParse(argNo, out long tmpNo))
                {
                    //桁数チェック
                    if (argNo.Length > 1)
                    {
                        // The last character is the check digit and the rest is the body. For
                        // example, 12345 gives the body 1234 and the check character 5, which must
                        // equal GetCheckDigit("1234").
                        string argCheck = argNo.Substring(argNo.Length - 1);

                        //ディジット計算
                        if (!argCheck.Equals(SClsCommonUtil.GetCheckDigit(argNo.Substring(0, argNo.Length - 1))))
                        {
                            //警告メッセージ
                            SClsCommonUtil.MsgBoxOkOnly((row != -1 ? stClsCommonString.ToWide(row.ToString()) + "行目の" : "") + argName + "が正しく入力されていません。", "チェックディジットエラー", MessageBoxIcon.Warning, null);
                            // The log records the expected value, the body plus the computed
                            // digit, beside the value that was entered.
                            _clsLog.Output("[ClsValidate]：" + argName + "チェックディジット不正（正：" + argNo.Substring(0, argNo.Length - 1) + SClsCommonUtil.GetCheckDigit(argNo.Substring(0, argNo.Length - 1)) + " 誤：" + argNo + ")", false);
                            return false;
                        }
                        return true;
                    }
                    else
                    {
                        //警告メッセージ
                        SClsCommonUtil.MsgBoxOkOnly((row != -1 ? stClsCommonString.ToWide(row.ToString()) + "行目の" : "") + argName + "が正しく入力されていません。", "チェックディジットエラー", MessageBoxIcon.Warning, null);
                        // A single character leaves no body to compute a digit from, so it is
                        // rejected.
                        _clsLog.Output("!【警告】[ClsValidate] : 桁数不足のためディジットチェック中断", false);
                        return false;
                    }
                }
                else
                {
                    //警告メッセージ
                    SClsCommonUtil.MsgBoxAbnormal((row != -1 ? stClsCommonString.ToWide(row.ToString()) + "行目の" : "") + argName + "が不正なため、チェックできません。", null);
                    // This branch also receives digit strings too long to fit a long, because
                    // long.TryParse rejects them; MsgBoxAbnormal is used here instead of the
                    // warning box.
                    _clsLog.Output("!【警告】[ClsValidate] : 数値ではないためディジットチェック中断", false);
                    return false;
                }
            }
            catch
            {
                // An exception from GetCheckDigit or from anywhere else gets the same message as
                // non-numeric input.
                SClsCommonUtil.MsgBoxAbnormal((row != -1 ? stClsCommonString.ToWide(row.ToString()) + "行目の" : "") + argName + "が不正なため、チェックできません。", null);
                _clsLog.Output("!【警告】[ClsValidate] : 不正な文字のためディジットチェック中断", false);
                return false;
            }
            finally
            {
                _clsLog.Output("[ClsValidate] : ディジットチェック完了", false);
            }
        }

        /// <summary>
        /// 文字列が日付として正しいかを判定します。
        /// </summary>
        /// <param name="argDateYMD">日付文字列（年月日）</param>
        /// <param name="argName">項目名</param>
        /// <param name="checkFutureFlg">未来日付のチェック（真：行う、偽：行わない）</param>
        /// <param name="systemDatecheckFlg">システム開始年月のチェック（真：行う、偽：行わない）</param>
        /// <param name="row">行数（-1：明細行ではない場合）</param>
        /// <returns>処理結果（真：正しい、偽：誤り）</returns>
        internal static bool CheckDateYmd(string argDateYMD, string argName, bool checkFutureFlg, bool systemDatecheckFlg, int row = -1)
        {
            _clsLog.Output("[ClsValidate] : 日付チェック（年月日）開始", false);

            STClsCommonString stClsCommonString = STClsCommonString.GetInstance();
            try
            {
                //年月日が8桁でないときは、日付でない場合
                if (argDateYMD.Replace("/", "").Length != 8)
                {
                    // Slashes are removed before counting, so yyyy/MM/dd and eight bare digits
                    // both pass this step, and any other length fails before parsing.
                    SClsCommonUtil.MsgBoxOkOnly((row != -1 ? stClsCommonString.ToWide(row.ToString()) + "行目の" : "") + argName + "が正しく入力されていません。", "日付不正エラー", MessageBoxIcon.Warning, null);
                    return false;
                }

                //年月日が日付でないときに、日付でない場合
                if (!DateTime.TryParse(argDateYMD, out DateTime dt))
                {
                    // DateTime.TryParse follows the current culture, so a day that does not exist,
                    // such as the 31st of a 30-day month, fails here even when the length is
                    // right.
                    SClsCommonUtil.MsgBoxOkOnly((row != -1 ? stClsCommonString.ToWide(row.ToString()) + "行目の" : "") + argName + "が正しく入力されていません。", "日付不正エラー", MessageBoxIcon.Warning, null);
                    return false;
                }

                //未来日付チェック
                if (checkFutureFlg)
                {
                    // The system date and the input are both turned into yyyyMMdd integers, whose
                    // numeric order matches calendar order, so an input later than the system date
                    // fails.
                    if (int.Parse(SessionProperty.GetSystemDateTime().ToString("yyyyMMdd")) < int.Parse(argDateYMD.Replace("/", "")))
                    {
                        SClsCommonUtil.MsgBoxOkOnly((row != -1 ? stClsCommonString.ToWide(row.ToString()) + "行目の" : "") + argName + "に未来の日付は入力できません。", "日付不正エラー", MessageBoxIcon.Warning, null);
                        return false;
                    }
                }

                //システム開始年月のチェック
                if (systemDatecheckFlg)
                {
                    // Uses the same integer comparison against the fixed start-date literal; when
                    // both flags are set, this check runs only after the future check has passed.
                    if (int.Parse(argDateYMD.Replace("/", "")) < int.Parse("20160801"))
                    {
                        // The literal is converted to Japanese-era form by GetWarekiYMD only for
                        // display in the message.
                        SClsCommonUtil.MsgBoxOkOnly((row != -1 ? stClsCommonString.ToWide(row.ToString()) + "行目の" : "") + argName + "に、システム開始年月(" + STClsTblNenSeiMst.GetWarekiYMD("20160801") + ")\r\nより前の日付は入力できません。", "日付不正エラー", MessageBoxIcon.Warning, null);
                        return false;
                    }
                }

                return true;
            }
            catch
            {
                // Catches failures such as a null argument, reported with the same wording as an
                // invalid date.
                SClsCommonUtil.MsgBoxOkOnly((row != -1 ? stClsCommonString.ToWide(row.ToString()) + "行目の" : "") + argName + "が正しく入力されていません。", "日付不正エラー", MessageBoxIcon.Warning, null);
                _clsLog.Output("!【警告】[ClsValidate] : 日付チェック（年月日）異常", false);
                return false;
            }
            finally
            {
                _clsLog.Output("[ClsValidate] : 日付チェック（年月日）完了", false);
            }
        }

        /// <summary>
        /// 文字列が日付として正しいかを判定します。
        /// </summary>
        /// <param name="argDateYM">日付文字列（年月）</param>
        /// <param name="argName">項目名</param>
        /// <param name="systemDatecheckFlg">システム開始年月のチェック（真：行う、偽：行わない）</param>
        /// <param name="checkFutureFlg">未来日付のチェック（真：行う、偽：行わない）</param>
        /// <returns>処理結果（真：正しい、偽：誤り）</returns>
        internal static bool CheckDateYm(string argDateYM, string argName, bool systemDatecheckFlg, bool checkFutureFlg)
        {
            // The flag order here is systemDatecheckFlg before checkFutureFlg, the reverse of
            // CheckDateYmd, so callers must pass them in this order.
            _clsLog.Output("[ClsValidate] : 日付チェック（年月）開始", false);

            STClsCommonString stClsCommonString = STClsCommonString.GetInstance();
            try
            {
                //年月が6桁でないときは、日付でない場合
                if (argDateYM.Replace("/", "").Length != 6)
                {
                    //日付不正エラー
                    SClsCommonUtil.MsgBoxOkOnly(argName + "が正しく入力されていません。", "日付不正エラー", MessageBoxIcon.Warning, null);
                    // The value must have six characters once slashes are removed, matching
                    // yyyyMM.
                    return false;
                }

                //年月が日付でないときに、日付でない場合
                if (!DateTime.TryParse(argDateYM, out DateTime dt))
                {
                    //日付不正エラー
                    SClsCommonUtil.MsgBoxOkOnly(argName + "が正しく入力されていません。", "日付不正エラー", MessageBoxIcon.Warning, null);
                    return false;
                }

                //月が範囲外のときのエラー
                string argMonth = argDateYM.Substring(5, 2);
                // The month is read from characters 5 and 6, which assumes the yyyy/MM layout.
                // DateTime.MaxValue.Month and MinValue.Month are 12 and 1, so this keeps the month
                // between 1 and 12. A value too short for Substring lands in the catch block.
                if (DateTime.MaxValue.Month < short.Parse(argMonth) || short.Parse(argMonth) < DateTime.MinValue.Month)
                {
                    //日付不正エラー
                    SClsCommonUtil.MsgBoxOkOnly(argName + "が正しく入力されていません。", "日付不正エラー", MessageBoxIcon.Warning, null);
                    return false;
                }

                //システム開始年月のチェック
                if (systemDatecheckFlg && int.Parse(argDateYM.Replace("/", "")) < int.Parse("20160801".Substring(0, 6)))
                {
                    // The era name and the converted year-month in this message come from the era
                    // selected in the form's combo box for this item name, found through
                    // GetIntNengo, so the displayed text depends on the current screen state.
                    SClsCommonUtil.MsgBoxOkOnly(argName + "に、システム開始年月(" + STClsTblCodeMst.GetNaiyo(6, GetIntNengo(argName)) + STClsTblNenSeiMst.GetWarekiYM(GetIntNengo(argName),"20160801".Substring(0, 6)) + ")\r\nより前の年月は入力できません。", "日付不正エラー", MessageBoxIcon.Warning, null);
                    return false;
                }
                else
                {
                    // The future check is reached only when the start check has passed; yyyyMM
                    // integers compare in calendar order here too.
                    if (checkFutureFlg)
                    {
                        //未来日付のチェック
                        if (int.Parse(SessionProperty.GetSystemDateTime().ToString("yyyyMM")) < int.Parse(argDateYM.Replace("/", "")))
                        {
                            //日付不正エラー
                            SClsCommonUtil.MsgBoxOkOnly(argName + "に、未来月は入力できません。", "日付不正エラー", MessageBoxIcon.Warning, null);
                            return false;
                        }
                    }
                    else
                    {
                        // With the future check off, success is returned here; with it on and
                        // passed, execution reaches the final return true.
                        return true;
                    }
                }

                return true;
            }
            catch
            {
                //日付不正エラー
                SClsCommonUtil.MsgBoxOkOnly(argName + "が正しく入力されていません。", "日付不正エラー", MessageBoxIcon.Warning, null);
                _clsLog.Output("!【警告】[ClsValidate] : 日付チェック（年月）異常", false);
                return false;
            }
            finally
            {
                _clsLog.Output("[ClsValidate] : 日付チェック（年月）完了", false);
            }
        }

        /// <summary>
        /// 引数の年号・年・月からintのシステム情報テーブルの請求年月に変換します
        /// </summary>
        /// <param name="paramNengo">年号（和暦）</param>
        /// <param name="paramYear">年（和暦）</param>
        /// <param name="paramMonth">月（和暦）</param>
        /// <param name="paramSeikyuYm">システム情報テーブルの請求年月（指定なし:オフ状態）</param>
        /// <returns>真:システム情報テーブルの請求年月と同等の月 偽:システム情報テーブルの請求年月ではない月</returns>
        internal static bool ArgYmEqualSeikyuYm(string paramNengo, string paramYear, string paramMonth, string paramSeikyuYm = null)
        {
            try
            {
                // All three parts must be non-blank; otherwise the method returns false without
                // any lookup.
                if (!SClsUtil.IsNullValue(paramNengo) && !SClsUtil.IsNullValue(paramYear) && !SClsUtil.IsNullValue(paramMonth))
                {
                    STClsCommonString clsString = STClsCommonString.GetInstance();

                    // Maps the era name to its id through code master category 6, the same
                    // category CheckDateYm uses to display era names.
                    int intNengo = STClsTblCodeMst.GetIdFromNaiyo(6, paramNengo);

                    // Full-width spaces are removed and each part is left-padded to two characters
                    // before ToHalf; for example, year 1 and month 4 give 0104.
                    string strYm = clsString.ToHalf(paramYear.Replace("　", "").PadLeft(2, '0') + paramMonth.Replace("　", "").PadLeft(2, '0'));

                    // GetSeirekiYM turns the era-based year-month into the western year-month
                    // compared below.
                    strYm = STClsTblNenSeiMst.GetSeirekiYM(intNengo, strYm, false);

                    // When paramSeikyuYm is null, the value stored in the system information table
                    // is used instead.
                    return strYm.Equals(paramSeikyuYm == null ? STClsTblSysInfo.GetSeikyuYm() : paramSeikyuYm);
                }
                return false;
            }
            catch (Exception ex)
            {
                // Errors are rethrown wrapped, with a message that lists the method, the stack
                // line found by the regex, the exception type and the original message.
                string strMsg = "発生場所：" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                strMsg += System.Text.RegularExpressions.Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                strMsg += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                strMsg += "--------------------------------------------------" + Environment.NewLine;
                strMsg += ex.Message;
                throw new Exception(strMsg, ex);
            }
        }

        /// <summary>
        /// 請求年月のComboBox名から、int値の年号を取得する。
        /// </summary>
        /// <param name="argName">請求年月の項目名</param>
        /// <returns>ComboBoxの年号</returns>
        private static int GetIntNengo(string argName)
        {
            // -1 is returned for any item name that has no mapped combo box, and also when the
            // combo box is not found on the form.
            int intNengo = -1;
            string cboName = "";
            switch (argName)
            {
                case "診療年月":
                    // 診療年月 is the only item name mapped to a combo box.
                    cboName = ComboName.ShinryoYm;
                    break;

                default:
                    return intNengo;
            }
            
            //Control制御用の別メソッドを使って年号のComboBoxの選択Indexを取得して返す
            Control[] cont1 = _form.Controls.Find(cboName, true);
            // Requires SetForm to have been called first. SelectedValue is cast straight to int,
            // so the combo box must be bound to integer values.
            if (0 < cont1.Length)
            {
                ComboBox cmb = (ComboBox)cont1[0];
                intNengo = (int)cmb.SelectedValue;
            }
            else { }

            return intNengo;
        }
        /// <summary>
        /// 必須チェックの項目グループハッシュを作る。
        /// </summary>
        private static void CreateItemGroup()
        {
            // The table is built on first use only and then shared by every form, because neither
            // SetForm nor Clear resets it.
            if (_itemGroupHash == null)
            {
                _itemGroupHash = new Hashtable();
                // Keys are control Tag values and values are the group names shown in messages;
                // the era, year, month and day parts of one date share a group.
                _itemGroupHash.Add("診療年月（年号）", "診療年月");
                _itemGroupHash.Add("診療年月（年）", "診療年月");
                _itemGroupHash.Add("診療年月（月）", "診療年月");
                _itemGroupHash.Add("請求年月（年号）", "請求年月");
                _itemGroupHash.Add("請求年月（年）", "請求年月");
                _itemGroupHash.Add("請求年月（月）", "請求年月");
                _itemGroupHash.Add("生年月日（年号）", "生年月日");
                _itemGroupHash.Add("生年月日（年）", "生年月日");
                _itemGroupHash.Add("生年月日（月）", "生年月日");
                _itemGroupHash.Add("生年月日（日）", "生年月日");
                _itemGroupHash.Add("受診日（年）", "受診日");
                _itemGroupHash.Add("受診日（月）", "受診日");
                _itemGroupHash.Add("受診日（日）", "受診日");
            }
        }
        /// <summary>
        /// Maps Tag values to group names for RequiredCheck; it stays null until the first SetForm.
        /// </summary>
        private static Hashtable _itemGroupHash;

        /// <summary>
        /// 画面内の年号ComboBoxの名称を定義する。
        /// </summary>
        private struct ComboName
        {
            /// <summary>診療年月表示エリアの診療年月ComboBox</summary>
            internal static string ShinryoYm { get { return "cboShinryoYM"; } }
        }
    }
}
