namespace KentanFutan.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    using KentanFutan.Class.Singleton;
    using KentanFutan.Window.MainFrm;
    using Xunit;

    /// <summary>Jobs of the data entry screen (G02-02): register, search, window charge, checks, calendars.</summary>
    [Collection("KentanFutan.db")]
    public class InputDataJobTests
    {
        [Fact]
        public void RegistersTwoRecipients()
        {
            MainFrm main = Ui.StartLoggedIn();
            Ui.Run(() => Ui.Click(main, "btnInputData"));
            Form form = Ui.Screen("G02-02");
            Assert.NotNull(form);
            Fill(form, "11100000014", "テスト　タロウ", "5", "1", "10", 2, "1000");
            List<string> shown = Ui.Run(() => Ui.Click(form, "btnMadoFtnCalc"));
            Assert.Empty(shown);
            Assert.Equal("0", Ui.Get<TextBox>(form, "txtMadoFtnGk").Text);
            shown = Ui.Run(() => Ui.Click(form, "btnRegist"), Ui.Ok);
            Assert.Equal(new[] { "データ登録が完了しました。" }, shown);
            DataTable dt = STClsSQLiteConnect.GetInstance().SQLSelect("SELECT * FROM TBL_RENMEIBO").Table;
            Assert.Single(dt.Rows);
        }

        /// <summary>Fills the screen as the user types it, field by field; 診療年月 stays at its default (the month before the claim month).</summary>
        private static void Fill(Form form, string card, string name, string birthY, string birthM, string birthD, int nyugai, string icb)
        {
            Type(form, "txtJyukyushashoNo", card);
            Type(form, "txtHokenshaNo", "06130017");
            Type(form, "txtHiHokenshashoKigo", "123");
            Type(form, "txtNo", "45");
            Type(form, "txtJyukyushaName", name);
            Ui.Get<ComboBox>(form, "cboSeibt").SelectedValue = 1;
            Ui.Get<ComboBox>(form, "cboBirthYMD").SelectedValue = 5;
            Type(form, "txtBirthY", birthY);
            Type(form, "txtBirthM", birthM);
            Type(form, "txtBirthD", birthD);
            Ui.Get<ComboBox>(form, "cboNyugaiKb").SelectedValue = nyugai;
            Type(form, "txtIcbFtnGk", icb);
        }

        /// <summary>Enters the field, types the text and leaves it for the next one (its Leave checks run).</summary>
        private static void Type(Form form, string name, string text)
        {
            Control box = Ui.Get<Control>(form, name);
            box.Focus();
            box.Text = text;
            Ui.Get<Button>(form, "btnSearch").Focus();
        }
    }
}
