/*
 * Drives the two settings screens from a logged-in main screen. OpenInfoSet and FillInfoSet open
 * and fill G02-07, and FillSeikyuYM fills G02-01. Each test checks the message, whether the screen
 * closed, what the main screen shows and what SysInfo holds afterwards. Refused input leaves the
 * screen open and the stored values unchanged.
 */
namespace KentanFutan.Tests
{
    using System.Windows.Forms;
    using KentanFutan.Class.Singleton.Table;
    using KentanFutan.Window.MainFrm;
    using Xunit;

    /// <summary>Jobs of the settings screens: 保険医療機関等情報設定 (G02-07) and 請求年月切替 (G02-01).</summary>
    [Collection("KentanFutan.db")]
    public class SettingsJobTests
    {
        [Fact]
        public void RegisterInstitutionShowsCodeOnMainScreen()
        {
            MainFrm main = Ui.StartLoggedIn();
            Form form = OpenInfoSet(main);
            // The main screen's ten-digit code is 県コード + 点数表 + 医療機関コード: １３ + ３ + １２３４５６５ gives
            // １３３１２３４５６５.
            FillInfoSet(form, "１３", 3, "１２３４５６５", "", "テスト歯科");

            var shown = Ui.Run(() => Ui.Click(form, "btnRegist"), Ui.Ok);

            Assert.Equal(new[] { "保険医療機関等情報の設定が完了しました。" }, shown);
            // A successful registration closes G02-07 and shows the main screen again.
            Assert.Null(Ui.Screen("G02-07"));
            Assert.True(main.Visible);
            Assert.Equal("１３３１２３４５６５", Ui.Get<TextBox>(main, "txtIryoKikanCd").Text);
            Assert.Equal("3", STClsTblSysInfo.GetTensuhyoCd().ToString());
            Assert.Equal("テスト歯科", STClsTblSysInfo.GetIryokikanName());

            // Opened again, the screen shows the template's 県コード, so a changed name registers as it is.
            form = OpenInfoSet(main);
            Assert.Equal("１３", Ui.Get<TextBox>(form, "txtKenCd").Text);
            Ui.Get<TextBox>(form, "txtIryoKikanName").Text = "テスト歯科医院";
            Assert.Equal(new[] { "保険医療機関等情報の設定が完了しました。" }, Ui.Run(() => Ui.Click(form, "btnRegist"), Ui.Ok));
            Assert.Equal("テスト歯科医院", STClsTblSysInfo.GetIryokikanName());
        }

        [Fact]
        public void RegisterJudoClinicByRegistrationNumber()
        {
            MainFrm main = Ui.StartLoggedIn();
            Form form = OpenInfoSet(main);
            // With 県コード, 点数表 and 医療機関コード left empty, the nine-digit 登録記号番号 is used; choosing 8
            // gives ８ + １２３４５６７８９ on the main screen.
            FillInfoSet(form, "", -1, "", "１２３４５６７８９", "テスト接骨院");
            Ui.Get<ComboBox>(form, "cboKyoKeiCd").SelectedValue = 8;

            var shown = Ui.Run(() => Ui.Click(form, "btnRegist"), Ui.Ok);

            Assert.Equal(new[] { "保険医療機関等情報の設定が完了しました。" }, shown);
            Assert.Equal("８１２３４５６７８９", Ui.Get<TextBox>(main, "txtIryoKikanCd").Text);
        }

        [Fact]
        public void InstitutionInputErrorsAreRefused()
        {
            MainFrm main = Ui.StartLoggedIn();
            Form form = OpenInfoSet(main);

            FillInfoSet(form, "２７", 3, "１２３４５６９", "１２３４５６７８９", "テスト歯科");
            // Entering both a code and a registration number is refused.
            Assert.Equal(new[] { "医療機関等コード、登録記号番号は\r\nどちらか一方を入力してください。" }, Ui.Run(() => Ui.Click(form, "btnRegist"), Ui.Ok));

            FillInfoSet(form, "２７", 3, "１２３４５６８", "", "テスト歯科");
            // A code that differs from the accepted １２３４５６９ only in its last digit is refused.
            Assert.Equal(new[] { "医療機関等コードが正しく入力されていません。" }, Ui.Run(() => Ui.Click(form, "btnRegist"), Ui.Ok));

            FillInfoSet(form, "２７", 3, "１２３４５６９", "", "");
            Assert.Equal(new[] { "保険医療機関等名称が入力されていません。" }, Ui.Run(() => Ui.Click(form, "btnRegist"), Ui.Ok));

            // After the three refusals the screen is still open and the stored code is the one it
            // started with.
            Assert.NotNull(Ui.Screen("G02-07"));
            Assert.Equal("1311234569", STClsTblSysInfo.GetIryokikanCd());
        }

        [Fact]
        public void ChangeClaimMonthShowsOnMainAndStampsNewEntries()
        {
            MainFrm main = Ui.StartLoggedIn();
            Ui.Click(main, "btnChangeSeikyuYM");
            Form form = Ui.Screen("G02-01");
            Assert.False(main.Visible);
            // 令和6年6月 is stored as 202406.
            FillSeikyuYM(form, "６", "６");

            var shown = Ui.Run(() => Ui.Click(form, "btnChange"), Ui.Ok);

            Assert.Equal(new[] { "請求年月の切替が完了しました。" }, shown);
            Assert.Null(Ui.Screen("G02-01"));
            Assert.True(main.Visible);
            Assert.Equal("令和　６年　６月", Ui.Get<TextBox>(main, "txtSeikyuYM").Text);

            // データ入力: new rows take the claim month, 診療年月 defaults to the month before it.
            Ui.Click(main, "btnInputData");
            Form input = Ui.Screen("G02-02");
            Assert.Equal("202406", STClsTblSysInfo.GetSeikyuYm());
            Assert.Equal("令和", Ui.Get<ComboBox>(input, "cboShinryoYM").Text);
            Assert.Equal("６", Ui.Get<TextBox>(input, "txtShinryoY").Text);
            // 診療 month defaults to the month before the claim month: ６年６月 gives ６年５月.
            Assert.Equal("５", Ui.Get<TextBox>(input, "txtShinryoM").Text);
        }

        [Fact]
        public void ClaimMonthOutOfLimitsIsRefused()
        {
            MainFrm main = Ui.StartLoggedIn();
            Ui.Click(main, "btnChangeSeikyuYM");
            Form form = Ui.Screen("G02-01");

            // Month 13 is out of range.
            FillSeikyuYM(form, "６", "１３");
            Assert.Equal(new[] { "請求年月が正しく入力されていません。" }, Ui.Run(() => Ui.Click(form, "btnChange"), Ui.Ok));

            // Year 0 is refused.
            FillSeikyuYM(form, "０", "６");
            Assert.Equal(new[] { "請求年月が正しく入力されていません。" }, Ui.Run(() => Ui.Click(form, "btnChange"), Ui.Ok));

            // 令和1年4月 comes before the era began in May 2019.
            FillSeikyuYM(form, "１", "４");
            Assert.Equal(new[] { "請求年月が正しく入力されていません。" }, Ui.Run(() => Ui.Click(form, "btnChange"), Ui.Ok));

            Assert.NotNull(Ui.Screen("G02-01"));
            // After the refusals the stored claim month is still 202504.
            Assert.Equal("202504", STClsTblSysInfo.GetSeikyuYm());
        }

        private static Form OpenInfoSet(MainFrm main)
        {
            Ui.Click(main, "btnHokenIryoInfoSet");
            Assert.False(main.Visible);
            return Ui.Screen("G02-07");
        }

        private static void FillInfoSet(Form form, string kenCd, int tensuhyoCd, string iryokikanCd, string torokuKigoCd, string name)
        {
            Ui.Get<TextBox>(form, "txtKenCd").Text = kenCd;
            ComboBox tensuhyo = Ui.Get<ComboBox>(form, "cboTensuhyoCd");
            // A negative value clears the selection; otherwise the item is chosen by its value.
            if (tensuhyoCd < 0) { tensuhyo.SelectedIndex = -1; } else { tensuhyo.SelectedValue = tensuhyoCd; }
            Ui.Get<TextBox>(form, "txtIryokikanCd").Text = iryokikanCd;
            Ui.Get<TextBox>(form, "txtTorokuKigoCd").Text = torokuKigoCd;
            Ui.Get<TextBox>(form, "txtIryoKikanName").Text = name;
        }

        private static void FillSeikyuYM(Form form, string year, string month)
        {
            // The era combo is set to value 5 on every call, so only the year and month change
            // between tests.
            Ui.Get<ComboBox>(form, "cboSeikyuYM").SelectedValue = 5;
            Ui.Get<TextBox>(form, "txtSeikyuY").Text = year;
            Ui.Get<TextBox>(form, "txtSeikyuM").Text = month;
        }
    }
}
