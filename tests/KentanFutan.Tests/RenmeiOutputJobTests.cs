/*
 * Drives 連名簿データ出力 (G02-04) over a roster built by the test. OpenScreenWithRoster logs in, inserts
 * rows through AddRoster and opens the screen. Each test then clicks an output button and checks
 * the preview pages, the printer queue, the CSV file or the refusal messages. DrawnPages reads the
 * preview back by reaching the report's print control through reflection and copying the field
 * values the control holds each time a page is drawn. PrinterJobs counts the CUPS queue before and
 * after printing, so the difference is the number of jobs sent.
 */
namespace KentanFutan.Tests
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Data;
    using System.Drawing.Printing;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;
    using KentanFutan.Class.Singleton.Table;
    using KentanFutan.Class.Static;
    using KentanFutan.Window.MainFrm;
    using Xunit;

    /// <summary>Jobs of 連名簿データ出力 (G02-04): 連名簿リスト, 総括票, 連名簿ＣＳＶ, and the claim-month checks they share.</summary>
    [Collection("KentanFutan.db")]
    public class RenmeiOutputJobTests
    {
        /// <summary>
        /// Flags for the non-public instance members that DrawnPages reads.
        /// </summary>
        private const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

        [Fact]
        public void RosterListPreviewsAndPrintsFiveRecipientsAPagePerMunicipalityWithTotals()
        {
            Form form = OpenScreenWithRoster();
            List<Dictionary<string, string>> pages = null;
            string pageLabel = null;
            int printed = 0;
            // The preview is the only form handled; the Ui.Ok after it answers the print dialog
            // opened inside the handler.
            List<string> shown = Ui.Run(() => Ui.Click(form, "btnListOut"), f =>
            {
                // Pages are read from the preview's document before the printer is used.
                pages = DrawnPages(f);
                ToolStrip toolStrip = f.Controls.OfType<ToolStrip>().Single();
                int jobs = PrinterJobs();
                // 印刷開始 → the print dialog (answered OK) → the printer.
                toolStrip.Items["ToolStripButtonPrint"].PerformClick();
                // lpstat -W all also lists finished jobs, so earlier jobs stay in the count and
                // the difference is this print alone.
                printed = PrinterJobs() - jobs;
                pageLabel = toolStrip.Items["ToolStripLabelMax"].Text;
                f.Close();
            }, Ui.Ok);

            // No message box was shown for a month that has rows.
            Assert.Empty(shown);
            Assert.Equal(1, printed);
            Assert.Equal("全 3 ページ", pageLabel);
            // Ａ市's six rows fill five on page 1 and one on page 2, and Ｂ町's single row is on page
            // 3.
            Assert.Equal(new[] { "011", "011", "012" }, pages.Select(p => p["市町村コード"]));
            // Only the full first page fills its fifth slot, with 11101234564 (i = 4); 11101234565
            // opens page 2.
            Assert.Equal(new[] { "11101234564", "", "" }, pages.Select(p => p["受給者証番号⑤"]));
            Assert.Equal("11101234565", pages[1]["受給者証番号①"]);
            // Totals appear only on each municipality's last page.
            Assert.False(pages[0].ContainsKey("件数合計"));
            // Page 2 totals all six Ａ市 rows: 6 × 1000 = 6,000 and 6 × 500 = 3,000.
            Assert.Equal(new[] { "6", "6,000", "3,000" }, new[] { pages[1]["件数合計"], pages[1]["一部負担金合計"], pages[1]["窓口負担額合計"] });
            Assert.Equal(new[] { "1", "2,000", "800" }, new[] { pages[2]["件数合計"], pages[2]["一部負担金合計"], pages[2]["窓口負担額合計"] });
            // 現ページ restarts at 1 for each municipality.
            Assert.Equal(new[] { "1", "2", "1" }, pages.Select(p => p["現ページ"]));
            // Output stamps today's date as the data output date in SysInfo.
            Assert.Equal(SessionProperty.GetSystemDateTime().ToString("yyyyMMdd"), STClsTblSysInfo.GetDataOutYmd());
        }

        [Fact]
        public void RosterListKeepsThePagesPastTheFiveHundredth()
        {
            MainFrm main = Ui.StartLoggedIn();
            // 2505 rows at five a page make exactly 501 pages, so the page at index 500 starts
            // with row i = 2500.
            for (int i = 0; i < 2505; i++)
            {
                AddRoster("1110" + i.ToString("0000000"), 1000, 500);
            }
            Ui.Click(main, "btnRenmeiOutput");
            List<Dictionary<string, string>> pages = null;
            Ui.Run(() => Ui.Click(Ui.Screen("G02-04"), "btnListOut"), f => { pages = DrawnPages(f); f.Close(); });

            Assert.Equal(501, pages.Count);
            Assert.Equal("11100002500", pages[500]["受給者証番号①"]);
        }

        [Fact]
        public void SummarySheetPrintsOnePageOfTotalsAndRefusesAnEmptyMonth()
        {
            Form form = OpenScreenWithRoster();
            List<Dictionary<string, string>> pages = null;
            List<string> shown = Ui.Run(() => Ui.Click(form, "btnSokatsuOut"), f => { pages = DrawnPages(f); f.Close(); });

            Assert.Empty(shown);
            Dictionary<string, string> page = Assert.Single(pages);
            // The code is split into ten one-character fields, 医療機関等コード1 to 10, which are joined
            // here to compare.
            Assert.Equal("１３１１２３４５６９", string.Concat(Enumerable.Range(1, 10).Select(i => page["医療機関等コード" + i])));
            Assert.Equal("テスト医院", page["医療機関名称"]);
            // Totals over both municipalities: 7 rows, 6 × 1000 + 2000 = 8,000, 6 × 500 + 800 =
            // 3,800, and two municipalities.
            Assert.Equal(new[] { "7", "8,000", "3,800", "2" }, new[] { page["件数総計"], page["一部負担金総計"], page["窓口負担額総計"], page["提出市町村数"] });
            Assert.Equal(new[] { "Ａ市", "Ｂ町" }, new[] { page["提出市町村[0,0]"], page["提出市町村[0,1]"] });

            // Month ５ has no rows, so the summary is refused.
            Ui.Get<TextBox>(form, "txtSeikyuM").Text = "５";
            Assert.Equal(new[] { "一致するデータがありません。" }, Ui.Run(() => Ui.Click(form, "btnSokatsuOut"), Ui.Ok));
        }

        [Fact]
        public void RosterCsvWritesTheMonthsRowsUnderTheInstitutionCode()
        {
            Form form = OpenScreenWithRoster();
            // The file is named after the institution code and deleted first, so only this run's
            // output is read.
            string path = Path.Combine(Ui.RunDir, "連名簿CSV", "1311234569.csv");
            File.Delete(path);

            List<string> shown = Ui.Run(() => Ui.Click(form, "btnCsvOut"), Ui.Ok);

            Assert.Equal(new[] { "連名簿CSVデータ出力処理が完了しました。" }, shown);
            // Read as Shift_JIS: one header line plus the seven rows make 8 lines.
            string[] lines = File.ReadAllLines(path, Encoding.GetEncoding("shift_jis"));
            Assert.Equal(8, lines.Length);
            Assert.Contains("\"JyukyushashoNo\"", lines[0]);
            // The first data row carries the lowest recipient number, 11101234560, and the visit
            // date.
            Assert.StartsWith("\"1\",\"11101234560\",\"20250310\"", lines[1]);
            Assert.Contains("\"見本　花子\"", lines[7]);
            Assert.Equal(SessionProperty.GetSystemDateTime().ToString("yyyyMMdd"), STClsTblSysInfo.GetDataOutYmd());

            // Blanking the institution code and name makes the next CSV output refuse.
            STClsTblSysInfo.GetInstance().UpdateSysInfo("1", string.Empty, "0", string.Empty);
            STClsTblSysInfo.GetInstance().GetReInfomation();
            Assert.Equal(new[] { "医療機関等コード、保険医療機関等名称が未登録です。\r\n保険医療機関等情報設定画面で登録してください。" },
                Ui.Run(() => Ui.Click(form, "btnCsvOut"), Ui.Ok));
        }

        [Fact]
        public void ClaimMonthEmptyOrOutOfRangeIsRefused()
        {
            Form form = OpenScreenWithRoster();
            TextBox year = Ui.Get<TextBox>(form, "txtSeikyuY");
            TextBox month = Ui.Get<TextBox>(form, "txtSeikyuM");

            year.Text = string.Empty;
            // An empty year is caught before any range check.
            Assert.Equal(new[] { "請求年月が未入力です。" }, Ui.Run(() => Ui.Click(form, "btnListOut"), Ui.Ok));
            year.Text = "７";
            // Month 13 is out of range.
            month.Text = "１３";
            Assert.Equal(new[] { "請求年月が正しく入力されていません。" }, Ui.Run(() => Ui.Click(form, "btnListOut"), Ui.Ok));
            // 令和 began in May 2019, so 令和1年4月 does not exist; the CSV button applies the same
            // check.
            year.Text = "１";
            month.Text = "４";
            Assert.Equal(new[] { "請求年月が正しく入力されていません。" }, Ui.Run(() => Ui.Click(form, "btnCsvOut"), Ui.Ok));
        }

        /// <summary>
        /// The main screen logged in, seven recipients in claim month 令和7年4月 (six of Ａ市 011, one of Ｂ町 012),
        /// and 連名簿データ出力 opened from the main screen.
        /// </summary>
        private static Form OpenScreenWithRoster()
        {
            MainFrm main = Ui.StartLoggedIn();
            for (int i = 0; i < 6; i++)
            {
                // i runs from 0 to 5, so the six Ａ市 numbers end in 0 to 5.
                AddRoster("1110123456" + i, 1000, 500);
            }
            // Ｂ町's row has its own amounts so that its totals can be told apart from Ａ市's.
            AddRoster("12101234567", 2000, 800);
            Ui.Click(main, "btnRenmeiOutput");
            return Ui.Screen("G02-04");
        }

        private static void AddRoster(string jyukyushashoNo, int icbFtnGk, int madoFtnGk)
        {
            STClsTblRenmeibo renmeibo = STClsTblRenmeibo.GetInstance();
            // The table is initialised before each insert; the row comes from a clone of the
            // table, so it has the columns but is not attached.
            renmeibo.InitDataTable();
            DataRow dr = STClsTblRenmeibo.GetDataTable().Clone().NewRow();
            dr[STClsTblRenmeiboEntity.COL_JYUKYUSHASHO_NO] = jyukyushashoNo;
            // Every row shares visit date 20250310, 診療 month 202503 and claim month 202504, which
            // is the claim month the screen opens on.
            dr[STClsTblRenmeiboEntity.COL_JUSHIN_YMD] = "20250310";
            dr[STClsTblRenmeiboEntity.COL_HOKENSHA_NO] = "00138156";
            dr[STClsTblRenmeiboEntity.COL_HOKENSHA_NO_DIGIT] = 6;
            dr[STClsTblRenmeiboEntity.COL_JYUKYUSHA_NAME] = "見本　花子";
            dr[STClsTblRenmeiboEntity.COL_SEIBT_CD] = 2;
            dr[STClsTblRenmeiboEntity.COL_BIRTH_YMD] = "20200101";
            dr[STClsTblRenmeiboEntity.COL_BIRTH_NENGO_CD] = 5;
            dr[STClsTblRenmeiboEntity.COL_SHINRYO_YM] = "202503";
            dr[STClsTblRenmeiboEntity.COL_SHINRYO_NENGO_CD] = 5;
            dr[STClsTblRenmeiboEntity.COL_SEIKYU_YM] = "202504";
            dr[STClsTblRenmeiboEntity.COL_SEIKYU_NENGO_CD] = 5;
            dr[STClsTblRenmeiboEntity.COL_NYUGAI_KB_CD] = 2;
            dr[STClsTblRenmeiboEntity.COL_ICB_FTN_GK] = icbFtnGk;
            dr[STClsTblRenmeiboEntity.COL_MADO_FTN_GK] = madoFtnGk;
            dr[STClsTblRenmeiboEntity.COL_MADO_FTN_CHECK] = "False";
            dr[STClsTblRenmeiboEntity.COL_KYOSE_CHECK] = "False";
            dr[STClsTblRenmeiboEntity.COL_DISP_BIRTH_YMD] = "令和 2年 1月 1日";
            renmeibo.InsertOne(dr);
        }

        /// <summary>The number of jobs the printer queue (CUPS) has taken.</summary>
        private static int PrinterJobs()
        {
            using (System.Diagnostics.Process lpstat = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("lpstat", "-W all -o") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                string output = lpstat.StandardOutput.ReadToEnd();
                lpstat.WaitForExit();
                // One line per job; RemoveEmptyEntries drops the empty entry after the last
                // newline.
                return output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length;
            }
        }

        /// <summary>
        /// Prints the preview's document again to a preview controller and returns, for each page drawn, the fields
        /// the report handed to its print control (PrintControl) for that page.
        /// </summary>
        private static List<Dictionary<string, string>> DrawnPages(Form preview)
        {
            PrintDocument document = ((PrintPreviewDialog)preview).Document;
            // The PrintPage event's delegate field yields the report object as its target; the
            // PrintCtrl property on the report's base type yields the control, and the control's
            // _values holds the fields by name.
            object report = ((Delegate)typeof(PrintDocument).GetField("PrintPage", Hidden).GetValue(document)).Target;
            object control = report.GetType().BaseType.GetProperty("PrintCtrl", Hidden).GetValue(report);
            OrderedDictionary values = (OrderedDictionary)control.GetType().GetField("_values", Hidden).GetValue(control);

            List<Dictionary<string, string>> pages = new List<Dictionary<string, string>>();
            // Added after the report's own handler, this one runs after it on each page and copies
            // the values the report has just set.
            PrintPageEventHandler drawn = (s, e) => pages.Add(values.Cast<DictionaryEntry>().ToDictionary(x => (string)x.Key, x => (string)x.Value));
            document.PrintPage += drawn;
            // PreviewPrintController renders the pages in memory, so this print sends nothing to
            // the printer.
            document.PrintController = new PreviewPrintController();
            document.Print();
            // The handler is removed so later prints add no pages.
            document.PrintPage -= drawn;
            return pages;
        }
    }
}
