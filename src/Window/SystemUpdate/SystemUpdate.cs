/*
 * Lets the user pick a replacement executable, checks it, and swaps it in for the running program
 * before restarting. The constructor fills the contact labels and a starting path from the stored
 * system info. BtnSelect_Click and BtnEnter_Click both gate a file through IsFileOk and then
 * IsVersionOk. If the file passes, BtnEnter_Click renames the current executable to a backup name
 * and copies the new file into its place, putting the backup back if the copy fails. It then
 * writes a comma-separated "sysdt" record, optionally adding a CSV backup of the 連名簿 data. Finally
 * it updates the system info, starts the new executable with the old process id and exits.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using KentanFutan.Class.Singleton;
using KentanFutan.Class.Static;
using KentanFutan.Class.Csv;
using KentanFutan.Class.Singleton.Table;
using KentanFutan.Window.Abstract;
using KentanFutanLibrary.Class.Singleton;
using KentanFutanLibrary.Class.Static;
using KentanFutanLibrary.Class.Error;

namespace KentanFutan.Window.SystemUpdate
{
    /// <summary>
    /// プログラム更新(G02-05)
    /// </summary>
    internal sealed partial class SystemUpdate : AFrmLarge
    {
        //ログ管理クラス
        private readonly STClsCommonLog _clsLog = STClsCommonLog.GetInstance();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal SystemUpdate()
            : base("プログラム更新", false, false)
        {
            // Any failure during setup is rethrown in the same wrapped form as the other handlers,
            // so the constructor does not return a half-filled form silently.
            try
            {
                //ロギング
                _clsLog.Output("***** [プログラム更新画面]：処理開始 *****", false);

                // コンポーネント初期化
                InitializeComponent();

                // The form's Name serves as its screen id; the closing handler records the same
                // "G02-05" string as the previous screen.
                this.Name = "G02-05";

                // *~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~
                // 初期設定
                // *~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~

                _clsLog.Output("[プログラム更新画面]：初期表示開始", false);

                // 国保連URL名
                if (!SClsUtil.IsNullValue(STClsTblSysInfo.GetUpdateProgramURL()))
                {
                    // The designer's placeholder text stays in place when no URL is stored.
                    lblUrl.Text = STClsTblSysInfo.GetUpdateProgramURL();
                }

                // 国保連連絡先
                if (!SClsUtil.IsNullValue(STClsTblSysInfo.GetKokuhoDanName()) &&
                    !SClsUtil.IsNullValue(STClsTblSysInfo.GetKokuhoKaNameProg()) &&
                    !SClsUtil.IsNullValue(STClsTblSysInfo.GetKokuhoTelProg()))
                {
                    // 連絡先文字列作成
                    StringBuilder sbRenrakisaki = new StringBuilder();
                    sbRenrakisaki.Append(STClsTblSysInfo.GetKokuhoDanName());
                    sbRenrakisaki.Append("　");
                    sbRenrakisaki.Append(STClsTblSysInfo.GetKokuhoKaNameProg());
                    sbRenrakisaki.Append("　");
                    sbRenrakisaki.Append(STClsTblSysInfo.GetKokuhoTelProg());
                    sbRenrakisaki.Append("　");
                    lblKokuhoren.Text = sbRenrakisaki.ToString();
                }

                // テキストボックス
                if (!SClsUtil.IsNullValue(STClsTblSysInfo.GetLastVerupFolder()))
                {
                    // 最終更新ファイル名が存在する場合
                    // (先頭に半角スペースは1以上のテキスト入力値を保障するため。意味なし。)
                    txtDrive.Text = " " + STClsTblSysInfo.GetLastVerupFolder();
                }
                else
                {
                    // 上記以外は、CD/DVDドライブ
                    foreach (DriveInfo d in DriveInfo.GetDrives())
                    {
                        // Every CD-ROM drive overwrites the text, so the last one found wins; with
                        // D:\ and E:\ both present the box shows E:\. With no such drive the box
                        // stays empty, and the select dialog later falls back to C:\.
                        if (d.DriveType == DriveType.CDRom)
                        {
                            this.txtDrive.Text = d.Name;
                        }
                    }
                }

                // Reached only when no lookup above threw.
                _clsLog.Output("[プログラム更新画面]：初期表示完了", false);
            }
            catch (Exception ex)
            {
                // The wrapped message holds the declaring type and method, then the trailing "行
                // <number>" text matched at the end of the stack trace (an empty string when there
                // is no such text), then the exception type and message; the original exception is
                // kept as the inner exception.
                String exInfo = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                exInfo += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;         // エラー行
                exInfo += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                exInfo += "--------------------------------------------------" + Environment.NewLine;
                exInfo += ex.Message;
                throw new Exception(exInfo, ex);
            }
        }

        /// <summary>
        /// ウィンドウが閉じる前に発生します
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントの状態</param>
        protected override void OnEventBeforeFormClosing(object sender, FormClosingEventArgs e)
        {
            // 前画面のウィンドウの表示状態設定
            foreach (Form window in Application.OpenForms)
            {
                // Every open form is scanned, and any form named "G01-01" is shown again before
                // this one closes.
                if (window.Name.Equals("G01-01"))
                {
                    window.Visible = true;               // 可視状態にする
                }
            }

            // 前画面の値を設定する
            SessionProperty.SetBeforeGamenId("G02-05");
        }

        /// <summary>
        /// 選択ボタンイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントの状態</param>
        /// <remarks>OpenFileDialogコントロールを作成</remarks>
        private void BtnSelect_Click(Object sender, EventArgs e)
        {
            // Only a file that passes both checks replaces the path in the box; a cancelled dialog
            // or a rejected file keeps the previous value.
            try
            {
                // ファイルを開くダイアログボックスのアドレス
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                String sDir = "";

                // ダイアログの文言
                // 最終更新フォルダの場所、
                // 無い場合は、最終格納場所（CD/DVDドライブ）
                // 取得できない場合は、C:\とする
                if (!SClsUtil.IsNullValue(txtDrive.Text))
                {
                    // The box may hold a drive root, the saved last update path (with its leading
                    // space) or a file path chosen earlier, and that value becomes the dialog's
                    // starting location.
                    sDir = txtDrive.Text;
                }
                else
                {
                    // Used when the box is empty, for example when there is no saved path and no
                    // CD-ROM drive.
                    sDir = @"C:\";
                }

                // ***** ファイルを開くダイアログボックス *****

                // ディレクトリ指定
                openFileDialog1.InitialDirectory = sDir;        // ディレクトリ指定
                // Only .exe files are listed, since the checks below read the version resource of
                // an executable.
                openFileDialog1.Filter = "実行ファイル(*.exe)|*.exe";        // 検索対象設定
                openFileDialog1.Title = @"一部負担金システムファイルを選択してください";      // 題名設定
                openFileDialog1.RestoreDirectory = true;        // ダイアログを開くとき、カレントディレクトリを前回の場所に戻す
                openFileDialog1.CheckFileExists = true;         // 存在しないファイルの名前が指定された時に警告を表示する
                openFileDialog1.CheckPathExists = true;         // 存在しないパスが指定された時に警告を表示する

                // ファイル選択時の処理
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // ロギング
                    _clsLog.Output("[プログラム更新画面]：更新対象ファイル[" + openFileDialog1.FileName + "]", false);
                    // ファイルチェック
                    if (!IsFileOk(openFileDialog1.FileName))
                    {
                        // The description check runs first, so a foreign executable is rejected
                        // before its version is parsed, and at most one error message appears.
                        _clsLog.Output("[プログラム更新画面]：ファイル不正のため実行キャンセル", false);
                        return;
                    }
                    // The version check runs only after the description has matched.
                    if (!IsVersionOk(openFileDialog1.FileName))
                    {
                        _clsLog.Output("[プログラム更新画面]：ファイルバージョン不正のため実行キャンセル", false);
                        return;
                    }
                    // テキストボックス設定
                    txtDrive.Text = openFileDialog1.FileName;
                }
            }
            catch (Exception ex)
            {
                String exInfo = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                exInfo += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;         // エラー行
                exInfo += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                exInfo += "--------------------------------------------------" + Environment.NewLine;
                exInfo += ex.Message;
                throw new Exception(exInfo, ex);
            }
        }
        /// <summary>
        /// ファイルがOKかチェックする
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>OKかどうか true=OK</returns>
        private bool IsFileOk(String filePath)
        {
            // ファイル情報取得
            FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(filePath);

            #region 特定文言有無チェック
            // A null or empty description fails before Equals is called, so a file with no
            // description does not throw; otherwise the text must match exactly.
            if (SClsUtil.IsNullValue(fvi.FileDescription) || !fvi.FileDescription.Equals("一部負担金管理システム"))
            {
                // 通知を表示
                SClsCommonUtil.MsgBoxAbnormal("一部負担金システムファイルではありません。", null);
                // The user has already been shown the reason, so callers only log and stop.
                return false;
            }
            // The file's description matches the expected system name.
            return true;
            #endregion
        }
        /// <summary>
        /// ファイルバージョンがOKかチェックする
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>OKかどうか true=OK</returns>
        private bool IsVersionOk(String filePath)
        {
            // ファイル情報取得
            FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(filePath);

            #region バージョンチェック

            // 登録したバージョンが古い場合は更新しない
            String[] fviArray = fvi.FileVersion.Split('.');
            // Both versions are split on dots into parts that are compared as integers below; the
            // loop reads four parts from each.
            String[] gVersionArray = STClsTblSysInfo.GetVersion().Split('.');

            // An empty part is treated as "0"; for example, "1..3.4" compares as 1.0.3.4.
            for (int i = 0; i < 4; i++)
            {
                if (SClsUtil.IsNullValue(fviArray[i])) { fviArray[i] = "0"; };
                if (SClsUtil.IsNullValue(gVersionArray[i])) { gVersionArray[i] = "0"; };
            }
            // Version置き換え処理
            bool IsOldVersion = false;

            if (int.Parse(fviArray[0]) < int.Parse(gVersionArray[0]))
            {
                IsOldVersion = true;
            }
            else if (int.Parse(fviArray[0]) == int.Parse(gVersionArray[0]))
            {
                // Reached only when the major parts are equal.
                if (int.Parse(fviArray[1]) < int.Parse(gVersionArray[1]))
                {
                    IsOldVersion = true;
                }
                else if (int.Parse(fviArray[1]) == int.Parse(gVersionArray[1]))
                {
                    // Reached only when the first two parts are equal.
                    if (int.Parse(fviArray[2]) < int.Parse(gVersionArray[2]))
                    {
                        IsOldVersion = true;
                    }
                    else if (int.Parse(fviArray[2]) == int.Parse(gVersionArray[2]))
                    {
                        if (int.Parse(fviArray[3]) <= int.Parse(gVersionArray[3]))
                        {
                            IsOldVersion = true;
                        }
                    }
                }
            }

            // Only a strictly newer version gets past this point.
            if (IsOldVersion)
            {
                SClsCommonUtil.MsgBoxAbnormal("選択されたファイルは、現在のバージョンより" + Environment.NewLine + "古いため、実行できません。", null);

                return false;
            }
            #endregion
            return true;
        }

        /// <summary>
        /// 実行ボタンクリック
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントの状態</param>
        private void BtnEnter_Click(Object sender, EventArgs e)
        {
            // The steps run in order: validate the file, swap the executable, write sysdt, update
            // the system info, then restart. A failure before the swap leaves the program
            // untouched.
            try
            {
                // ファイルの有無チェック
                String updateProgFileFullName = this.txtDrive.Text;   // 更新ファイル名
                // An empty box means nothing has been chosen and no default was found.
                if (SClsUtil.IsNullValue(updateProgFileFullName))
                {
                    // 通知を表示
                    SClsCommonUtil.MsgBoxAbnormal("更新ファイルが選択されていません。", null);
                    _clsLog.Output("[プログラム更新画面]：実行中止", false);
                    return;
                }

                // The path may come from the stored last update path rather than from the dialog,
                // so the file's existence is checked again here.
                if (!File.Exists(updateProgFileFullName))
                {
                    // 通知を表示
                    SClsCommonUtil.MsgBoxAbnormal("選択された場所に、更新ファイルが存在しません。", null);
                    _clsLog.Output("[プログラム更新画面]：実行中止", false);
                    return;
                }
                // The same checks as in the select handler are repeated, because the path in the
                // box may never have passed through them.
                if (!IsFileOk(updateProgFileFullName))
                {
                    _clsLog.Output("[プログラム更新画面]：ファイル不正のため実行キャンセル", false);
                    return;
                }
                if (!IsVersionOk(updateProgFileFullName))
                {
                    _clsLog.Output("[プログラム更新画面]：ファイルバージョン不正のため実行キャンセル", false);
                    return;
                }

                // ***** exeファイル差し替え ******
                Assembly entryAssembly = Assembly.GetEntryAssembly();
                // Every occurrence of the executable's file name is removed from the entry
                // assembly's location, which leaves the folder with its trailing separator so that
                // file names can be appended directly.
                String folderPathNoFileName = entryAssembly.Location.Replace(SClsInfo.ICST_EXE_NAME, "");  // 起動位置から、ファイル名を除く
                Path.GetFullPath(folderPathNoFileName);

                //【退避場所フルパス】
                String rutuSaveFolderExeFullPath = folderPathNoFileName + SClsInfo.ICST_EXE_OLD_NAME;
                // The backup file sits in the same folder as the running executable, under a
                // separate name.
                String rutuSaveFolderExeAbsolutelyFullPath = Path.GetFullPath(rutuSaveFolderExeFullPath);

                //【現在起動中の正式プログラムフルパス】
                String nowProgramExeFullPath = folderPathNoFileName + SClsInfo.ICST_EXE_NAME;
                String nowProgramExeAbsolutelyFullPath = Path.GetFullPath(nowProgramExeFullPath);
                // ① 退避場所にファイルコピー
                File.Delete(rutuSaveFolderExeAbsolutelyFullPath);
                // Any older backup is deleted first because File.Move throws when the destination
                // already exists. The move frees the original name for the copy below.
                File.Move(nowProgramExeAbsolutelyFullPath, rutuSaveFolderExeAbsolutelyFullPath);

                // ② バージョンアップフォルダから、上書きコピー
                String versionUppedExeAbsolutelyFullPath = Path.GetFullPath(txtDrive.Text);
                try
                {
                    // Overwrite is allowed in case a file with the target name has appeared since
                    // the move.
                    File.Copy(versionUppedExeAbsolutelyFullPath, nowProgramExeAbsolutelyFullPath, true);
                }
                catch
                {
                    // コピー失敗時は退避したプログラムを元に戻す
                    if (File.Exists(nowProgramExeAbsolutelyFullPath))
                    {
                        // A partly written copy is removed so that the backup can be moved back
                        // under the original name; the exception is then rethrown to the outer
                        // handler.
                        File.Delete(nowProgramExeAbsolutelyFullPath);
                    }
                    File.Move(rutuSaveFolderExeAbsolutelyFullPath, nowProgramExeAbsolutelyFullPath);
                    throw;
                }

                // SYSDT保存
                String sSeikyuYm = STClsTblSysInfo.GetSeikyuYm();                     // 最終査定年月
                // All the sysdt fields are read from system info before anything is written, and
                // the order of the appends below fixes the record's column order.
                String sOutYmd = STClsTblSysInfo.GetDataOutYmd();                     // 最終調定日
                String sLastVerFolder = STClsTblSysInfo.GetLastVerupFolder();           // 最終更新ファイル名
                String sBackupYmd = STClsTblSysInfo.GetDataBackupYmd();               // データバックアップ日
                String sIryokikanCd = STClsTblSysInfo.GetIryokikanCd();               // 医療機関CD
                String sIryoLongName = STClsTblSysInfo.GetIryokikanName();               // 医療機関名
                String sTensuuhyouCd = STClsTblSysInfo.GetTensuhyoCd().ToString();     // 点数表区分 ★
                String sKyokeiKoushinCd = STClsTblSysInfo.GetKyoKeiCd().ToString();    // 協定契約登録区分★

                // Each field is appended followed by a comma, so the record ends with a trailing
                // comma.
                StringBuilder sbSysdtRecord = new StringBuilder();
                sbSysdtRecord.Append(sSeikyuYm); sbSysdtRecord.Append(",");           // 最終査定年月
                sbSysdtRecord.Append(sOutYmd); sbSysdtRecord.Append(",");             // 最終調定日
                sbSysdtRecord.Append(sLastVerFolder); sbSysdtRecord.Append(",");      // 最終更新ファイル名
                sbSysdtRecord.Append(sBackupYmd); sbSysdtRecord.Append(",");          // データバックアップ日
                sbSysdtRecord.Append(sIryokikanCd); sbSysdtRecord.Append(",");        // 医療機関CD
                sbSysdtRecord.Append(sIryoLongName); sbSysdtRecord.Append(",");       // 医療機関名
                sbSysdtRecord.Append(sTensuuhyouCd); sbSysdtRecord.Append(",");       // 点数表区分 ★
                sbSysdtRecord.Append(sKyokeiKoushinCd); sbSysdtRecord.Append(",");    // 協定契約登録区分★
                // 退避ファイルパス -------
                DataRow drKanryo = STClsTblPassInfo.GetDataRow();
                // The two folders are taken by column position (1 and 2) from the path info row.
                String sPotInDir = drKanryo.ItemArray[1].ToString();   // 取り込み用フォルダ
                String sOutOutDir = drKanryo.ItemArray[2].ToString();     // 出力用フォルダ

                sbSysdtRecord.Append(sPotInDir); sbSysdtRecord.Append(",");           // 取り込み用フォルダ
                sbSysdtRecord.Append(sOutOutDir); sbSysdtRecord.Append(",");          // 出力用フォルダ

                // csv出力フラグ-退避ファイルパス -------
                String[] HozonIfPassOut = new string[2];

                // ----- 連名簿バックアップ出力
                KentanFutanLibrary.Class.ClsCommonRecordset cCommonRecordset = STClsTblRenmeibo.GetInstance().BackupDataSearch("19000101", "20991231");
                // The backup covers the whole date range 19000101 to 20991231 and runs only when
                // the search returned at least one row; otherwise the record carries no backup
                // path field.
                if (cCommonRecordset.Table != null && 0 < cCommonRecordset.Table.Rows.Count)
                {
                    _clsLog.Output("システム更新：連名簿バックアップ出力処理開始", false);
                    ClsCsvBackup cCsvBackup = null;
                    try
                    {
                        // 出力フォルダ取得
                        HozonIfPassOut[0] = SClsUtil.GetCsvDirBackup();
                        // フォルダ存在チェック
                        if (SClsCommonUtil.IsNullValue(HozonIfPassOut[0]) || !SClsCommonDirectory.IsDirectory(HozonIfPassOut[0]))
                        {
                            // 「'フォルダが不明。'フォルダが見つかりません。」
                            throw new ExCommonSystem("出力フォルダが不明。");
                        }
                        // The folder string is adjusted in place (it is passed by ref) before the
                        // file name is appended to it.
                        SClsCommonDirectory.PathSeparator(ref HozonIfPassOut[0]);

                        StringBuilder sbFilePath = new StringBuilder();
                        sbFilePath.Append(HozonIfPassOut[0]);                   // 出力フォルダ
                        // The base file name is the folder followed by the fixed characters "S",
                        // "1" and "2"; the export is expected to produce that name plus ".csv".
                        sbFilePath.Append("S");   // CSV出力接頭語(ファイル名)
                        sbFilePath.Append("1");          // メジャーバージョン
                        sbFilePath.Append("2");          // マイナーバージョン

                        cCsvBackup = new ClsCsvBackup(sbFilePath.ToString(), null, cCommonRecordset);
                        _clsLog.Output("システム更新：連名簿バックアップ出力処理終了", false);

                        cCsvBackup = new ClsCsvBackup(sbFilePath.ToString(), null, cCommonRecordset);
                        cCsvBackup.DoExecute(this);

                        // The exported .csv is renamed to .bk, and that path is added as the next
                        // sysdt field; for a folder "D:\bk\" the path is "D:\bk\S12.bk".
                        HozonIfPassOut[1] = sbFilePath.ToString() + ".bk";
                        File.Move(sbFilePath.ToString() + ".csv", HozonIfPassOut[1]);

                        //　連名簿バックアップ出力フラグ
                        sbSysdtRecord.Append(HozonIfPassOut[1]); sbSysdtRecord.Append(",");
                    }
                    catch (Exception ex)
                    {
                        // Any backup failure is wrapped and rethrown, so sysdt is not written when
                        // a backup was needed but failed.
                        String exInfo = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                        exInfo += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;         // エラー行
                        exInfo += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                        exInfo += "--------------------------------------------------" + Environment.NewLine;
                        exInfo += ex.Message;
                        throw new Exception(exInfo, ex);
                    }
                    finally
                    {
                        // The finally block disposes the exporter whether the backup succeeded or
                        // failed.
                        if (cCsvBackup != null)
                        {
                            cCsvBackup.Dispose();
                            cCsvBackup = null; ;
                        }
                    }
                }

                // The record is written as a single line to the file named "sysdt".
                StreamWriter streamWriter = SClsCommonFile.FileOpenWrite("sysdt", false, false, false);
                streamWriter.WriteLine(sbSysdtRecord.ToString());
                SClsCommonUtil.CloseStream(ref streamWriter);

                // メッセージを表示
                SClsCommonUtil.MsgBoxNormal("プログラムの更新が完了しました。" + Environment.NewLine + Environment.NewLine + "ＯＫボタン押下後、システムを再起動します。", null);

                // The executable has been replaced and sysdt written; the lines below update the
                // stored system info.
                _clsLog.Output("[プログラム更新画面]：実行完了", false);

                // 最終更新ファイル名を更新
                STClsTblSysInfo.GetInstance().UpdateVerupFolder(versionUppedExeAbsolutelyFullPath);

                // アップデート日時を更新する
                STClsTblSysInfo.GetInstance().UpdateToSysDate(STClsTblSysInfoEntity.COL_SYS_UPDATE_YMD);

                // ダイアログ表示防止フラグをオン
                SessionProperty.SetNonConfirmFlag(true);

                // What follows is the restart: the new executable is started and this process
                // exits.
                _clsLog.Output("***** [プログラム更新画面]：処理終了 *****", false);

                // *~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~
                // ★システム再起動
                // *~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~*~
                // ***** ★起動★ *****

                ProcessStartInfo info = new ProcessStartInfo();
                // 自身を開始
                info.FileName = nowProgramExeAbsolutelyFullPath;
                // 元の自身のプロセスIDを渡す
                info.Arguments = "/OldPid=" + Process.GetCurrentProcess().Id.ToString("0");
                // ★起動★
                Process p = Process.Start(info);
                // ********************

                //アプリケーションキャンセル
                _clsLog.Output("********** [一部負担金管理システム]：アプリケーションを終了します **********", false);
                // The new executable started above runs from the original path and receives
                // "/OldPid=" followed by this process's id as digits, for example "/OldPid=4321".
                Application.Exit();
            }
            catch (Exception ex)
            {
                String exInfo = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                exInfo += Regex.Match(ex.StackTrace.Trim(), "行 +\\d{1,}$").Value + Environment.NewLine;         // エラー行
                exInfo += "エラー種類：" + ex.GetType().Name + Environment.NewLine;
                exInfo += "--------------------------------------------------" + Environment.NewLine;
                exInfo += ex.Message;
                throw new Exception(exInfo, ex);
            }
        }

        /// <summary>
        /// 国保連URLクリック
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントの状態</param>
        private void LblUrl_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The label text is handed to the shell to open.
                Process.Start(lblUrl.Text);
            }
            catch (SystemException)
            {
                // プロセス関係でのエラー（対応ブラウザが登録されていない）
                SClsCommonUtil.MsgBoxAbnormal("お使いの環境では、" + Environment.NewLine +
                                              "ブラウザがインストールされていないため、" + Environment.NewLine +
                                              "開けませんでした。", null);
                // Process start failures such as a missing handler for the link are
                // SystemException subclasses, so they are caught here before the general handler
                // below.
                _clsLog.Output("【警告】通常使うブラウザが登録されてません。", false);
            }
            catch (Exception)
            {
                // Any other failure gets only a generic message and is not logged.
                SClsCommonUtil.MsgBoxAbnormal("お使いの環境では利用出来ません。", null);
            }
        }
    }
}
