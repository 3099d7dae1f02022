/*
 * Base class for reports that draw pages through a PrintDocument, shown in a maximized
 * PrintPreviewDialog or sent straight to the printer. The constructor builds the document, the
 * preview window and the report engine, attaches the load, close, page and end-of-print handlers,
 * and fetches the shared singletons. Subclasses supply CheckPrint, EventPrintPage and PrintEnd. A
 * call to DoPrint first checks CheckPrint, then previews or prints. Each pass raises
 * EventPrintPage once per page and ends in EventPrintEnd, which shows the page count, resets the
 * per-pass state and calls PrintEnd. Every method wraps a failure in a new Exception whose message
 * names the class and method.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;

using KentanFutan.Class.Singleton;
using KentanFutan.Class.Static;
using KentanFutan.Properties;

using KentanFutanLibrary.Class.Error;
using KentanFutanLibrary.Class.Singleton;
using KentanFutanLibrary.Class.Static;

namespace KentanFutan.Class.Abstract
{
    /// <summary>
    /// ログ出力用帳票 基底抽象クラス
    /// </summary>
    /// <remarks>ログ出力用帳票に於ける抽象クラス</remarks>
    internal abstract class AClsReport : IDisposable
    {
        /// <summary>
        /// Printer selection dialog. It is created on the first toolbar print click, reused for
        /// later clicks, and released when the preview closes or on Dispose.
        /// </summary>
        private PrintDialog _ctrlDialog = null;
        private PrintPreviewDialog _ctrlPreview = null;
        /// <summary>
        /// Shared by the preview and the printer, so its PrintPage and EndPrint handlers run for
        /// both on-screen rendering and real printing.
        /// </summary>
        private PrintDocument _objDocument = null;
        /// <summary>
        /// Set only when the preview window loads; EventPrintEnd writes to it only once it has
        /// been set.
        /// </summary>
        private System.Windows.Forms.ToolStripLabel _slblMaxPage = null;

        /// <summary>
        /// 帳票タイトル情報プロパティ
        /// </summary>
        /// <remarks>帳票タイトル情報をセットする</remarks>
        protected string ReportTitle { get; private set; }

        /// <summary>
        /// 帳票出力件数プロパティ
        /// </summary>
        /// <remarks>帳票出力の件数をセットする</remarks>
        protected int PageCnt { get; set; }

        /// <summary>
        /// 帳票印刷コントロール情報プロパティ
        /// </summary>
        /// <remarks>帳票印刷コントロール情報をセットする</remarks>
        protected Musashi.RprtNET.PrintControl PrintCtrl { get; private set; }

        /// <summary>
        /// データベース接続情報プロパティ
        /// </summary>
        /// <remarks>データベース接続情報をセットする</remarks>
        protected STClsSQLiteConnect Conn { get; private set; }

        /// <summary>
        /// ログ記録情報プロパティ
        /// </summary>
        /// <remarks>ログ記録情報をセットする</remarks>
        protected STClsCommonLog Log { get; private set; }

        /// <summary>
        /// 日付計算情報プロパティ
        /// </summary>
        /// <remarks>日付計算情報をセットする</remarks>
        protected STClsCommonDateCalc DateCalc { get; private set; }

        /// <summary>
        /// 和暦変換情報プロパティ
        /// </summary>
        /// <remarks>和暦変換情報をセットする</remarks>
        protected STClsCommonWareki Wareki { get; private set; }

        /// <summary>
        /// 作業フォルダー名プロパティ
        /// </summary>
        /// <remarks>作業するフォルダー名をセットする</remarks>
        protected string WorkDir { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="paramReportTitle">[IN]帳票タイトル</param>
        /// <remarks>ログ出力用帳票に於けるコンストラクタ</remarks>
        protected internal AClsReport(string paramReportTitle)
        {
            // Any failure below, including the title check, is rethrown by the catch as a wrapped
            // Exception, so callers never see the original exception type directly.
            try
            {
                // 引数不備
                if (SClsCommonUtil.IsNullValue(paramReportTitle))
                {
                    // Raised when IsNullValue reports the title as missing; the catch then wraps
                    // it like any other failure.
                    throw new ExCommonParameter(null);
                }

                // 作業フォルダー取得
                string Folder = SClsCommonDirectory.GetPathWork();
                // Only an existing folder goes through PathSeparator. A missing or empty one is
                // stored unchanged, and LoadReportDesignResource then throws before it writes
                // anything.
                if (!SClsCommonUtil.IsNullValue(Folder) &&
                    (SClsCommonDirectory.IsDirectory(Folder) == true))
                {
                    SClsCommonDirectory.PathSeparator(ref Folder, false);
                }
                this.WorkDir = Folder;

                this.ReportTitle = paramReportTitle; // 帳票出力のタイトル

                // 帳票印刷コントロール 生成
                this.PrintCtrl = new Musashi.RprtNET.PrintControl();

                // 印刷ダイアログ 生成
                this._objDocument = new PrintDocument();
                // The preview opens maximized with the application icon and a taskbar entry, so it
                // behaves as a separate top-level window.
                this._ctrlPreview = new PrintPreviewDialog();
                this._ctrlPreview.WindowState = FormWindowState.Maximized;
                this._ctrlPreview.Icon = Resources.IcoMain;
                this._ctrlPreview.ShowInTaskbar = true;
                // The caption is the report title followed by the fixed system name in dashes; a
                // title "一覧" gives "一覧 -<system name>-".
                this._ctrlPreview.Text = string.Format("{0} -{1}-",
                    this.ReportTitle,
                    "県単独医療費助成\u3000一部負担金管理システム");
                this._ctrlPreview.Document = this._objDocument;
                // Removing each handler before adding it keeps exactly one subscription. Delegates
                // that share a target and method compare equal, so the removal works even though
                // it uses a new instance.
                this._ctrlPreview.Load -= new EventHandler(this.EventPreviewLoad);
                this._ctrlPreview.Load += new EventHandler(this.EventPreviewLoad);
                this._ctrlPreview.FormClosed -= new FormClosedEventHandler(this.EventPreviewClosed);
                this._ctrlPreview.FormClosed += new FormClosedEventHandler(this.EventPreviewClosed);
                // PrintPage is routed to the subclass's abstract EventPrintPage, which draws each
                // page and decides whether more pages follow.
                this._objDocument.PrintPage -= new PrintPageEventHandler(this.EventPrintPage);
                this._objDocument.PrintPage += new PrintPageEventHandler(this.EventPrintPage);
                // EndPrint fires after every pass, whether the preview rendered the pages or the
                // printer did.
                this._objDocument.EndPrint -= new PrintEventHandler(this.EventPrintEnd);
                this._objDocument.EndPrint += new PrintEventHandler(this.EventPrintEnd);

                // データベース接続管理クラス
                this.Conn = STClsSQLiteConnect.GetInstance();

                // 共通ログ管理クラス
                this.Log = STClsCommonLog.GetInstance();

                // 共通日付計算管理クラス
                this.DateCalc = STClsCommonDateCalc.GetInstance();

                // 共通和暦変換管理クラス
                this.Wareki = STClsCommonWareki.GetInstance();

                // 帳票関連初期化
                this.PageCnt = 0;
            }
            catch (Exception exc)
            {
                // The message reads: origin class.method, then the stack-trace fragment, then the
                // exception type name, a dashed rule, and finally the original message.
                String Msg = string.Format("発生場所：{0}.{1}{2}",
                    MethodBase.GetCurrentMethod().DeclaringType.Name,
                    MethodBase.GetCurrentMethod().Name, Environment.NewLine);
                // The regex keeps only a trailing "行" followed by digits from the trimmed stack
                // trace; when there is none, it contributes an empty string.
                Msg = string.Format("{0}{1}{2}",
                    Msg, Regex.Match(exc.StackTrace.Trim(), @"行 +\d{1,}$").Value, Environment.NewLine);
                Msg = string.Format("{0}エラー種類：{1}{2}",
                    Msg, exc.GetType().Name, Environment.NewLine);
                Msg = string.Format("{0}--------------------------------------------------{1}",
                    Msg, Environment.NewLine);
                Msg = string.Format("{0}{1}", Msg, exc.Message);

                // The original exception is kept as InnerException, so its stack trace survives
                // the rewrap.
                throw new Exception(Msg, exc);
            }
        }

        /// <summary>
        /// 資源解放
        /// </summary>
        /// <remarks>資源の解放をする</remarks>
        public void Dispose()
        {
            string Folder = null; // 作業フォルダー名

            try
            {
                // 資源があるなら解放
                if (this._objDocument != null)
                {
                    // Detaching the handlers before disposal stops a late PrintPage or EndPrint
                    // from reaching a half-disposed report.
                    this._objDocument.PrintPage -= new PrintPageEventHandler(this.EventPrintPage);
                    this._objDocument.EndPrint -= new PrintEventHandler(this.EventPrintEnd);
                    this._objDocument.Dispose();
                    GC.ReRegisterForFinalize(this._objDocument);
                    this._objDocument = null;
                }
                if (this._ctrlDialog != null)
                {
                    this._ctrlDialog.Dispose();
                    GC.ReRegisterForFinalize(this._ctrlDialog);
                    this._ctrlDialog = null;
                }
                if (this._ctrlPreview != null)
                {
                    // Close runs first so an open preview window is taken down before its
                    // resources are released.
                    this._ctrlPreview.Close();
                    this._ctrlPreview.Dispose();
                    GC.ReRegisterForFinalize(this._ctrlPreview);
                    this._ctrlPreview = null;
                }
                if (this.PrintCtrl != null)
                {
                    this.PrintCtrl.Dispose();
                    GC.ReRegisterForFinalize(this.PrintCtrl);
                    this.PrintCtrl = null;
                }
                // WorkDir is where LoadReportDesignResource writes its .rpr copies, so deleting
                // the folder also removes those files.
                if (this.WorkDir != null)
                {
                    Folder = this.WorkDir;
                    if (!SClsCommonUtil.IsNullValue(Folder) &&
                        (SClsCommonDirectory.IsDirectory(Folder) == true))
                    {
                        SClsCommonDirectory.DirectoryDelete(Folder, true, false); // 帳票出力フォルダーの削除を試行
                    }
                }

                // ガベージコレクト
                GC.Collect();
            }
            catch (Exception exc)
            {
                String Msg = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name
                    + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                Msg += Regex.Match(exc.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                Msg += "エラー種類：" + exc.GetType().Name + Environment.NewLine;
                Msg += "--------------------------------------------------" + Environment.NewLine;
                Msg += exc.Message;

                // Dispose failures are wrapped and rethrown like every other method's, so callers
                // must be ready for exceptions here too.
                throw new Exception(Msg, exc);
            }
        }

        /// <summary>
        /// 帳票ロード発生イベント
        /// </summary>
        /// <param name="sender">[IN]events sender</param>
        /// <param name="e">[IN]event argument</param>
        /// <remarks>帳票ロード時イベントの対応をする</remarks>
        private void EventPreviewLoad(object sender, EventArgs e)
        {
            // Runs each time the preview window loads. It replaces the stock print button with one
            // that opens a printer dialog, and adds a PDF button and a page-count label.
            try
            {
                // The toolbar is the second child control of the standard PrintPreviewDialog.
                ToolStrip Strip = this._ctrlPreview.Controls[1] as ToolStrip;
                if (Strip == null)
                {
                    // Mono：ツールバーは先頭のToolBar(印刷ボタンは動作なし)のため、その下に印刷画像のToolStripを設ける
                    ToolBar Bar = (ToolBar)this._ctrlPreview.Controls[0];
                    Strip = new ToolStrip(new ToolStripButton(Bar.ImageList.Images[0]));
                    this._ctrlPreview.Controls.Add(Strip);
                    Strip.BringToFront();
                    // The preview area is moved down and shortened by the new strip's height so
                    // the strip does not cover the first rows of the page image.
                    this._ctrlPreview.PrintPreviewControl.Top += Strip.Height;
                    this._ctrlPreview.PrintPreviewControl.Height -= Strip.Height;
                    Bar.Buttons.RemoveAt(0);
                }

                // Reuses the stock first button's image but sends clicks to EventPrintStart, so
                // printing goes through the printer selection dialog instead of printing at once.
                ToolStripButton Right = new ToolStripButton("印刷開始",
                    Strip.Items[0].Image, this.EventPrintStart);
                Right.DisplayStyle = ToolStripItemDisplayStyle.Image;
                Right.ImageTransparentColor = System.Drawing.Color.Magenta;
                Right.Name = "ToolStripButtonPrint";
                Right.Size = new System.Drawing.Size(23, 22);

                // Clicks on this button go to EventPdf.
                ToolStripButton Pdf = new ToolStripButton("PDF出力",
                    Resources.IcoPdf.ToBitmap(), this.EventPdf);
                Pdf.DisplayStyle = ToolStripItemDisplayStyle.Image;
                Pdf.ImageTransparentColor = System.Drawing.Color.Magenta;
                Pdf.Name = "ToolStripButtonPdf";
                Pdf.Size = new System.Drawing.Size(23, 22);

                // Placeholder text until EventPrintEnd writes the real count after the preview's
                // rendering pass.
                this._slblMaxPage = new ToolStripLabel("全 " + 9999 + " ページ");
                this._slblMaxPage.Name = "ToolStripLabelMax";
                this._slblMaxPage.AutoSize = true;

                // The stock first item is removed before the replacement is inserted at index 0,
                // so the new button takes its place; the separator and label go to the end of the
                // strip.
                Strip.Items.RemoveAt(0);
                Strip.Items.Insert(0, Right);
                Strip.Items.Add(new ToolStripSeparator());
                Strip.Items.Add(this._slblMaxPage);
            }
            catch (Exception exc)
            {
                String Msg = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name
                    + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                Msg += Regex.Match(exc.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                Msg += "エラー種類：" + exc.GetType().Name + Environment.NewLine;
                Msg += "--------------------------------------------------" + Environment.NewLine;
                Msg += exc.Message;

                throw new Exception(Msg, exc);
            }
        }

        /// <summary>
        /// 帳票クローズ発生イベント
        /// </summary>
        /// <param name="sender">[IN]events sender</param>
        /// <param name="e">[IN]event argument</param>
        /// <remarks>帳票クローズ時イベントの対応をする</remarks>
        private void EventPreviewClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Dropping the dialog on close makes the next preview build a fresh one with new
                // PrinterSettings instead of reusing the last selection.
                if (this._ctrlDialog != null)
                {
                    this._ctrlDialog.Dispose();
                    GC.ReRegisterForFinalize(this._ctrlDialog);
                    this._ctrlDialog = null;
                }
            }
            catch (Exception exc)
            {
                String Msg = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name
                    + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                Msg += Regex.Match(exc.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                Msg += "エラー種類：" + exc.GetType().Name + Environment.NewLine;
                Msg += "--------------------------------------------------" + Environment.NewLine;
                Msg += exc.Message;

                throw new Exception(Msg, exc);
            }
        }

        /// <summary>
        /// 印刷クリック発生イベント
        /// </summary>
        /// <param name="sender">[IN]events sender</param>
        /// <param name="e">[IN]event argument</param>
        /// <remarks>印刷クリック発生イベントの対応をする</remarks>
        private void EventPrintStart(object sender, EventArgs e)
        {
            try
            {
                // Built only once per preview session. Only whole-document printing is offered (no
                // current page, selection, page range or print-to-file), and the range runs from
                // page 1 to the document's MaximumPage.
                if (this._ctrlDialog == null)
                {
                    this._ctrlDialog = new PrintDialog();
                    this._ctrlDialog.PrinterSettings = new PrinterSettings();
                    this._ctrlDialog.AllowCurrentPage = false;
                    this._ctrlDialog.AllowPrintToFile = false;
                    this._ctrlDialog.AllowSelection = false;
                    this._ctrlDialog.AllowSomePages = false;
                    this._ctrlDialog.PrinterSettings.PrintRange = PrintRange.AllPages;
                    this._ctrlDialog.PrinterSettings.FromPage = 1;
                    this._ctrlDialog.PrinterSettings.ToPage = this._objDocument.PrinterSettings.MaximumPage;
                }
                // The chosen settings are copied to the document only on OK; cancelling leaves the
                // document and its printer untouched.
                if (this._ctrlDialog.ShowDialog() == DialogResult.OK)
                {
                    this._objDocument.PrinterSettings = this._ctrlDialog.PrinterSettings;
                    // Mono：プレビュー後もプレビュー用の印刷コントローラが残るため、プリンター出力用に戻す
                    this._objDocument.PrintController = new PrintControllerWithStatusDialog(new StandardPrintController());
                    // Printing raises PrintPage again for every page and then EventPrintEnd, so
                    // the subclass redraws from the start and PageCnt is counted anew.
                    this._objDocument.Print();
                }
            }
            catch (Exception exc)
            {
                String Msg = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name
                    + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                Msg += Regex.Match(exc.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                Msg += "エラー種類：" + exc.GetType().Name + Environment.NewLine;
                Msg += "--------------------------------------------------" + Environment.NewLine;
                Msg += exc.Message;

                throw new Exception(Msg, exc);
            }
        }

        /// <summary>
        /// PDF出力クリック発生イベント
        /// </summary>
        /// <param name="sender">[IN]events sender</param>
        /// <param name="e">[IN]event argument</param>
        /// <remarks>PDF出力クリック発生イベントの対応をする</remarks>
        private void EventPdf(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 印刷終了発生イベント
        /// </summary>
        /// <param name="sender">[IN]events sender</param>
        /// <param name="e">[IN]event argument</param>
        /// <remarks>印刷終了時イベントの対応をする</remarks>
        private void EventPrintEnd(object sender, PrintEventArgs e)
        {
            // Shared end-of-pass handler for both preview rendering and printing.
            String Msg = null; //メッセージ文字列
            try
            {
                // 印刷したページを固有プロパティに記録
                if (this._slblMaxPage != null)
                {
                    // The base class only ever sets PageCnt to zero, so this shows whatever count
                    // the subclass set during the pass; 1234 renders as "全 1,234 ページ".
                    this._slblMaxPage.Text = string.Format("全 {0} ページ",
                        this.PageCnt.ToString("#,##0"));
                }

                // 終了処理系
                this._ctrlPreview.PrintPreviewControl.StartPage = 0; // プレビューページ番号は初期化
                this._objDocument.PrinterSettings.PrintRange = PrintRange.AllPages;
                this.PageCnt = 0;
                // The subclass hook runs last, after the base state has been reset.
                this.PrintEnd(); // 帳票印刷終了イベント 呼出
            }
            catch (Exception exc)
            {
                Msg = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name
                    + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                Msg += Regex.Match(exc.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                Msg += "エラー種類：" + exc.GetType().Name + Environment.NewLine;
                Msg += "--------------------------------------------------" + Environment.NewLine;
                Msg += exc.Message;

                throw new Exception(Msg, exc);
            }
        }

        /// <summary>
        /// 帳票印刷
        /// </summary>
        /// <param name="paramPreview">[IN]プレビューの有無(false=無し)</param>
        /// <param name="paramOwner">[IN](任意)オーナー フォーム</param>
        /// <returns>印刷した結果</returns>
        /// <remarks>帳票印刷実行</remarks>
        protected internal bool DoPrint(bool paramPreview = true, Form paramOwner = null)
        {
            // Returns false without showing anything when CheckPrint finds no data. Otherwise it
            // returns true once the preview has closed or the direct print has finished, whether
            // or not the user actually printed.
            try
            {
                // データがあるか確認
                if (!this.CheckPrint())
                {
                    // The warning is owned by paramOwner when one is given; the owner stays
                    // visible in this case.
                    SClsCommonUtil.MsgBoxWarning("一致するデータがありません。", paramOwner);
                    return false;
                }

                // プレビュー対応
                if (paramOwner != null)
                {
                    // The owner form is hidden while the modal preview or the print runs, then
                    // shown and re-activated afterwards.
                    paramOwner.Visible = false;
                }
                if (paramPreview)
                {
                    // ShowDialog blocks until the user closes the preview, so the owner stays
                    // hidden for that whole time.
                    this._ctrlPreview.ShowDialog(paramOwner);
                }
                else
                {
                    // Direct printing uses the document's current printer settings with no dialog;
                    // EventPrintEnd then updates the label only if the preview has loaded once.
                    this._objDocument.Print();
                }
                if (paramOwner != null)
                {
                    paramOwner.Visible = true;
                    paramOwner.Activate();
                }

                return true;
            }
            catch (Exception exc)
            {
                String Msg = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name
                    + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                Msg += Regex.Match(exc.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                Msg += "エラー種類：" + exc.GetType().Name + Environment.NewLine;
                Msg += "--------------------------------------------------" + Environment.NewLine;
                Msg += exc.Message;

                throw new Exception(Msg, exc);
            }
        }

        /// <summary>
        /// 帳票チェック確認
        /// </summary>
        /// <returns>チェック結果</returns>
        /// <remarks>帳票チェック確認を行う</remarks>
        protected abstract bool CheckPrint();

        /// <summary>
        /// 帳票出力時イベント(オーバーライド)
        /// </summary>
        /// <param name="sender">[IN]events sender</param>
        /// <param name="e">[IN]PrintPageEventArgs</param>
        /// <remarks>帳票出力時イベントの対応をする</remarks>
        protected abstract void EventPrintPage(object sender, PrintPageEventArgs e);

        /// <summary>
        /// 帳票印刷終了時
        /// </summary>
        /// <remarks>帳票印刷終了時の対応をする</remarks>
        protected abstract void PrintEnd();

        /// <summary>
        /// 帳票出力用定義リソース読込
        /// </summary>
        /// <param name="paramDesignResourceName">[IN]帳票定義リソース名</param>
        /// <remarks>帳票出力用定義リソースを読み込む</remarks>
        protected void LoadReportDesignResource(string paramDesignResourceName)
        {
            // Writes the named design resource into the work folder as "<name>.rpr" and opens it
            // in PrintCtrl. It needs an existing WorkDir and a non-empty name.
            try
            {
                // 作業用フォルダーの有無確認(チェック)
                if (SClsCommonUtil.IsNullValue(this.WorkDir) ||
                    (SClsCommonDirectory.IsDirectory(this.WorkDir) == false))
                {
                    // Thrown when the constructor could not find an existing work folder.
                    throw new ExCommonNullInstance(null);
                }

                // 引数不備
                if (SClsCommonUtil.IsNullValue(paramDesignResourceName))
                {
                    throw new ExCommonParameter(null);
                }

                // 帳票出力用定義取得
                byte[] buff = SClsUtil.GetResourceBinary(paramDesignResourceName);

                // 作業フォルダーに書込
                string WrkFileName = this.WorkDir + paramDesignResourceName + ".rpr";
                // An existing file of the same name is overwritten, so loading the same design
                // again replaces the earlier copy.
                File.WriteAllBytes(WrkFileName, buff);

                // Reportファイルを開く
                this.PrintCtrl.OpenFile(WrkFileName);
            }
            catch (Exception exc)
            {
                String Msg = "発生場所：" + MethodBase.GetCurrentMethod().DeclaringType.Name
                    + "." + MethodBase.GetCurrentMethod().Name + Environment.NewLine;
                Msg += Regex.Match(exc.StackTrace.Trim(), @"行 +\d{1,}$").Value + Environment.NewLine;
                Msg += "エラー種類：" + exc.GetType().Name + Environment.NewLine;
                Msg += "--------------------------------------------------" + Environment.NewLine;
                Msg += exc.Message;

                throw new Exception(Msg, exc);
            }
        }
    } /* CLASS */
} /* NAMESPACE */
