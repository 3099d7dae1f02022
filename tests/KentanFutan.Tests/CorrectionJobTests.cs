/*
 * Drives the data correction and data inquiry screens end to end, through the real forms and the
 * database. Each test logs in with Ui.StartLoggedIn, stores one roster row with InsertRow, then
 * reaches a result grid through SearchShusei or the inquiry screen. EditCell, ClickCell and
 * PickDate stand in for the mouse and keyboard on that grid. Results are checked in the database
 * through StoredRow and on screen in the grid or labels, so a change that updates only one of them
 * fails. Every helper works on the first grid row, which holds the only stored record.
 */
namespace KentanFutan.Tests
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using KentanFutan.Class.Singleton.Table;
    using KentanFutan.Window.MainFrm;
    using Xunit;

    /// <summary>Jobs of data correction (G02-03, list and detail) and data inquiry (G02-08, G02-08-01).</summary>
    [Collection("KentanFutan.db")]
    public class CorrectionJobTests
    {
        private const string Card = "11101234562";

        [Fact]
        public void ShuseiDataStoresGridEditsAndSearchesAgain()
        {
            MainFrm main = Ui.StartLoggedIn();
            // The row goes in after StartLoggedIn, which is where the fresh database comes from
            // (see Open in InputDataJobTests); inserted earlier, it would be wiped.
            InsertRow();
            DataGridView grid = SearchShusei(main);
            Assert.Equal("1 件", Ui.Get<Label>(grid.FindForm(), "lblCount").Text);

            // Column 8 is the recipient name and column 9 the sex combo box; index 0 of that combo
            // stores code 1 and shows 男, as the asserts below check.
            EditCell(grid, 8, c => c.Text = "テスト　ジロウ");
            EditCell(grid, 9, c => ((ComboBox)c).SelectedIndex = 0);
            // The edits stay in the grid until 登録 stores them, and the message counts the edited
            // rows.
            Assert.Contains("1件のデータ修正が完了しました。", Ui.Run(() => Ui.Click(grid.FindForm(), "btnRegist"), Ui.Ok));

            DataRow row = StoredRow();
            Assert.Equal("テスト　ジロウ", row[STClsTblRenmeiboEntity.COL_JYUKYUSHA_NAME]);
            Assert.Equal(1, Convert.ToInt32(row[STClsTblRenmeiboEntity.COL_SEIBT_CD]));
            Assert.Equal("テスト　ジロウ", grid[8, 0].Value);
            Assert.Equal("男", grid[9, 0].FormattedValue);
            Assert.NotEqual(true, grid[23, 0].Value);
        }

        [Fact]
        public void ShuseiDataRefusesEmptyNameAndFutureDate()
        {
            MainFrm main = Ui.StartLoggedIn();
            InsertRow();
            DataGridView grid = SearchShusei(main);

            // Two errors at once: an empty name and, through the calendar behind column 3,
            // tomorrow as the visit date.
            EditCell(grid, 8, c => c.Text = string.Empty);
            Ui.Run(() => ClickCell(grid, 3, "OnCellClick"), f => PickDate(f, DateTime.Today.AddDays(1)));
            Form form = grid.FindForm();
            // Each message box is answered by one Ui.Ok, and both messages come out before
            // anything is stored.
            var shown = Ui.Run(() => Ui.Click(form, "btnRegist"), Ui.Ok, Ui.Ok);
            Assert.Equal(new[] { "1行目の受給者氏名が、入力されていません。", "１行目の受診日に未来の日付は入力できません。" }, shown);
            // The stored name is still the one InsertRow wrote, so a refused store writes nothing
            // at all.
            Assert.Equal("テスト　タロウ", StoredRow()[STClsTblRenmeiboEntity.COL_JYUKYUSHA_NAME]);
        }

        [Fact]
        public void ShuseiDataDetailStoresChangeAndListShowsIt()
        {
            MainFrm main = Ui.StartLoggedIn();
            InsertRow();
            DataGridView grid = SearchShusei(main);

            // Column 0 is a button cell, so the click goes through OnCellContentClick; the handler
            // edits 番号 on the detail form and registers from there, and the trailing Ui.Ok answers
            // the completion message.
            var shown = Ui.Run(() => ClickCell(grid, 0, "OnCellContentClick"), f =>
            {
                Assert.Equal("データ修正（詳細）", f.Text);
                Ui.Get<TextBox>(f, "txtNo").Text = "46";
                Ui.Click(f, "btnRegist");
            }, Ui.Ok);
            Assert.Equal(new[] { "データ修正が完了しました。" }, shown);
            Assert.Null(Ui.Screen("G02-02"));
            Assert.Equal("46", StoredRow()[STClsTblRenmeiboEntity.COL_HI_HOKENSHASHO_NO]);
            // Column 7 shows the new 番号, so closing the detail refreshes the list as well as the
            // database.
            Assert.Equal("46", grid[7, 0].Value);
        }

        [Fact]
        public void InquiryFindsRecordShowsItReadOnlyAndReturns()
        {
            MainFrm main = Ui.StartLoggedIn();
            InsertRow();
            Ui.Run(() => Ui.Click(main, "btnInquiryData"));
            Form list = Ui.Screen("G02-08");
            // A card number other than Card finds nothing, which shows that the search filters by
            // number.
            Ui.Get<TextBox>(list, "txtJyukyushashoNo").Text = "11101234570";
            Assert.Equal(new[] { "該当するデータがありませんでした。" }, Ui.Run(() => Ui.Click(list, "btnSearch"), Ui.Ok));
            Ui.Get<TextBox>(list, "txtJyukyushashoNo").Text = Card;
            Ui.Run(() => Ui.Click(list, "btnSearch"));
            DataGridView grid = Ui.Get<DataGridView>(list, "grid");
            Assert.Equal(1, grid.RowCount);

            Ui.Run(() => ClickCell(grid, 0, "OnCellContentClick"));
            Form detail = Ui.Screen("G02-08-01");
            Assert.False(list.Visible);
            // Card is shown in full-width digits grouped 2-2-6-1: 11101234562 becomes
            // １１－１０－１２３４５６－２.
            Assert.Equal("１１－１０－１２３４５６－２", Ui.Get<TextBox>(detail, "txtJyukyushashoNo").Text);
            Assert.Equal("テスト　タロウ", Ui.Get<TextBox>(detail, "txtJyukyushaName").Text);
            // The three texts joined give the era, year and month of the claim month that
            // InsertRow copied from the system info.
            Assert.Equal("令和　７　４", Ui.Get<TextBox>(detail, "cboSeikyuYM").Text + Ui.Get<TextBox>(detail, "txtSeikyuY").Text + Ui.Get<TextBox>(detail, "txtSeikyuM").Text);
            Assert.True(detail.Controls.Find("panel1", true).Single().Controls.OfType<TextBox>().All(t => t.ReadOnly));

            // Each back button hides its own form and shows the one that opened it: detail to
            // list, then list to main.
            Ui.Run(() => Ui.Click(detail, "btnBack"));
            Assert.True(list.Visible);
            Ui.Run(() => Ui.Click(list, "btnBack"));
            Assert.True(main.Visible);
        }

        /// <summary>A roster row of the current claim month (令和7年4月), visit 令和7年3月10日, as データ入力 stores it.</summary>
        private static void InsertRow()
        {
            STClsTblRenmeibo renmeibo = STClsTblRenmeibo.GetInstance();
            renmeibo.InitDataTable();
            // Clone copies the table's columns without its rows, so the new row fits the schema
            // and leaves the loaded table untouched.
            DataRow dr = STClsTblRenmeibo.GetDataTable().Clone().NewRow();
            dr[STClsTblRenmeiboEntity.COL_JYUKYUSHASHO_NO] = Card;
            // A visit in March 2025 gives 診療年月 202503, the month StoredRow searches and the
            // default month of SearchShusei for the template claim month 令和7年4月.
            dr[STClsTblRenmeiboEntity.COL_JUSHIN_YMD] = "20250310";
            dr[STClsTblRenmeiboEntity.COL_HOKENSHA_NO] = "00138156";
            dr[STClsTblRenmeiboEntity.COL_HOKENSHA_NO_DIGIT] = 6;
            dr[STClsTblRenmeiboEntity.COL_HI_HOKENSHASHO_KIGO] = "123";
            dr[STClsTblRenmeiboEntity.COL_HI_HOKENSHASHO_NO] = "45";
            dr[STClsTblRenmeiboEntity.COL_JYUKYUSHA_NAME] = "テスト　タロウ";
            dr[STClsTblRenmeiboEntity.COL_SEIBT_CD] = 2;
            dr[STClsTblRenmeiboEntity.COL_BIRTH_YMD] = "20230110";
            dr[STClsTblRenmeiboEntity.COL_BIRTH_NENGO_CD] = 5;
            dr[STClsTblRenmeiboEntity.COL_DISP_BIRTH_YMD] = "令和 5年 1月10日";
            dr[STClsTblRenmeiboEntity.COL_SHINRYO_YM] = "202503";
            dr[STClsTblRenmeiboEntity.COL_SHINRYO_NENGO_CD] = 5;
            // The claim month and era come from the system info, so the row belongs to the current
            // claim month whatever the template holds.
            dr[STClsTblRenmeiboEntity.COL_SEIKYU_YM] = STClsTblSysInfo.GetSeikyuYm();
            dr[STClsTblRenmeiboEntity.COL_SEIKYU_NENGO_CD] = STClsTblSysInfo.GetNengo();
            dr[STClsTblRenmeiboEntity.COL_NYUGAI_KB_CD] = 2;
            dr[STClsTblRenmeiboEntity.COL_ICB_FTN_GK] = 1000;
            dr[STClsTblRenmeiboEntity.COL_MADO_FTN_GK] = 0;
            dr[STClsTblRenmeiboEntity.COL_MADO_FTN_CHECK] = "False";
            dr[STClsTblRenmeiboEntity.COL_KYOSE_CHECK] = "False";
            renmeibo.InsertOne(dr);
        }

        /// <summary>The stored row of the test card.</summary>
        private static DataRow StoredRow()
        {
            // Single throws unless exactly one row matches, so a store that duplicated the row
            // also fails.
            return STClsTblRenmeibo.GetInstance().JyokenSearch(Card, "202503", STClsTblRenmeiboEntity.COL_SHINRYO_YM).Rows.Cast<DataRow>().Single();
        }

        /// <summary>Main → データ修正, the card searched in the default 診療年月 (claim month − 1); the result grid.</summary>
        private static DataGridView SearchShusei(MainFrm main)
        {
            Ui.Run(() => Ui.Click(main, "btnShuseiData"));
            Form form = Ui.Screen("G02-03");
            Ui.Get<TextBox>(form, "txtJyukyushashoNo").Text = Card;
            Ui.Run(() => Ui.Click(form, "btnSearch"));
            return Ui.Get<DataGridView>(form, "grid");
        }

        /// <summary>Clicks a cell of the first row and edits it through the editing control the click opens.</summary>
        private static void EditCell(DataGridView grid, int column, Action<Control> edit)
        {
            Ui.Run(() =>
            {
                ClickCell(grid, column, "OnCellClick");
                // The click must already have opened the editor; without edit mode, EditingControl
                // is null.
                Assert.True(grid.IsCurrentCellInEditMode);
                edit(grid.EditingControl);
                // EndEdit commits the editing control's value to the cell, so the grid holds the
                // new value before 登録 is pressed.
                grid.EndEdit();
            });
        }

        /// <summary>A mouse click on a cell of the first row: the cell becomes current and the grid raises the named click event (OnCellClick, or OnCellContentClick on a button).</summary>
        private static void ClickCell(DataGridView grid, int column, string raise)
        {
            grid.CurrentCell = grid[column, 0];
            // OnCellClick and OnCellContentClick are protected on DataGridView, so they are
            // reached by reflection; a misspelt name makes GetMethod return null and Invoke throw.
            typeof(DataGridView).GetMethod(raise, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, 0) });
        }

        /// <summary>Picks the date in the calendar dialog.</summary>
        private static void PickDate(Form calendar, DateTime date)
        {
            // SetDate selects the day; setting DialogResult on the modal dialog closes it with OK,
            // as its OK button would.
            calendar.Controls.OfType<MonthCalendar>().Single().SetDate(date);
            calendar.DialogResult = DialogResult.OK;
        }
    }
}
