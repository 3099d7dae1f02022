/*
 * Writes a CSV export through a temporary work file. The constructor checks the name and path,
 * makes sure the output path ends in .csv, keeps the shared singletons, and opens a writer on a
 * file with the same name inside the work directory. A subclass implements CreateCsv and passes
 * lines to AddRecord, which holds them in a buffer and writes them out 500 at a time. DoExecute
 * runs CreateCsv, writes what is left in the buffer, closes the writer and copies the work file to
 * the output path. Dispose closes the writer and clears the work directory, so calls go
 * constructor, then DoExecute, then Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using KentanFutan.Class.Singleton;
using KentanFutanLibrary.Class.Error;
using KentanFutanLibrary.Class.Static;
using KentanFutanLibrary.Class.Singleton;

namespace KentanFutan.Class.Abstract {
    
    /// <summary>
    /// ＣＳＶ出力抽象クラス
    /// </summary>
    internal abstract class AClsCsvOutput : IDisposable {

        #region 定数

        /// <summary>
        /// Buffer size that makes AddRecord flush. With 500, adding the 500th record writes all 500
        /// lines in one WriteLine call and empties the buffer.
        /// </summary>
        private const Int32 PCST_BUFF_SIZE = 500;

        #endregion

        #region プライベート変数

        /// <summary>
        /// バッファリスト
        /// </summary>
        private List<String> _listBuff;

        /// <summary>
        /// ライター
        /// </summary>
        private StreamWriter _objWriter;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="paramFuncName">処理名</param>
        /// <param name="paramOutputPath">出力パス</param>
        /// <exception cref="Exception"></exception>
        protected AClsCsvOutput(String paramFuncName, String paramOutputPath) {
            KentanFutanLibrary.Class.ClsCommonRecordset objRecord = null;
            try {
                #region 引数検証

                // Both arguments are required. The ExCommonParameter is caught below and wrapped
                // like any other failure.
                if (SClsCommonUtil.IsNullValue(paramFuncName) || SClsCommonUtil.IsNullValue(paramOutputPath)) {
                    throw new ExCommonParameter();
                }

                #endregion

                #region 初期化

                this.FuncName = paramFuncName;

                // The suffix check ignores case, so "out\list" becomes "out\list.csv", while
                // "out\LIST.CSV" is kept as it is and not given a second suffix.
                paramOutputPath += paramOutputPath.ToLower().EndsWith(".csv") ? String.Empty : ".csv";
                this.OutputPath = paramOutputPath;
                // These singletons are kept in properties so subclasses can use them while
                // building records; ConvNumberGengoValue relies on Wareki.
                this.Conn = STClsSQLiteConnect.GetInstance();
                this.Log = STClsCommonLog.GetInstance();
                this.DateCalc = STClsCommonDateCalc.GetInstance();
                this.ConvString = STClsCommonString.GetInstance();
                this.Wareki = STClsCommonWareki.GetInstance();

                #endregion

                #region 作業用ディレクトリ初期化

                // パス取得
                String workPath = SClsCommonDirectory.GetPathWork();
                // The work directory must already exist. This class never creates it, so a missing
                // folder stops construction before any file is opened.
                if (SClsCommonUtil.IsNullValue(workPath) || !SClsCommonDirectory.IsDirectory(workPath)) {
                    throw new ExCommonSystem("作業用フォルダ取得に失敗。");
                }

                // 区切り文字付与
                SClsCommonDirectory.PathSeparator(ref workPath, false);
                // PathSeparator adjusts workPath by ref before it is stored, so the file name can
                // be appended straight onto WorkDir. The regex takes the last path segment ending
                // in .csv, so "C:\out\list.csv" gives the work file WorkDir + "list.csv".
                this.WorkDir = workPath;

                // CSV取得
                String csvName = System.Text.RegularExpressions.Regex.Match(this.OutputPath, @"[^\\/]+\.[cC][sS][vV]$").Value;

                // CSV作成
                this.WorkPath = this.WorkDir + csvName;

                #endregion

                #region ファイル作成

                // ライター初期化
                _objWriter = SClsCommonFile.FileOpenWrite(this.WorkPath);

                #endregion
            } catch (Exception ex) {
                // Every catch block in this class builds the same text: class and method name, the
                // trailing "行 N" line marker matched from the end of the stack trace, the
                // exception type name, a separator line, then the original message. The original
                // exception is kept as the inner exception.
                String errMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                errMessage += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                errMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                errMessage += "--------------------------------------------------" + Environment.NewLine;
                errMessage += ex.Message;
                throw new Exception(errMessage, ex);
            } finally {
                SClsCommonUtil.CloseRecordset(ref objRecord);
            }
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 処理名
        /// </summary>
        protected String FuncName { get; private set; }

        /// <summary>
        /// 接続
        /// </summary>
        protected STClsSQLiteConnect Conn { get; private set; }

        /// <summary>
        /// ログ
        /// </summary>
        protected STClsCommonLog Log { get; private set; }

        /// <summary>
        /// 日付計算
        /// </summary>
        protected STClsCommonDateCalc DateCalc { get; private set; }

        /// <summary>
        /// 文字列
        /// </summary>
        protected STClsCommonString ConvString { get; private set; }

        /// <summary>
        /// 和暦計算
        /// </summary>
        protected STClsCommonWareki Wareki { get; private set; }

        /// <summary>
        /// 作業ディレクトリ
        /// </summary>
        protected String WorkDir { get; private set; }

        /// <summary>
        /// 出力パス
        /// </summary>
        protected String OutputPath { get; private set; }

        /// <summary>
        /// 作業パス
        /// </summary>
        protected String WorkPath { get; private set; }

        #endregion

        #region 抽象メソッド

        /// <summary>
        /// ＣＳＶ作成
        /// </summary>
        /// <returns>処理結果</returns>
        /// <exception cref="Exception"></exception>
        protected abstract Boolean CreateCsv();

        #endregion

        #region プロテクトメソッド

        /// <summary>
        /// レコード追加
        /// </summary>
        /// <param name="paramCsvRecord">ＣＳＶレコード</param>
        /// <exception cref="Exception"></exception>
        protected void AddRecord(String paramCsvRecord) {
            try {
                #region 引数検証

                // Values that IsNullValue treats as empty are rejected, so a blank line can't be
                // added through this overload.
                if (SClsCommonUtil.IsNullValue(paramCsvRecord)) {
                    throw new ExCommonParameter();
                }

                #endregion

                #region レコード追加

                // The buffer is created on first use. Until then it stays null, which OutputBuff
                // treats as an error.
                if (_listBuff == null) {
                    _listBuff = new List<String>();
                }

                _listBuff.Add(paramCsvRecord);
                // The check runs after each Add, so the buffer never holds more than
                // PCST_BUFF_SIZE lines. Lines only reach the disk in whole batches, plus the final
                // partial batch written by DoExecute.
                if (_listBuff.Count >= PCST_BUFF_SIZE) {
                    OutputBuff();
                }

                #endregion
            } catch (Exception ex) {
                String errMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                errMessage += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                errMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                errMessage += "--------------------------------------------------" + Environment.NewLine;
                errMessage += ex.Message;
                throw new Exception(errMessage, ex);
            }
        }

        /// <summary>
        /// レコード追加
        /// </summary>
        /// <param name="paramCsvData">ＣＳＶレコード</param>
        /// <param name="paramDoubleQuotation">ダブルクォートの付加</param>
        /// <exception cref="Exception"></exception>
        protected void AddRecord(String[] paramCsvData, Boolean paramDoubleQuotation = false) {
            try {
                #region 引数検証

                // Only the array itself is checked. Its elements are joined as given.
                if (paramCsvData == null || paramCsvData.Length < 1) {
                    throw new ExCommonParameter();
                }

                #endregion

                #region ＣＳＶレコード作成

                // The quote character wraps each field by being placed around every separator and
                // at both ends. With quotes, {"a","b"} gives "a","b" (each field in double
                // quotes); without quotes it gives a,b.
                String quotation = paramDoubleQuotation ? SClsCommonInfo.GCST_CHAR_DOUBLEQUOTATION : String.Empty;
                String csvRecord = String.Format(@"{0}{1}{0}"
                                                 , quotation
                                                 , String.Join(String.Format(@"{0},{0}", quotation), paramCsvData));

                #endregion

                #region レコード追加

                // Passing the joined line to the single-string overload means it gets the same
                // validation and buffering as a line the caller built by hand.
                this.AddRecord(csvRecord);

                #endregion
            } catch (Exception ex) {
                String errMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                errMessage += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                errMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                errMessage += "--------------------------------------------------" + Environment.NewLine;
                errMessage += ex.Message;
                throw new Exception(errMessage, ex);
            }
        }

        /// <summary>
        /// 和暦数値データ取得
        /// </summary>
        /// <param name="paramDateValue">西暦値</param>
        /// <param name="paramNengo">年号</param>
        /// <returns>和暦数値データ</returns>
        /// <exception cref="Exception"></exception>
        protected String ConvNumberGengoValue(String paramDateValue = null, String paramNengo = null) {

            String date;
            Int32 length;
            DateTime convDate;
            String convWareki;
            String convString;

            try {
                #region 引数検証

                // With no date given, today's date in yyyyMMdd form is used, so the 8-character
                // branch below applies.
                if (SClsCommonUtil.IsNullValue(paramDateValue)) {
                    paramDateValue = DateTime.Now.ToString(@"yyyyMMdd");

                } else if (!Regex.IsMatch(paramDateValue, @"^\d{4,8}$")) {
                    // The pattern allows 4 to 8 digits, but only lengths 4, 6 and 8 get past the
                    // switch; 5 or 7 digits fall to the default case.
                    throw new ExCommonParameter();
                }

                #endregion

                #region 元号付与処理

                // 返値初期化
                date = null;
                length = -1;

                // 文字列判定
                switch (paramDateValue.Length) {
                // length is how many leading characters of the ConvWarekiNumber result are
                // returned. A year alone becomes January 1 of that year and keeps 3 characters.
                case 4:
                    date = paramDateValue + "/01/01";
                    length = 3;
                    break;

                // Year and month become the first of that month and keep 5 characters. For
                // example, "202403" becomes "2024/03/01" with length 5.
                case 6:
                    date = String.Join("/", new[] { paramDateValue.Substring(0, 4), paramDateValue.Substring(4, 2), "01" });
                    length = 5;
                    break;

                // A full date keeps 7 characters. For example, "20240315" becomes "2024/03/15".
                case 8:
                    date = String.Join("/", new[] { paramDateValue.Substring(0, 4), paramDateValue.Substring(4, 2), paramDateValue.Substring(6, 2) });
                    length = 7;
                    break;

                default:
                    throw new ExCommonSystem("日付文字数が不正。[値:{0}][幅:{1}]", new[] { paramDateValue, paramDateValue.Length.ToString("0") });
                }

                // 年号の指定がある場合
                if (!SClsCommonUtil.IsNullValue(paramNengo)) {

                    // 大正以前の年号の場合
                    if (paramNengo.Equals("0") || paramNengo.Equals("9")) {
                        // For these two codes the kept length is 9 whatever the input length was,
                        // so a 4-digit year with code "9" still asks for 9 characters.
                        length = 9;
                    }
                }
                
                // 変換
                if (!DateTime.TryParse(date, out convDate)) {
                    // The assembled date goes through DateTime.TryParse, so digit strings that
                    // form no real date, such as "20240230", fail here rather than in the switch.
                    throw new ExCommonSystem("日付変換に失敗。", paramDateValue);
                }

                // 和暦変換
                convWareki = Wareki.ConvWarekiNumber(convDate, paramNengo);
                // The result must have at least length characters so that the Substring below
                // cannot go out of range. A shorter or empty result is reported as a conversion
                // failure.
                if (SClsCommonUtil.IsNullValue(convWareki) || convWareki.Length < length) {
                    throw new ExCommonSystem("和暦変換に失敗。[{0}]", paramDateValue);
                }

                // 元号取得
                convString = convWareki.Substring(0, length);

                #endregion
            } catch (Exception ex) {
                String errMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                errMessage += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                errMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                errMessage += "--------------------------------------------------" + Environment.NewLine;
                errMessage += ex.Message;
                throw new Exception(errMessage, ex);
            }

            // Reached only on success. Every failure above is rethrown as a wrapped Exception.
            return convString;
        }

        #endregion

        #region 内部メソッド

        /// <summary>
        /// 実行
        /// </summary>
        /// <param name="paramOwner">オーナーフォーム</param>
        /// <returns>処理結果</returns>
        /// <exception cref="Exception"></exception>
        internal Boolean DoExecute(Form paramOwner = null) {

            String errMessage;

            // The order matters: the remaining buffer is written first, then the writer is closed
            // so the work file is complete and released, and only then is it copied to OutputPath.
            // Copying before closing could miss the last batch.
            try {
                #region ＣＳＶ作成

                // ＣＳＶ作成
                if (!this.CreateCsv()) {
                    // When CreateCsv returns false, a warning is shown to the owner form and
                    // nothing is copied. The writer stays open until Dispose closes it.
                    SClsCommonUtil.MsgBoxWarning(@"一致するデータがありません。", paramOwner);
                    return false;
                }

                // バッファ出力
                this.OutputBuff();

                // ライター解放
                SClsCommonUtil.CloseStream(ref _objWriter);

                // ＣＳＶ出力
                SClsCommonFile.FileCopy(this.WorkPath, this.OutputPath, false, true);

                #endregion

                // 返り値
                return true;

            } catch (Exception ex) {
                errMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                errMessage += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                errMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                errMessage += "--------------------------------------------------" + Environment.NewLine;
                errMessage += ex.Message;
                throw new Exception(errMessage, ex);
            }
        }

        #endregion

        #region Disposeメソッド

        /// <summary>
        /// Dispose
        /// </summary>
        /// <exception cref="Exception"></exception>
        public void Dispose() {
            // Call this after DoExecute, because clearing the work directory removes the work file
            // that DoExecute copies from. Failures here are wrapped and rethrown like everywhere
            // else.
            try {

                #region 後処理

                // ライター解放
                SClsCommonUtil.CloseStream(ref _objWriter);

                // 作業ディレクトリを削除
                if (!SClsCommonUtil.IsNullValue(this.WorkDir) && SClsCommonDirectory.IsDirectory(this.WorkDir)) {
                    // The whole work directory is passed to DirectoryDelete, not just WorkPath, so
                    // anything else inside WorkDir is affected as well.
                    SClsCommonDirectory.DirectoryDelete(this.WorkDir, true, false);
                }

                // ガベコレ
                GC.Collect();

                #endregion

            } catch (Exception ex) {
                String errMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                errMessage += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                errMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                errMessage += "--------------------------------------------------" + Environment.NewLine;
                errMessage += ex.Message;
                throw new Exception(errMessage, ex);
            }
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// バッファ出力
        /// </summary>
        private void OutputBuff() {
            try {
                #region 引数検証

                // Both the writer and the buffer must exist. If CreateCsv returns true without
                // ever calling AddRecord, the buffer is still null and DoExecute fails here, as it
                // also would after the writer was closed.
                if (_objWriter == null || _listBuff == null) {
                    throw new ExCommonNullInstance();
                }

                // An empty buffer is normal after an exact multiple of 500 records, since the last
                // AddRecord flush already cleared it.
                if (_listBuff.Count < 1) {
                    return;
                }

                #endregion

                #region 文字列追記

                // The batch is joined with newlines and written with WriteLine, so every record,
                // including the last in the file, ends with a newline. Clearing only after the
                // write means a failed write leaves the batch in the buffer.
                _objWriter.WriteLine(String.Join(Environment.NewLine, _listBuff.ToArray()));
                _listBuff.Clear();

                #endregion

            } catch (Exception ex) {
                String errMessage = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                errMessage += Regex.Match(ex.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                errMessage += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                errMessage += "--------------------------------------------------" + Environment.NewLine;
                errMessage += ex.Message;
                throw new Exception(errMessage, ex);
            }
        }

        #endregion
    }
}
