/*
 * Drives the data entry screen the way a user does. Open logs in on a fresh database and opens the
 * screen, Fill and Type enter each field and then leave it so its Leave checks run, and the
 * calendar helpers answer the date dialogs. Each test then checks the messages returned by Ui.Run,
 * the field texts, or the rows in TBL_RENMEIBO through Rows and Format. The window-charge results
 * depend on the template masters and on rows stored earlier in the same test, so the order of
 * Fill, calculate and register inside a test matters.
 */
namespace KentanFutan.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using KentanFutan.Class.Singleton;
    using KentanFutan.Window.MainFrm;
    using Xunit;

    /// <summary>
    /// Jobs of the data entry screen (G02-02): register claim lines, search a recipient, the window charge
    /// (窓口負担額計算), the checks on harmless mistakes and the calendar buttons. Claim month 令和7年4月 (template),
    /// so 診療年月 defaults to 令和7年3月.
    /// </summary>
    [Collection("KentanFutan.db")]
    public class InputDataJobTests
    {
        /// <summary>
        /// The shared ending of the messages that ask for a new calculation after a field has
        /// changed.
        /// </summary>
        private const string Recalc = "\r\n窓口負担額を計算し直してください。";

        [Fact]
        public void RegistersTwoRecipients()
        {
            Form form = Open();
            // Born 令和5年1月10日, with 入外 2 and a co-payment of 1000, the calculation gives a window
            // charge of 0.
            Fill(form, "11100000014", "テスト　タロウ", 5, "5", "1", "10", 2, "1000");
            Assert.Empty(Ui.Run(() => Ui.Click(form, "btnMadoFtnCalc")));
            Assert.Equal("0", Ui.Get<TextBox>(form, "txtMadoFtnGk").Text);
            Assert.Equal(new[] { "データ登録が完了しました。" }, Ui.Run(() => Ui.Click(form, "btnRegist"), Ui.Ok));
            // A completed registration clears the form: text boxes empty, combo boxes unselected,
            // co-payment back to 0.
            Assert.Equal(string.Empty, Ui.Get<TextBox>(form, "txtJyukyushashoNo").Text);
            Assert.Equal(-1, Ui.Get<ComboBox>(form, "cboSeibt").SelectedIndex);
            Assert.Equal(-1, Ui.Get<ComboBox>(form, "cboNyugaiKb").SelectedIndex);
            Assert.Equal("0", Ui.Get<TextBox>(form, "txtIcbFtnGk").Text);

            Fill(form, "12100000012", "テスト　ハナコ", 5, "1", "5", "1", 1, "3000");
            Assert.Empty(Ui.Run(() => Ui.Click(form, "btnMadoFtnCalc")));
            // Born 令和1年5月1日, with 入外 1 and a co-payment of 3000, the charge is 1,000, shown with a
            // thousands comma but stored as 1000.
            Assert.Equal("1,000", Ui.Get<TextBox>(form, "txtMadoFtnGk").Text);
            Assert.Equal(new[] { "データ登録が完了しました。" }, Ui.Run(() => Ui.Click(form, "btnRegist"), Ui.Ok));

            DataTable rows = Rows();
            Assert.Equal(2, rows.Rows.Count);
            Assert.Equal("11100000014|0|2", Format(rows.Rows[0], "JyukyushashoNo", "MadoFtnGk", "NyugaiKbCd"));
            // BirthYMD 20190501 and DispBirthYMD come from era 5, year 1, month 5, day 1;
            // JushinYMD is today and ShinryoYM 202503 is the claim month 202504 less one, both
            // screen defaults.
            Assert.Equal(
                "12100000012|" + DateTime.Now.ToString("yyyyMMdd") + "|06130017|8|123|45|テスト　ハナコ|2|20190501|5|令和 1年 5月 1日|202503|5|202504|5|1|3000|1000|False|False",
                Format(rows.Rows[1], "JyukyushashoNo", "JushinYMD", "HokenshaNo", "HokenshaNoDigit", "HiHokenshashoKigo", "HiHokenshashoNo", "JyukyushaName", "SeibtCd", "BirthYMD", "BirthNengoCd", "DispBirthYMD", "ShinryoYM", "ShinryoNengoCd", "SeikyuYm", "SeikyuNengoCd", "NyugaiKbCd", "IcbFtnGk", "MadoFtnGk", "MadoFtnCheck", "KyoseCheck"));
        }

        [Fact]
        public void SearchFillsFromLatestVisit()
        {
            Form form = Open();
            // The newer visit goes in first: the latest by 受診日, not the first row, must come back.
            STClsSQLiteConnect.GetInstance().SQLExecute(
                "INSERT INTO TBL_RENMEIBO (JyukyushashoNo, JushinYMD, HokenshaNo, HokenshaNoDigit, HiHokenshashoKigo, HiHokenshashoNo, JyukyushaName, SeibtCd, BirthYMD, BirthNengoCd) VALUES " +
                "('11100000014', '20250310', '06130017', 8, '123', '45', 'テスト　ハナコ', 2, '20190601', 5), " +
                "('11100000014', '20250301', '00138156', 6, 'Ａ', '1', 'キュウ　ナマエ', 1, '20190601', 5)");
            Type(form, "txtJyukyushashoNo", "11100000014");
            Assert.Empty(Ui.Run(() => Ui.Click(form, "btnSearch")));
            // The boxes show the stored values in full-width digits; the era combo keeps code 5,
            // and birth date 20190601 splits into １, ６, １.
            Assert.Equal("０６１３００１７|１２３|４５|テスト　ハナコ|2|5|１|６|１", string.Join("|",
                Text(form, "txtHokenshaNo"), Text(form, "txtHiHokenshashoKigo"), Text(form, "txtNo"), Text(form, "txtJyukyushaName"),
                Ui.Get<ComboBox>(form, "cboSeibt").SelectedValue, Ui.Get<ComboBox>(form, "cboBirthYMD").SelectedValue,
                Text(form, "txtBirthY"), Text(form, "txtBirthM"), Text(form, "txtBirthD")));

            // Enter in the card box searches too.
            TextBox card = Ui.Get<TextBox>(form, "txtJyukyushashoNo");
            card.Focus();
            card.Text = "11100000030";
            // OnKeyDown is protected on Control, so it is invoked by reflection with an Enter key
            // event; no search button is clicked.
            MethodInfo onKeyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.Equal(new[] { "該当するデータがありませんでした。" },
                Ui.Run(() => onKeyDown.Invoke(card, new object[] { new KeyEventArgs(Keys.Enter) }), Ui.Ok));
        }

        [Fact]
        public void WindowChargeFollowsMasterLessPaidThisMonth()
        {
            // Born 平成25年6月1日: school age in 2025/03 (算定用年齢 12), out-patient cap 1,000 yen at Ａ市 / 事業 10.
            Form form = Open();
            // The same card is registered three times; each calculation takes off what is already
            // charged for it this month, so the order 800, 2000, 500 fixes the results.
            string[] charged = new[] { "800", "2000", "500" }.Select(icb =>
            {
                Fill(form, "11100000022", "テスト　ジロウ", 4, "25", "6", "1", 2, icb);
                Assert.Empty(Ui.Run(() => Ui.Click(form, "btnMadoFtnCalc")));
                string shown = Text(form, "txtMadoFtnGk");
                Ui.Run(() => Ui.Click(form, "btnRegist"), Ui.Ok);
                return shown;
            }).ToArray();
            // No more than the co-payment; then the cap less the 800 already charged; then nothing left.
            Assert.Equal(new[] { "800", "200", "0" }, charged);

            // An adult (昭和60年生) is past the age limit of 事業 10: no benefit in kind, the charge is the co-payment.
            Fill(form, "11100000030", "テスト　サブロウ", 3, "60", "1", "1", 2, "1500");
            // Here the calculation shows a message and fills the charge with the co-payment.
            Assert.Equal(new[] { "現物給付対象ではありません。\r\n窓口負担額は一部負担金と同額で表示されます。" }, Ui.Run(() => Ui.Click(form, "btnMadoFtnCalc"), Ui.Ok));
            Assert.Equal("1,500", Text(form, "txtMadoFtnGk"));
        }

        [Fact]
        public void ZeroAndForcedChecksStoreWhatTheySay()
        {
            Form form = Open();
            Fill(form, "11100000014", "テスト　タロウ", 5, "5", "1", "10", 2, "1000");
            // Checking 強制 opens the charge box for typing, so 500 is stored without pressing
            // 窓口負担額計算.
            Ui.Get<CheckBox>(form, "chkKyoseCheck").Checked = true;
            Assert.True(Ui.Get<TextBox>(form, "txtMadoFtnGk").Enabled && !Ui.Get<TextBox>(form, "txtMadoFtnGk").ReadOnly);
            Type(form, "txtMadoFtnGk", "500");
            Ui.Run(() => Ui.Click(form, "btnRegist"), Ui.Ok);

            Fill(form, "11100000014", "テスト　タロウ", 5, "5", "1", "10", 2, "1000");
            Ui.Get<CheckBox>(form, "chkKyoseCheck").Checked = true;
            // Checking ０円 while 強制 is checked raises one message and unchecks 強制, since only one
            // of the two may be set.
            List<string> shown = Ui.Run(() => Ui.Get<CheckBox>(form, "chkMadoFtnCheck").Checked = true, Ui.Ok);
            Assert.Equal(new[] { "窓口負担額０円／強制入力時チェックは、\r\nどちらか一方のみチェック可能です。\r\n強制入力時チェックのチェックを外します。" }, shown);
            Assert.False(Ui.Get<CheckBox>(form, "chkKyoseCheck").Checked);
            Ui.Run(() => Ui.Click(form, "btnRegist"), Ui.Ok);

            DataTable rows = Rows();
            // Each check stores its own flag, and ０円 stores a charge of 0 though no amount was
            // typed.
            Assert.Equal("500|False|True", Format(rows.Rows[0], "MadoFtnGk", "MadoFtnCheck", "KyoseCheck"));
            Assert.Equal("0|True|False", Format(rows.Rows[1], "MadoFtnGk", "MadoFtnCheck", "KyoseCheck"));
        }

        [Fact]
        public void ChangesAfterCalculationAskToRecalculate()
        {
            Form form = Open();
            Fill(form, "11100000014", "テスト　タロウ", 5, "5", "1", "10", 2, "1000");
            Ui.Run(() => Ui.Click(form, "btnMadoFtnCalc"));
            // After a calculation, changing 入外, 生年月日 or 受給者証番号 each raises a message asking for a
            // new calculation.
            List<string> shown = Ui.Run(() => Ui.Get<ComboBox>(form, "cboNyugaiKb").SelectedValue = 1, Ui.Ok);
            // The change also drops the calculation, so 登録 right after it is refused with the
            // message asking for the button or a forced amount.
            shown.AddRange(Ui.Run(() => Ui.Click(form, "btnRegist"), Ui.Ok));
            // A new calculation comes before each further change, so every message comes from that
            // change alone.
            Ui.Run(() => Ui.Click(form, "btnMadoFtnCalc"));
            shown.AddRange(Ui.Run(() => Type(form, "txtBirthD", "11"), Ui.Ok));
            Ui.Run(() => Ui.Click(form, "btnMadoFtnCalc"));
            shown.AddRange(Ui.Run(() => Type(form, "txtJyukyushashoNo", "11100000022"), Ui.Ok));
            Assert.Equal(new[]
            {
                "窓口負担額計算ボタン押下後に、\r\n入外区分が変更されています。" + Recalc,
                "窓口負担額計算ボタンが押されていません。\r\n自動計算しない場合、\r\n強制入力時チェックにチェックを入れ、\r\n窓口負担額に金額（カンマ無し）を入力してください。",
                "窓口負担額計算ボタン押下後に、\r\n生年月日が変更されています。" + Recalc,
                "窓口負担額計算ボタン押下後に、\r\n受給者証番号が変更されています。" + Recalc,
            }, shown);
            // None of the attempts stored a row.
            Assert.Equal(0, Rows().Rows.Count);
        }

        [Fact]
        public void HarmlessMistakesAreCaught()
        {
            Form form = Open();
            List<string> shown = Ui.Run(() => Type(form, "txtJyukyushashoNo", "11100000015"), Ui.Ok);
            // 12345 has five digits, and only 4, 6 or 8 are accepted.
            shown.AddRange(Ui.Run(() => Type(form, "txtHokenshaNo", "12345"), Ui.Ok));
            // The insurer box keeps the focus until it is corrected.
            Ui.Get<TextBox>(form, "txtHokenshaNo").Text = "06130017";
            Fill(form, "11100000014", "テスト　タロウ", 5, "5", "1", "10", 2, "1000");
            // A 令和 year is the Gregorian year less 2018, so this is next year's 令和 year (in 2025,
            // 8, that is 2026): a future visit date, refused at 登録.
            Type(form, "txtJushinY", (DateTime.Now.Year - 2018 + 1).ToString());
            shown.AddRange(Ui.Run(() => Ui.Click(form, "btnRegist"), Ui.Ok));
            Assert.Equal(new[]
            {
                "受給者証番号が正しく入力されていません。",
                "保険者番号の桁数が不正です。\r\n（４桁、６桁、８桁のみ登録可）",
                "受診日に未来の日付は入力できません。",
            }, shown);
            Assert.Equal(0, Rows().Rows.Count);
        }

        [Fact]
        public void CalendarsPutChosenDates()
        {
            Form form = Open();
            // 2018-05-01 is 平成30年, so the birth fields get era 4 and ３０, ５, １.
            Ui.Run(() => Ui.Click(form, "btnBirthCalendar"), Pick(new DateTime(2018, 5, 1)));
            Ui.Run(() => Ui.Click(form, "btnJushinDayCalendar"), Pick(new DateTime(2025, 3, 5)));
            // The 診療年月 dialog holds a DateTimePicker, not a MonthCalendar, and only its year and
            // month reach the screen.
            Ui.Run(() => Ui.Click(form, "btnShinryoCalendar"), f =>
            {
                f.Controls.OfType<DateTimePicker>().Single().Value = new DateTime(2025, 2, 1);
                f.DialogResult = DialogResult.OK;
            });
            Assert.Equal("4|３０|５|１|令和|７|３|５|5|７|２", string.Join("|",
                Ui.Get<ComboBox>(form, "cboBirthYMD").SelectedValue, Text(form, "txtBirthY"), Text(form, "txtBirthM"), Text(form, "txtBirthD"),
                Ui.Get<Label>(form, "lblJushinNengo").Text, Text(form, "txtJushinY"), Text(form, "txtJushinM"), Text(form, "txtJushinD"),
                Ui.Get<ComboBox>(form, "cboShinryoYM").SelectedValue, Text(form, "txtShinryoY"), Text(form, "txtShinryoM")));
        }

        /// <summary>A fresh database, logged in, and the data entry screen opened from the main screen.</summary>
        private static Form Open()
        {
            MainFrm main = Ui.StartLoggedIn();
            Ui.Run(() => Ui.Click(main, "btnInputData"));
            return Ui.Screen("G02-02");
        }

        /// <summary>
        /// Fills the screen as the user types it, field by field (insurer 06130017, 記号 123, 番号 45, 女); 受診日 (today)
        /// and 診療年月 stay at their defaults.
        /// </summary>
        private static void Fill(Form form, string card, string name, int era, string birthY, string birthM, string birthD, int nyugai, string icb)
        {
            Type(form, "txtJyukyushashoNo", card);
            Type(form, "txtHokenshaNo", "06130017");
            Type(form, "txtHiHokenshashoKigo", "123");
            Type(form, "txtNo", "45");
            Type(form, "txtJyukyushaName", name);
            // The combo boxes are set directly, not through Type, so no Leave check runs for them.
            Ui.Get<ComboBox>(form, "cboSeibt").SelectedValue = 2;
            Ui.Get<ComboBox>(form, "cboBirthYMD").SelectedValue = era;
            Type(form, "txtBirthY", birthY);
            Type(form, "txtBirthM", birthM);
            Type(form, "txtBirthD", birthD);
            Ui.Get<ComboBox>(form, "cboNyugaiKb").SelectedValue = nyugai;
            Type(form, "txtIcbFtnGk", icb);
        }

        /// <summary>Enters the field, types the text and leaves it (its Leave checks run).</summary>
        private static void Type(Form form, string name, string text)
        {
            Control box = Ui.Get<Control>(form, name);
            box.Focus();
            box.Text = text;
            // Moving the focus to btnSearch is what makes the box lose focus and run its Leave
            // check; the button is not clicked.
            Ui.Get<Button>(form, "btnSearch").Focus();
        }

        /// <summary>Answers the date calendar: the day is picked, then OK.</summary>
        private static Action<Form> Pick(DateTime date)
        {
            // Returned as a handler for Ui.Run, so it acts only when the dialog is shown.
            return f =>
            {
                f.Controls.OfType<MonthCalendar>().Single().SetDate(date);
                f.DialogResult = DialogResult.OK;
            };
        }

        private static string Text(Form form, string name)
        {
            return Ui.Get<TextBox>(form, name).Text;
        }

        private static DataTable Rows()
        {
            // Ordered by Seq, so the rows come back in the order they were registered.
            return STClsSQLiteConnect.GetInstance().SQLSelect("SELECT * FROM TBL_RENMEIBO ORDER BY Seq").Table;
        }

        private static string Format(DataRow row, params string[] columns)
        {
            // Values print through ToString, so bools become "True"/"False" and DBNull an empty
            // string.
            return string.Join("|", columns.Select(c => row[c].ToString()));
        }
    }
}
