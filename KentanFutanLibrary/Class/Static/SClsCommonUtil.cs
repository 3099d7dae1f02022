/*
 * Gathers helpers shared by the library and its forms. These cover blank-value tests, password and
 * check-digit routines, message boxes, date and month pickers, and releasing disposables and
 * library singletons. There are also CSV and wareki splitting, Shift_JIS string utilities, ZIP
 * handling through the Ionic.Zip library, and running batch files. The directory and file helpers
 * call IsNullValue before touching the file system. Both pickers build a small modal form with
 * CreateDialog and add one control to it; ShowCalendar then places the form beside a control or
 * centres it. Wareki strings are parsed by SplitWarekiCore and produced by STClsCommonWareki.
 */
using Ionic.Zip;
using KentanFutanLibrary.Class.Error;
using KentanFutanLibrary.Class.Singleton;
using KentanFutanLibrary.EnumCommon;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace KentanFutanLibrary.Class.Static
{
    /// <summary>
    /// 共通処理
    /// </summary>
    public static class SClsCommonUtil
    {
        #region 判定

        /// <summary>
        /// 空値判定
        /// </summary>
        /// <param name="paramValue">値</param>
        /// <returns>[null, DBNull, 空文字, 空白文字（半角／全角）のみの文字列, 日付型の場合 0001/01/01] は真</returns>
        public static bool IsNullValue(object paramValue)
        {
            // DBNull counts as blank, so database field values can be tested directly.
            if (paramValue == null || paramValue is DBNull)
            {
                return true;
            }
            if (paramValue is string)
            {
                // Only half-width and full-width spaces are trimmed, not tabs or newlines. A
                // string of mixed spaces is blank, but "\t" is not.
                return ((string)paramValue).Trim(' ', '\u3000').Length < 1;
            }
            if (paramValue is DateTime)
            {
                return IsEmptyDate((DateTime)paramValue);
            }
            return false;
        }

        /// <summary>
        /// 空日付判定
        /// </summary>
        /// <param name="paramDate">日付</param>
        /// <returns>真：0001/01/01（未設定）</returns>
        public static bool IsEmptyDate(DateTime paramDate)
        {
            // Only the date part is compared, so the minimum date at any time of day counts as
            // unset.
            return paramDate.Date == DateTime.MinValue.Date;
        }

        /// <summary>
        /// 真偽値型判定
        /// </summary>
        /// <param name="paramValue">値</param>
        /// <returns>真：bool 型</returns>
        public static bool IsTypeOfBool(object paramValue)
        {
            return paramValue is bool;
        }

        /// <summary>
        /// パスワード使用可能文字判定
        /// <para>半角英数字（0-9, A-Z, a-z）のみ、1文字以上</para>
        /// </summary>
        /// <param name="paramPassword">パスワード</param>
        /// <returns>真：使用可能</returns>
        public static bool IsPasswordValidChar(string paramPassword)
        {
            // Null and empty strings fail, because + needs at least one character. Any symbol,
            // space or full-width letter also fails.
            return paramPassword != null && Regex.IsMatch(paramPassword, "^[0-9A-Za-z]+$");
        }

        /// <summary>
        /// パスワード暗号化（第2版：SHA-256 の16進大文字64桁。同じパスワードは同じ値になる）
        /// </summary>
        /// <param name="paramPassword">パスワード</param>
        /// <returns>暗号化したパスワード</returns>
        public static string PasswordEncode2(string paramPassword)
        {
            if (paramPassword == null)
            {
                throw new ExCommonParameter("paramPassword");
            }
            // Hashes the UTF-8 bytes and formats each of the 32 hash bytes as two uppercase hex
            // digits, giving 64 characters. There is no salt, so equal passwords can be compared
            // by their encoded values.
            using (SHA256 sha = SHA256.Create())
            {
                byte[] bytHash = sha.ComputeHash(Encoding.UTF8.GetBytes(paramPassword));
                return string.Concat(bytHash.Select(b => b.ToString("X2")));
            }
        }

        /// <summary>
        /// チェックデジット（モジュラス10、ウェイト2・1）
        /// <para>右端の桁から順に 2,1,2,1… を掛け、積の各桁を合計し、10 から合計の1の位を引いた値（10 は 0）</para>
        /// </summary>
        /// <param name="paramDigits">チェックデジットを除く数字列</param>
        /// <returns>チェックデジット（1文字）</returns>
        public static string GetCheckDigit(string paramDigits)
        {
            if (paramDigits == null || !Regex.IsMatch(paramDigits, "^[0-9]+$"))
            {
                throw new ExCommonParameter("paramDigits");
            }

            int intSum = 0;
            for (int i = 0; i < paramDigits.Length; i++)
            {
                // Digits are read from the right: the rightmost gets weight 2, the next 1,
                // alternating; e.g. '7' alone gives 7*2=14.
                int intValue = (paramDigits[paramDigits.Length - 1 - i] - '0') * (i % 2 == 0 ? 2 : 1);
                // A two-digit product adds the sum of its digits, so 14 adds 1+4=5. The largest
                // product is 9*2=18, so one division is enough.
                intSum += intValue / 10 + intValue % 10;
            }
            // The outer %10 turns 10 into 0. '7' gives a sum of 5 and check digit 5; '123' gives
            // 6+2+2=10 and check digit 0.
            return ((10 - intSum % 10) % 10).ToString("0");
        }

        #endregion
        #region メッセージボックス

        /// <summary>
        /// メッセージ（異常）
        /// </summary>
        /// <param name="paramMessage">メッセージ</param>
        /// <param name="paramOwner">オーナー</param>
        public static void MsgBoxAbnormal(string paramMessage, IWin32Window paramOwner = null)
        {
            // The three wrappers differ only in the fixed caption and icon they pass to
            // MsgBoxOkOnly.
            MsgBoxOkOnly(paramMessage, "エラー", MessageBoxIcon.Error, paramOwner);
        }

        /// <summary>
        /// メッセージ（正常）
        /// </summary>
        /// <param name="paramMessage">メッセージ</param>
        /// <param name="paramOwner">オーナー</param>
        public static void MsgBoxNormal(string paramMessage, IWin32Window paramOwner = null)
        {
            MsgBoxOkOnly(paramMessage, "完了", MessageBoxIcon.Information, paramOwner);
        }

        /// <summary>
        /// メッセージ（警告）
        /// </summary>
        /// <param name="paramMessage">メッセージ</param>
        /// <param name="paramOwner">オーナー</param>
        public static void MsgBoxWarning(string paramMessage, IWin32Window paramOwner = null)
        {
            MsgBoxOkOnly(paramMessage, "警告", MessageBoxIcon.Warning, paramOwner);
        }

        /// <summary>
        /// メッセージ（OKボタンのみ）
        /// </summary>
        /// <param name="paramMessage">メッセージ</param>
        /// <param name="paramTitle">タイトル（null はシステム名）</param>
        /// <param name="paramIcon">アイコン</param>
        /// <param name="paramOwner">オーナー</param>
        public static void MsgBoxOkOnly(string paramMessage, string paramTitle, MessageBoxIcon paramIcon, IWin32Window paramOwner = null)
        {
            // A null title falls back to GetSystemTitle. A null owner shows the box without an
            // owner window.
            MessageBox.Show(paramOwner, paramMessage, paramTitle ?? GetSystemTitle(), MessageBoxButtons.OK, paramIcon);
        }

        /// <summary>
        /// メッセージ（はい／いいえ）
        /// </summary>
        /// <param name="paramMessage">メッセージ</param>
        /// <param name="paramTitle">タイトル（null は「確認」）</param>
        /// <param name="paramIcon">アイコン</param>
        /// <param name="paramOwner">オーナー</param>
        /// <returns>真：はい</returns>
        public static bool MsgBoxYesNo(string paramMessage, string paramTitle = null, MessageBoxIcon paramIcon = MessageBoxIcon.Question, IWin32Window paramOwner = null)
        {
            // Any answer other than Yes returns false, including closing the box.
            return MessageBox.Show(paramOwner, paramMessage, paramTitle ?? "確認", MessageBoxButtons.YesNo, paramIcon) == DialogResult.Yes;
        }

        /// <summary>
        /// メッセージ（はい／いいえ、複数行）
        /// </summary>
        /// <param name="paramMessages">メッセージ（1要素1行）</param>
        /// <param name="paramTitle">タイトル（null は「確認」）</param>
        /// <param name="paramIcon">アイコン</param>
        /// <param name="paramOwner">オーナー</param>
        /// <returns>真：はい</returns>
        public static bool MsgBoxYesNo(string[] paramMessages, string paramTitle = null, MessageBoxIcon paramIcon = MessageBoxIcon.Question, IWin32Window paramOwner = null)
        {
            // Lines are joined with Environment.NewLine; a null array gives an empty message.
            return MsgBoxYesNo(StringsNewLineJoin(paramMessages), paramTitle, paramIcon, paramOwner);
        }

        #endregion
        #region カレンダー

        /// <summary>
        /// 日付選択カレンダー（基準コントロールの横に表示）
        /// </summary>
        /// <param name="prmretDate">選択された日付</param>
        /// <param name="paramInitial">初期日付（未設定は当日）</param>
        /// <param name="paramTitle">タイトル</param>
        /// <param name="paramAnchor">基準コントロール</param>
        /// <param name="paramPosition">表示位置</param>
        /// <returns>真：選択された</returns>
        public static bool CallCalendar(ref DateTime prmretDate, DateTime paramInitial, string paramTitle, Control paramAnchor, CalendarPosition paramPosition)
        {
            // Converts the anchor's top-left corner to screen coordinates, or its top-right with
            // RIGHT, so the calendar opens beside the control. The anchor's form becomes the
            // owner.
            Point objPoint = paramAnchor.PointToScreen(new Point(paramPosition == CalendarPosition.RIGHT ? paramAnchor.Width : 0, 0));
            return ShowCalendar(ref prmretDate, paramInitial, paramTitle, objPoint, paramAnchor.FindForm());
        }

        /// <summary>
        /// 日付選択カレンダー
        /// </summary>
        /// <param name="prmretDate">選択された日付</param>
        /// <param name="paramInitial">初期日付（未設定は当日）</param>
        /// <param name="paramTitle">タイトル</param>
        /// <param name="paramCenterOwner">真：オーナーの中央、偽：画面の中央に表示</param>
        /// <param name="paramOwner">オーナー</param>
        /// <returns>真：選択された</returns>
        public static bool CallCalendar(ref DateTime prmretDate, DateTime paramInitial, string paramTitle, bool paramCenterOwner, Form paramOwner)
        {
            // Passing no location centres the dialog. With paramCenterOwner false the owner is
            // also dropped, so the dialog centres on screen and is shown unowned.
            return ShowCalendar(ref prmretDate, paramInitial, paramTitle, null, paramCenterOwner ? paramOwner : null);
        }

        /// <summary>
        /// 年月選択カレンダー
        /// </summary>
        /// <param name="paramYm">初期年月（西暦 yyyyMM、yyyyMMdd または日付文字列。不正は当月）</param>
        /// <param name="paramTitle">タイトル</param>
        /// <param name="paramSeireki">真：西暦 "yyyyMM" で返す、偽：和暦 "令和05年04月" で返す</param>
        /// <param name="paramZeroPad">真：和暦の年月を0埋め、偽：空白埋め（"令和 5年 4月"）</param>
        /// <param name="paramMaxThisMonth">真：当月より先は選択不可</param>
        /// <param name="paramOwner">オーナー</param>
        /// <returns>選択された年月（キャンセルは null）</returns>
        public static string CallMonthCalendar(string paramYm, string paramTitle, bool paramSeireki, bool paramZeroPad, bool paramMaxThisMonth, IWin32Window paramOwner = null)
        {
            DateTime dtmInit;
            // Strict yyyyMMdd is tried first. Input of 8 or more characters uses the first eight,
            // and shorter input gets day 01 appended, so '202304' becomes '20230401'.
            if (IsNullValue(paramYm) || !DateTime.TryParseExact(paramYm.Length >= 8 ? paramYm.Substring(0, 8) : paramYm + "01", "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out dtmInit))
            {
                // If that fails, any date string the current culture can parse is accepted.
                // Anything else, including blank input, falls back to today.
                if (IsNullValue(paramYm) || !DateTime.TryParse(paramYm, out dtmInit))
                {
                    dtmInit = DateTime.Today;
                }
            }

            using (Form frm = CreateDialog(paramTitle))
            using (DateTimePicker dtp = new DateTimePicker())
            {
                dtp.Format = DateTimePickerFormat.Custom;
                dtp.CustomFormat = "yyyy年MM月";
                dtp.ShowUpDown = true;
                dtp.MinDate = new DateTime(1868, 9, 8);
                if (paramMaxThisMonth)
                {
                    // Sets the maximum to the last day of the current month, so every day of this
                    // month is allowed but the next month is not; in April the maximum is April
                    // 30.
                    dtp.MaxDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1).AddDays(-1);
                }
                // The initial value is clamped into the range because setting Value outside
                // MinDate or MaxDate throws.
                dtp.Value = dtmInit < dtp.MinDate ? dtp.MinDate : (dtmInit > dtp.MaxDate ? dtp.MaxDate : dtmInit);
                dtp.Location = new Point(12, 12);
                dtp.Width = 200;
                frm.Controls.Add(dtp);
                frm.ClientSize = new Size(224, 84);
                frm.StartPosition = paramOwner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;

                // Only the OK button returns OK; Cancel, Esc or closing the window returns null.
                if (frm.ShowDialog(paramOwner) != DialogResult.OK)
                {
                    return null;
                }

                // The day is reset to 1, so only the year and month go to the output.
                DateTime dtmSel = new DateTime(dtp.Value.Year, dtp.Value.Month, 1);
                if (paramSeireki)
                {
                    return dtmSel.ToString("yyyyMM");
                }
                string strWareki = STClsCommonWareki.GetInstance().ConvWarekiJapanese(dtmSel, false);
                // Replaces a zero before a digit and 年 or 月 with a space. e.g. '令和10年01月' becomes
                // '令和10年 1月', and 10年 is untouched because its 0 is not followed by a digit. A
                // null conversion result is returned as null.
                return paramZeroPad || strWareki == null ? strWareki : Regex.Replace(strWareki, @"0(\d)(年|月)", " $1$2");
            }
        }

        #endregion
        #region 解放

        /// <summary>
        /// コントロールのデータクリア
        /// </summary>
        /// <param name="prmretGrid">グリッド</param>
        public static void ClearControl(ref DataGridView prmretGrid)
        {
            if (prmretGrid == null)
            {
                return;
            }
            // The DataSource is detached first, because Rows.Clear throws on a data-bound grid.
            if (prmretGrid.DataSource != null)
            {
                prmretGrid.DataSource = null;
            }
            prmretGrid.Rows.Clear();
        }

        /// <summary>
        /// データソース変換の解放
        /// </summary>
        /// <param name="prmretConverter">対象（解放後 null）</param>
        public static void CloseConverter(ref ClsCommonDataSourceConvert prmretConverter)
        {
            // Disposes the object and sets the caller's variable to null through ref, so a
            // repeated call is a no-op. The other Close methods below follow the same pattern.
            if (prmretConverter != null)
            {
                prmretConverter.Dispose();
                prmretConverter = null;
            }
        }

        /// <summary>
        /// DataTable の解放
        /// </summary>
        /// <param name="prmretTable">対象（解放後 null）</param>
        public static void CloseDataTable(ref DataTable prmretTable)
        {
            if (prmretTable != null)
            {
                prmretTable.Dispose();
                prmretTable = null;
            }
        }

        /// <summary>
        /// レコードセットの解放
        /// </summary>
        /// <param name="prmretRecordset">対象（null 可、解放後 null）</param>
        public static void CloseRecordset(ref ClsCommonRecordset prmretRecordset)
        {
            if (prmretRecordset != null)
            {
                prmretRecordset.Dispose();
                prmretRecordset = null;
            }
        }

        /// <summary>
        /// ライターの解放
        /// </summary>
        /// <param name="prmretStream">対象（閉じた後 null）</param>
        public static void CloseStream(ref StreamWriter prmretStream)
        {
            if (prmretStream != null)
            {
                // Close flushes any buffered text to the file before releasing it.
                prmretStream.Close();
                prmretStream = null;
            }
        }

        /// <summary>
        /// リーダーの解放
        /// </summary>
        /// <param name="prmretStream">対象（閉じた後 null）</param>
        public static void CloseStream(ref StreamReader prmretStream)
        {
            if (prmretStream != null)
            {
                prmretStream.Close();
                prmretStream = null;
            }
        }

        /// <summary>
        /// ライブラリのシングルトンを解放
        /// </summary>
        /// <param name="paramWithLog">真：ログも解放する</param>
        public static void DisposeSingleton(bool paramWithLog)
        {
            // Clearing these static instance fields drops the cached date, string and wareki
            // singletons. The command-parameter singleton is released through its own DoDispose.
            STClsCommonDateCalc._clsInstance = null;
            STClsCommonString._clsInstance = null;
            STClsCommonWareki._clsInstance = null;
            STClsCmdParm.DoDispose();
            // The log is released only on request, so code still running after this call can keep
            // logging.
            if (paramWithLog)
            {
                STClsCommonLog.DoDispose();
            }
        }

        #endregion
        #region 文字列・リスト

        /// <summary>
        /// リストの複製（要素は同じ参照）
        /// </summary>
        /// <typeparam name="T">要素の型</typeparam>
        /// <param name="paramList">元のリスト</param>
        /// <returns>複製（null は null）</returns>
        public static List<T> CloneList<T>(List<T> paramList)
        {
            // The copy is shallow: a new list that holds the same element references.
            return paramList == null ? null : new List<T>(paramList);
        }

        /// <summary>
        /// 全コントロール取得（子孫を再帰的に）
        /// </summary>
        /// <param name="paramRoot">親コントロール</param>
        /// <returns>子孫コントロール（親自身は含まない）</returns>
        public static Control[] GetAllControls(Control paramRoot)
        {
            List<Control> lst = new List<Control>();
            // Depth-first: each child is followed at once by all its descendants, so a panel
            // holding a button yields panel then button.
            foreach (Control c in paramRoot.Controls)
            {
                lst.Add(c);
                lst.AddRange(GetAllControls(c));
            }
            return lst.ToArray();
        }

        /// <summary>
        /// CSV 1行の分割（ダブルクォーテーション囲み、"" はエスケープされた " ）
        /// </summary>
        /// <param name="paramLine">1行</param>
        /// <returns>値（null は空配列）</returns>
        public static string[] SplitCsv(string paramLine)
        {
            if (paramLine == null)
            {
                return new string[0];
            }

            List<string> lst = new List<string>();
            StringBuilder sb = new StringBuilder();
            bool booQuote = false;
            for (int i = 0; i < paramLine.Length; i++)
            {
                char c = paramLine[i];
                if (booQuote)
                {
                    // Inside quotes, a doubled quote emits one quote and skips the second. A lone
                    // quote ends the quoted section, and commas in between are kept as text.
                    if (c == '"' && i + 1 < paramLine.Length && paramLine[i + 1] == '"')
                    { sb.Append('"'); i++; }
                    else if (c == '"')
                    { booQuote = false; }
                    else
                    { sb.Append(c); }
                }
                else if (c == '"')
                { booQuote = true; }
                else if (c == ',')
                { lst.Add(sb.ToString()); sb.Clear(); }
                else
                { sb.Append(c); }
            }
            // The last field is added after the loop, so an empty line gives one empty field and
            // 'a,' gives 'a' and ''.
            lst.Add(sb.ToString());
            return lst.ToArray();
        }

        /// <summary>
        /// 和暦分割（"令和05年04月10日"、"令和 5年 4月"、"令和元年5月" 等）
        /// </summary>
        /// <param name="paramWareki">和暦文字列</param>
        /// <param name="prmretGengo">元号名</param>
        /// <param name="prmretYear">年</param>
        /// <param name="prmretMonth">月</param>
        /// <returns>真：成功</returns>
        public static bool SplitWareki(string paramWareki, ref string prmretGengo, ref int prmretYear, ref int prmretMonth)
        {
            // The day is parsed but discarded, so a string with or without 日 succeeds.
            int intDay = 0;
            return SplitWarekiCore(paramWareki, false, ref prmretGengo, ref prmretYear, ref prmretMonth, ref intDay);
        }

        /// <summary>
        /// 和暦分割（日付き）
        /// </summary>
        /// <param name="paramWareki">和暦文字列</param>
        /// <param name="prmretGengo">元号名</param>
        /// <param name="prmretYear">年</param>
        /// <param name="prmretMonth">月</param>
        /// <param name="prmretDay">日</param>
        /// <returns>真：成功（日が無い場合は偽）</returns>
        public static bool SplitWareki(string paramWareki, ref string prmretGengo, ref int prmretYear, ref int prmretMonth, ref int prmretDay)
        {
            return SplitWarekiCore(paramWareki, true, ref prmretGengo, ref prmretYear, ref prmretMonth, ref prmretDay);
        }

        /// <summary>
        /// バイト数（Shift_JIS）
        /// </summary>
        /// <param name="paramValue">文字列</param>
        /// <returns>バイト数</returns>
        public static int StringByte(string paramValue)
        {
            // Counts the encoded bytes: half-width letters take 1 byte and full-width characters
            // 2, so 'Aあ' is 3. Null gives 0.
            return paramValue == null ? 0 : SClsCommonInfo.GCST_ENCODE_SHIFT_JIS.GetByteCount(paramValue);
        }

        /// <summary>
        /// 指定文字数ごとに分割
        /// </summary>
        /// <param name="paramValue">文字列</param>
        /// <param name="paramLength">文字数</param>
        /// <returns>分割した文字列（最後は端数）</returns>
        public static string[] StringLengthSplit(string paramValue, int paramLength)
        {
            if (paramValue == null || paramLength < 1)
            {
                throw new ExCommonParameter();
            }
            List<string> lst = new List<string>();
            // Steps by paramLength and shortens the last chunk; 'abcdefg' with 3 gives 'abc',
            // 'def', 'g'. An empty string gives an empty array.
            for (int i = 0; i < paramValue.Length; i += paramLength)
            {
                lst.Add(paramValue.Substring(i, Math.Min(paramLength, paramValue.Length - i)));
            }
            return lst.ToArray();
        }

        /// <summary>
        /// 文字列の繰り返し
        /// </summary>
        /// <param name="paramCount">回数</param>
        /// <param name="paramValue">文字列</param>
        /// <returns>繰り返した文字列</returns>
        public static string StringRepeat(int paramCount, string paramValue)
        {
            // Negative counts are treated as 0 and give an empty string.
            return string.Concat(Enumerable.Repeat(paramValue, Math.Max(0, paramCount)));
        }

        /// <summary>
        /// 改行で連結
        /// </summary>
        /// <param name="paramLines">行</param>
        /// <returns>連結した文字列</returns>
        public static string StringsNewLineJoin(params string[] paramLines)
        {
            return paramLines == null ? string.Empty : string.Join(Environment.NewLine, paramLines);
        }

        #endregion
        #region ZIP・バッチ

        /// <summary>
        /// ZIP 圧縮（パスワード付き、AES-256）
        /// </summary>
        /// <param name="paramZipPath">作成する ZIP ファイル</param>
        /// <param name="paramSourcePath">圧縮するファイルまたはフォルダ</param>
        /// <param name="paramPassword">パスワード（null・空は暗号化なし）</param>
        /// <param name="paramOverwrite">真：既存の ZIP を上書き、偽：既存なら例外</param>
        /// <param name="paramWithDirectoryName">真：フォルダの場合、フォルダ名を ZIP 内に含める</param>
        public static void ZipCompress(string paramZipPath, string paramSourcePath, string paramPassword, bool paramOverwrite, bool paramWithDirectoryName)
        {
            // An existing ZIP is an error unless paramOverwrite is set, in which case it is
            // deleted before the new archive is built.
            if (File.Exists(paramZipPath))
            {
                if (!paramOverwrite)
                {
                    throw new ExCommonSystem("ZIPファイルが既に存在する。[{0}]", paramZipPath);
                }
                File.Delete(paramZipPath);
            }

            // Entry names are encoded in Shift_JIS, matching the read option in ZipExpand, so
            // Japanese file names come back unchanged.
            using (ZipFile zip = new ZipFile(SClsCommonInfo.GCST_ENCODE_SHIFT_JIS))
            {
                // A blank or space-only password leaves entries unencrypted. Otherwise every entry
                // added after this point is encrypted with WinZip AES-256.
                if (!IsNullValue(paramPassword))
                {
                    zip.Password = paramPassword;
                    zip.Encryption = EncryptionAlgorithm.WinZipAes256;
                }
                if (Directory.Exists(paramSourcePath))
                {
                    // With paramWithDirectoryName, entries go under the folder's own name:
                    // data\a.csv is stored as data/a.csv. Otherwise a.csv is stored at the archive
                    // root.
                    zip.AddDirectory(paramSourcePath, paramWithDirectoryName ? new DirectoryInfo(paramSourcePath).Name : string.Empty);
                }
                else if (File.Exists(paramSourcePath))
                {
                    // A single file is stored at the archive root under its own name.
                    zip.AddFile(paramSourcePath, string.Empty);
                }
                else
                {
                    // Throwing inside the using disposes the ZipFile without saving, so no archive
                    // is created.
                    throw new ExCommonSystem("圧縮対象が存在しない。[{0}]", paramSourcePath);
                }
                zip.Save(paramZipPath);
            }
        }

        /// <summary>
        /// ZIP 展開
        /// </summary>
        /// <param name="paramZipPath">ZIP ファイル</param>
        /// <param name="paramDestination">展開先フォルダ</param>
        /// <param name="paramPassword">パスワード</param>
        /// <param name="paramOverwrite">真：既存ファイルを上書き、偽：既存なら例外</param>
        /// <returns>展開したファイルのフルパス</returns>
        public static string[] ZipExpand(string paramZipPath, string paramDestination, string paramPassword, bool paramOverwrite)
        {
            List<string> lst = new List<string>();
            using (ZipFile zip = ZipFile.Read(paramZipPath, new ReadOptions { Encoding = SClsCommonInfo.GCST_ENCODE_SHIFT_JIS }))
            {
                foreach (ZipEntry entry in zip)
                {
                    // In Throw mode extraction stops at the first file that already exists;
                    // entries extracted before it stay on disk.
                    entry.ExtractWithPassword(paramDestination,
                                              paramOverwrite ? ExtractExistingFileAction.OverwriteSilently : ExtractExistingFileAction.Throw,
                                              paramPassword);
                    if (!entry.IsDirectory)
                    {
                        // ZIP names use '/'. They are converted to the native separator and
                        // resolved to a full path for each extracted file; directory entries are
                        // left out.
                        lst.Add(Path.GetFullPath(Path.Combine(paramDestination, entry.FileName.Replace('/', Path.DirectorySeparatorChar))));
                    }
                }
            }
            return lst.ToArray();
        }

        /// <summary>
        /// バッチファイル実行（cmd.exe /c "バッチ"、作業フォルダはバッチのフォルダ、終了まで待つ）
        /// </summary>
        /// <param name="paramPath">バッチファイル</param>
        /// <param name="paramStyle">ウィンドウ表示</param>
        /// <returns>終了コード</returns>
        public static int BatchExecute(string paramPath, ProcessWindowStyle paramStyle)
        {
            if (!SClsCommonFile.IsFile(paramPath))
            {
                throw new ExCommonSystem("バッチファイルが存在しない。[{0}]", paramPath);
            }

            // The batch path is wrapped in double quotes after /c so that paths with spaces reach
            // cmd.exe as one argument.
            ProcessStartInfo psi = new ProcessStartInfo("cmd.exe", string.Format("/c {0}{1}{0}", SClsCommonInfo.GCST_CHAR_DOUBLEQUOTATION, paramPath));
            psi.UseShellExecute = false;
            // The batch runs with its own folder as the current directory, so relative paths
            // inside it resolve there.
            psi.WorkingDirectory = Path.GetDirectoryName(Path.GetFullPath(paramPath));
            psi.WindowStyle = paramStyle;
            // UseShellExecute false is required for CreateNoWindow to take effect. With Hidden, no
            // console window is created.
            psi.CreateNoWindow = paramStyle == ProcessWindowStyle.Hidden;
            using (Process prc = Process.Start(psi))
            {
                // Blocks the calling thread until the batch ends; on the UI thread, forms stop
                // repainting until then.
                prc.WaitForExit();
                return prc.ExitCode;
            }
        }

        #endregion
        #region 内部処理

        /// <summary>
        /// システム名（実行ファイルのタイトル）
        /// </summary>
        /// <returns>タイトル</returns>
        private static string GetSystemTitle()
        {
            Assembly asm = Assembly.GetEntryAssembly();
            // Uses the entry assembly's AssemblyTitle, falling back to Application.ProductName
            // when there is no entry assembly or no title attribute.
            AssemblyTitleAttribute attr = asm == null ? null : (AssemblyTitleAttribute)System.Attribute.GetCustomAttribute(asm, typeof(AssemblyTitleAttribute));
            return attr != null ? attr.Title : Application.ProductName;
        }

        /// <summary>
        /// 和暦分割（共通）
        /// </summary>
        /// <param name="paramWareki">和暦文字列</param>
        /// <param name="paramNeedDay">真：日が必須</param>
        /// <param name="prmretGengo">元号名</param>
        /// <param name="prmretYear">年</param>
        /// <param name="prmretMonth">月</param>
        /// <param name="prmretDay">日（無い場合 0）</param>
        /// <returns>真：成功</returns>
        private static bool SplitWarekiCore(string paramWareki, bool paramNeedDay, ref string prmretGengo, ref int prmretYear, ref int prmretMonth, ref int prmretDay)
        {
            if (IsNullValue(paramWareki))
            {
                return false;
            }
            // Captures the era name (no digits, whitespace or 元), a year of 1-2 digits or 元, a
            // month and an optional day, with spaces allowed before each number. '令和 5年 4月' gives
            // 令和, 5, 4; '令和元年5月10日' gives 令和, 1, 5, 10.
            Match objMt = Regex.Match(paramWareki.Trim(), @"^(?<G>[^\d\s元]+)\s*(?<Y>\d{1,2}|元)年\s*(?<M>\d{1,2})月(\s*(?<D>\d{1,2})日)?$");
            // When a day is required, a string without 日 fails. On any failure the ref outputs are
            // left unchanged.
            if (!objMt.Success || (paramNeedDay && !objMt.Groups["D"].Success))
            {
                return false;
            }
            prmretGengo = objMt.Groups["G"].Value;
            // 元 marks the first year of an era and maps to 1.
            prmretYear = objMt.Groups["Y"].Value == "元" ? 1 : int.Parse(objMt.Groups["Y"].Value);
            prmretMonth = int.Parse(objMt.Groups["M"].Value);
            // The day is 0 when absent, which is how the month-only overload ignores it.
            prmretDay = objMt.Groups["D"].Success ? int.Parse(objMt.Groups["D"].Value) : 0;
            return true;
        }

        /// <summary>
        /// 日付選択ダイアログ表示
        /// </summary>
        /// <param name="prmretDate">選択された日付</param>
        /// <param name="paramInitial">初期日付</param>
        /// <param name="paramTitle">タイトル</param>
        /// <param name="paramLocation">表示位置（null は中央）</param>
        /// <param name="paramOwner">オーナー</param>
        /// <returns>真：選択された</returns>
        private static bool ShowCalendar(ref DateTime prmretDate, DateTime paramInitial, string paramTitle, Point? paramLocation, Form paramOwner)
        {
            using (Form frm = CreateDialog(paramTitle))
            using (MonthCalendar cal = new MonthCalendar())
            {
                // Limiting selection to one day makes SelectionStart the chosen date.
                cal.MaxSelectionCount = 1;
                // 画面の文字で表示する（Mono の libgdiplus は既定の 8.25pt では日付の数字を描かない）
                cal.Font = paramOwner != null ? paramOwner.Font : cal.Font;
                cal.Location = new Point(12, 12);
                if (!IsEmptyDate(paramInitial))
                {
                    // An unset initial date is not applied, and the calendar keeps its default
                    // date.
                    cal.SetDate(paramInitial);
                }
                // Clicking a date sets DialogResult, which closes the modal form with OK at once,
                // without the OK button.
                cal.DateSelected += (s, e) => { frm.DialogResult = DialogResult.OK; };
                frm.Controls.Add(cal);
                // The width is at least 224 so the two buttons fit; the extra 60 pixels of height
                // leave room for them below the calendar.
                frm.ClientSize = new Size(Math.Max(cal.Width + 24, 224), cal.Height + 60);
                if (paramLocation.HasValue)
                {
                    frm.StartPosition = FormStartPosition.Manual;
                    // 画面からはみ出す分は内側へ寄せる
                    Rectangle objArea = Screen.GetWorkingArea(paramLocation.Value);
                    // Only right and bottom overflow are corrected. With a working-area right edge
                    // of 1920 and a 250-wide form, X is at most 1670.
                    frm.Location = new Point(Math.Min(paramLocation.Value.X, objArea.Right - frm.Width), Math.Min(paramLocation.Value.Y, objArea.Bottom - frm.Height));
                }
                else
                {
                    frm.StartPosition = paramOwner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
                }

                if (frm.ShowDialog(paramOwner) != DialogResult.OK)
                {
                    return false;
                }
                // .Date removes any time part from the selection.
                prmretDate = cal.SelectionStart.Date;
                return true;
            }
        }

        /// <summary>
        /// 選択ダイアログの枠（OK／キャンセルボタンを下端に配置）
        /// </summary>
        /// <param name="paramTitle">タイトル</param>
        /// <returns>画面</returns>
        private static Form CreateDialog(string paramTitle)
        {
            // The caller owns the returned form and disposes it with using.
            Form frm = new Form();
            frm.Text = paramTitle;
            frm.FormBorderStyle = FormBorderStyle.FixedDialog;
            frm.MaximizeBox = false;
            frm.MinimizeBox = false;
            frm.ShowInTaskbar = false;

            Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Bottom | AnchorStyles.Right, Size = new Size(80, 28) };
            Button btnCancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right, Size = new Size(80, 28) };
            frm.ClientSize = new Size(224, 84);
            // The buttons are placed for the initial 224x84 client area and anchored bottom-right,
            // so they follow when callers resize it. Cancel starts 92 pixels from the right edge
            // and OK 88 pixels to its left.
            btnCancel.Location = new Point(frm.ClientSize.Width - 92, frm.ClientSize.Height - 40);
            btnOk.Location = new Point(btnCancel.Left - 88, btnCancel.Top);
            frm.Controls.Add(btnOk);
            frm.Controls.Add(btnCancel);
            // Enter triggers OK and Esc triggers Cancel, and each closes the dialog with the
            // matching result.
            frm.AcceptButton = btnOk;
            frm.CancelButton = btnCancel;
            return frm;
        }

        #endregion
    }
}
