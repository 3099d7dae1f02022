/*
 * Drives the data backup/restore screen (G02-06) and the data erase screen (G02-09) from a
 * logged-in main form through the Ui helper. Each test checks the message texts shown and the
 * roster table in the SQLite database. The "KentanFutan.db" collection keeps these tests from
 * running in parallel with the other tests of that collection that share the database. Rows are
 * inserted through the roster table class and read back with one ordered query. Controls that
 * offer no public way to be driven are reached by reflection.
 */
namespace KentanFutan.Tests
{
    using System;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using KentanFutan.Class.Singleton;
    using KentanFutan.Class.Singleton.Table;
    using KentanFutan.Class.Static;
    using KentanFutan.Window.MainFrm;
    using KentanFutanLibrary.Class.Singleton;
    using Xunit;

    /// <summary>Jobs of データバックアップ／復元 (G02-06) and データの消去 (G02-09).</summary>
    [Collection("KentanFutan.db")]
    public class BackupEraseJobTests
    {
        /// <summary>
        /// Ordered by Seq so two dumps of the same rows compare equal as text.
        /// </summary>
        private const string Rows = "SELECT * FROM TBL_RENMEIBO ORDER BY Seq";

        private static readonly string BackupDir = Path.Combine(Ui.RunDir, "バックアップファイル");

        [Fact]
        public void BackupEraseRestoreBringsRowsBack()
        {
            MainFrm main = Ui.StartLoggedIn();
            AddRow("11101234567", "202504");
            AddRow("11101234568", "202505");
            AddRow("11101234569", "202506");
            string before = Dump();
            // Emptying the backup folder first leaves the one file this backup writes as the only
            // match for Single below.
            if (Directory.Exists(BackupDir)) { Directory.Delete(BackupDir, true); }

            // Backup 令和7年4月～5月: 始期 from the list, 終期 typed.
            Ui.Click(main, "btnDataBackUp");
            Form backup = Ui.Screen("G02-06");
            Ui.Click(backup, "btnStart");
            ListBox list = Ui.Get<ListBox>(backup, "lstStartYM");
            list.SelectedIndex = 0;
            ClickList(list);
            SetMonth(backup, "End", "7", "5");
            // The expected array lists each message box text in order, here a single box answered
            // with Ui.Ok, after which the backup form is disposed.
            Assert.Equal(new[] { "データのバックアップが完了しました。" }, Ui.Run(() => Ui.Click(backup, "btnBackupEnter"), Ui.Ok));
            Assert.True(backup.IsDisposed);
            // The file name carries the range 202504 to 202505, built from the start picked in the
            // list and the typed end.
            string file = Directory.GetFiles(BackupDir, "1311234569_202504_202505bk_*.bk").Single();
            Assert.DoesNotContain("11101234567", File.ReadAllText(file));
            Assert.Equal(STClsCommonString.GetInstance().ToWide(STClsTblNenSeiMst.GetWarekiYMD(DateTime.Today.ToString("yyyyMMdd"), -1)), Ui.Get<TextBox>(main, "txtDataBackUpYMD").Text);

            // Erase the same range.
            Ui.Click(main, "btnEraseData");
            Form erase = Ui.Screen("G02-09");
            DataGridViewRow counted = Ui.Get<DataGridView>(erase, "grid").Rows[0];
            // The erase grid counts rows per claim month; its first row is 令和7年4月 with the one row
            // added for 202504.
            Assert.Equal(new object[] { "令和 7年 4月", "1件" }, new[] { counted.Cells[0].FormattedValue, counted.Cells[1].FormattedValue });
            SetMonth(erase, "Start", "7", "4");
            SetMonth(erase, "End", "7", "5");
            Assert.Equal(new[] { "本当に消去してもよろしいでしょうか？", "2件のデータの消去が完了しました。" }, Ui.Run(() => Ui.Click(erase, "btnEnter"), Ui.Yes, Ui.Ok));
            // Erasing 4月 to 5月 removes the 202504 and 202505 rows, leaving only the 202506 row.
            Assert.Single(STClsSQLiteConnect.GetInstance().SQLSelect(Rows).Table.Rows);

            // Restore from the file.
            Ui.Click(main, "btnDataBackUp");
            backup = Ui.Screen("G02-06");
            Ui.Run(() => Ui.Click(backup, "btnSelect"), f => ChooseFile(f, file));
            Assert.Equal(file, Ui.Get<TextBox>(backup, "txtDrive").Text);
            var shown = Ui.Run(() => Ui.Click(backup, "btnFukugenEnter"), Ui.Yes, Ui.Ok);
            Assert.Equal("選択されたファイルには、\r\n令和 7年 4月 ～ 令和 7年 5月までの\r\nデータが ２件、存在しています。\r\n復元してよろしいですか？", shown[0]);
            Assert.Equal("データの復元が完了しました。\r\n\r\n復元 [２] 件\r\n削除 [０] 件", shown[1]);
            // The restore puts back both rows with every column, Seq included, so the dump equals
            // the one taken before the backup.
            Assert.Equal(before, Dump());
        }

        [Fact]
        public void BackupAndRestoreRefuseBadInput()
        {
            MainFrm main = Ui.StartLoggedIn();
            Ui.Click(main, "btnDataBackUp");
            Form backup = Ui.Screen("G02-06");
            SetMonth(backup, "Start", "7", "5");
            SetMonth(backup, "End", "7", "4");
            // A start of 令和7年5月 after an end of 令和7年4月 is refused with one message box.
            Assert.Equal(new[] { "始期、終期が正しく入力されていません。" }, Ui.Run(() => Ui.Click(backup, "btnBackupEnter"), Ui.Ok));

            Assert.Equal(new[] { "ファイルが選択されていません。" }, Ui.Run(() => Ui.Click(backup, "btnFukugenEnter"), Ui.Ok));

            string notBackup = Path.Combine(Ui.RunDir, "notbackup.bk");
            // A .bk file holding only a Seq header and one value; the select step rejects it as
            // not a backup and leaves the path box empty.
            File.WriteAllText(notBackup, "\"Seq\"\r\n\"1\"\r\n");
            Assert.Equal(new[] { "選択されたファイルは、\r\nバックアップファイルではありません。" }, Ui.Run(() => Ui.Click(backup, "btnSelect"), f => ChooseFile(f, notBackup), Ui.Ok));
            Assert.Equal(string.Empty, Ui.Get<TextBox>(backup, "txtDrive").Text);
        }

        [Fact]
        public void EraseRefusesStartBeforeReiwa()
        {
            MainFrm main = Ui.StartLoggedIn();
            AddRow("11101234567", "202504");
            Ui.Click(main, "btnEraseData");
            Form erase = Ui.Screen("G02-09");
            SetMonth(erase, "Start", "1", "4");
            SetMonth(erase, "End", "7", "4");
            // 令和1年4月 as the start is refused, and the single row stays in the table.
            Assert.Equal(new[] { "始期が正しく入力されていません。" }, Ui.Run(() => Ui.Click(erase, "btnEnter"), Ui.Ok));
            Assert.Single(STClsSQLiteConnect.GetInstance().SQLSelect(Rows).Table.Rows);
        }

        /// <summary>A roster row of the given claim month, as データ入力 stores it.</summary>
        private static void AddRow(string card, string seikyuYm)
        {
            STClsTblRenmeibo renmeibo = STClsTblRenmeibo.GetInstance();
            renmeibo.InitDataTable();
            // Clone copies the schema without any rows, so NewRow gives an empty row with every
            // column for InsertOne to store.
            DataRow dr = STClsTblRenmeibo.GetDataTable().Clone().NewRow();
            dr[STClsTblRenmeiboEntity.COL_JYUKYUSHASHO_NO] = card;
            dr[STClsTblRenmeiboEntity.COL_JUSHIN_YMD] = "20250410";
            dr[STClsTblRenmeiboEntity.COL_HOKENSHA_NO] = "00138156";
            dr[STClsTblRenmeiboEntity.COL_HOKENSHA_NO_DIGIT] = 6;
            dr[STClsTblRenmeiboEntity.COL_JYUKYUSHA_NAME] = "見本　花子";
            dr[STClsTblRenmeiboEntity.COL_SEIBT_CD] = 2;
            dr[STClsTblRenmeiboEntity.COL_BIRTH_YMD] = "20200101";
            dr[STClsTblRenmeiboEntity.COL_BIRTH_NENGO_CD] = 5;
            dr[STClsTblRenmeiboEntity.COL_SHINRYO_YM] = "202504";
            dr[STClsTblRenmeiboEntity.COL_SHINRYO_NENGO_CD] = 5;
            dr[STClsTblRenmeiboEntity.COL_SEIKYU_YM] = seikyuYm;
            dr[STClsTblRenmeiboEntity.COL_SEIKYU_NENGO_CD] = 5;
            dr[STClsTblRenmeiboEntity.COL_NYUGAI_KB_CD] = 2;
            dr[STClsTblRenmeiboEntity.COL_ICB_FTN_GK] = 1000;
            dr[STClsTblRenmeiboEntity.COL_MADO_FTN_GK] = 500;
            dr[STClsTblRenmeiboEntity.COL_MADO_FTN_CHECK] = "False";
            dr[STClsTblRenmeiboEntity.COL_KYOSE_CHECK] = "True";
            dr[STClsTblRenmeiboEntity.COL_DISP_BIRTH_YMD] = "令和 2年 1月 1日";
            renmeibo.InsertOne(dr);
        }

        /// <summary>Every roster row, every column, as text.</summary>
        private static string Dump()
        {
            DataTable table = STClsSQLiteConnect.GetInstance().SQLSelect(Rows).Table;
            // One line per row with the columns joined by '|', so any changed value, Seq included,
            // alters the text.
            return string.Join("\n", table.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
        }

        /// <summary>Types a 令和 claim month into the 始期 or 終期 boxes.</summary>
        private static void SetMonth(Form form, string which, string year, string month)
        {
            Ui.Get<ComboBox>(form, "cbo" + which + "YM").SelectedValue = 5;
            Ui.Get<TextBox>(form, "txt" + which + "Y").Text = year;
            Ui.Get<TextBox>(form, "txt" + which + "M").Text = month;
        }

        /// <summary>Raises the list's Click, as a click on its selected entry does.</summary>
        private static void ClickList(ListBox list)
        {
            // Control.OnClick is protected, so it is invoked by reflection to raise the Click
            // event the screen handles.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { EventArgs.Empty });
        }

        /// <summary>Answers Mono's file chooser: types the file name and presses its Open button.</summary>
        private static void ChooseFile(Form dialog, string path)
        {
            // The shown form is Mono's file chooser, whose private owner field holds the
            // FileDialog. That dialog's private name box is then filled and its Open button
            // pressed, as a user would do.
            object owner = dialog.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
            Func<string, object> field = name => typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
            ((ComboBox)field("fileNameComboBox")).Text = path;
            ((Button)field("openSaveButton")).PerformClick();
        }
    }
}
