/*
 * Drives the main screen's jobs through the real forms and checks what they show and store. Most
 * tests set up the database through the table singletons, open MainFrm or run Program.Main inside
 * Ui.Run, and pass handlers that answer, in order, the windows that open. Ui.Run returns the
 * message texts, which the tests compare. The tests share one database, so they sit in the
 * "KentanFutan.db" collection, and those that need a known start call Ui.FreshDatabase first. The
 * double-start test instead copies the built program to a temporary folder and drives two mono
 * processes, using xdotool to find windows by title and WaitFor to poll.
 */
namespace KentanFutan.Tests
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using KentanFutan.Class.Singleton;
    using KentanFutan.Class.Singleton.Table;
    using KentanFutan.Class.Static;
    using KentanFutan.Window.MainFrm;
    using KentanFutanLibrary.Class.Static;
    using Xunit;

    /// <summary>Jobs of the main screen: start, login, password change, status, exit.</summary>
    [Collection("KentanFutan.db")]
    public class MainJobTests
    {
        [Fact]
        public void MainScreenShowsClaimMonthFromDatabase()
        {
            MainFrm main = Ui.StartLoggedIn();
            Assert.Equal("令和　７年　４月", Ui.Get<TextBox>(main, "txtSeikyuYM").Text);

            // The other status fields show SysInfo's dates when the main screen is shown again.
            STClsTblSysInfo.GetInstance().UpdateToSysInfoData(STClsTblSysInfoEntity.COL_DATA_OUT_YMD, "20250510");
            STClsTblSysInfo.GetInstance().UpdateToSysInfoData(STClsTblSysInfoEntity.COL_SYS_UPDATE_YMD, "20240401");
            // 20190501 falls in the first year of 令和 (2019 − 2018 = 1), so the year reads １.
            STClsTblSysInfo.GetInstance().UpdateToSysInfoData(STClsTblSysInfoEntity.COL_DATA_BACKUP_YMD, "20190501");
            STClsTblSysInfo.GetInstance().GetReInfomation();
            main.Visible = false;
            Ui.Run(() => main.Visible = true);
            Assert.Equal("令和　７年　５月１０日", Ui.Get<TextBox>(main, "txtDataOutputYMD").Text);
            Assert.Equal("令和　６年　４月　１日", Ui.Get<TextBox>(main, "txtSystemUpdateYMD").Text);
            Assert.Equal("令和　１年　５月　１日", Ui.Get<TextBox>(main, "txtDataBackUpYMD").Text);
            // The institution code comes from the database state that StartLoggedIn leaves, shown
            // in full-width digits.
            Assert.Equal("１３１１２３４５６９", Ui.Get<TextBox>(main, "txtIryoKikanCd").Text);
        }

        [Fact]
        public void SecondCopyIsRefusedWhileTheFirstRuns()
        {
            // Two real processes in a copy of the built program, so the database and log are their own.
            string dir = Path.Combine(Path.GetTempPath(), "KentanFutan-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Every file but the database is copied, so the copies start without the test's
            // database.
            foreach (string file in Directory.GetFiles(Ui.RunDir).Where(f => !f.EndsWith(".db")))
            {
                File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
            }
            // The log is one file per day, named yyyyMMdd, so both copies write to the same file.
            string log = Path.Combine(dir, "Log", DateTime.Now.ToString("yyyyMMdd") + ".log");
            // The first copy gets no mono options, so its output is not redirected.
            using (Process first = StartCopy(dir, ""))
            {
                try
                {
                    // Both the start line in the log and the first copy's 確認 window must appear,
                    // so the first copy is running before the second starts.
                    Assert.True(WaitFor(() => File.Exists(log) && File.ReadAllText(log).Contains("▼県単独医療費助成\u3000一部負担金管理システム起動▼")));
                    Assert.True(WaitFor(() => FindWindow("確認") != null));

                    // Mono's trace prints the text of the second copy's message box.
                    using (Process second = StartCopy(dir, "--trace=M:System.Windows.Forms.MessageBox:Show "))
                    {
                        // Holds the id of the second copy's エラー window; it is set inside the
                        // wait's condition.
                        string error = null;
                        Assert.True(WaitFor(() => (error = FindWindow("エラー")) != null));
                        // Pressing Return closes the box, which lets the second copy exit within
                        // the 20 s wait.
                        Xdotool("key --window " + error + " Return");
                        Assert.True(second.WaitForExit(20000));
                        // The trace is read only after exit, so ReadToEnd returns all of it.
                        Assert.Contains("二重起動はできません。", second.StandardOutput.ReadToEnd());
                    }

                    Assert.False(first.HasExited);
                    // There must be exactly one start line, so the refused copy never logged a
                    // start.
                    Assert.Single(File.ReadAllLines(log), l => l.Contains("起動▼"));
                }
                finally
                {
                    // The process is ended and awaited before its folder is deleted.
                    first.Kill();
                    first.WaitForExit();
                    Directory.Delete(dir, true);
                }
            }
        }

        /// <summary>
        /// The handlers answer Yes to the first-start prompt, fill the password form, then press OK
        /// on two messages; shown therefore holds three texts.
        /// </summary>
        [Fact]
        public void FirstStartForcesPasswordChangeAndTheNextStartAsksForTheNewOne()
        {
            Ui.FreshDatabase();
            MainFrm main = new MainFrm();
            var shown = Ui.Run(
                main.Show,
                Ui.Yes,
                f =>
                {
                    // 0000 is accepted as the current password of a fresh database, and abc123
                    // keeps to the half-width alphanumeric rule.
                    Ui.Get<TextBox>(f, "txtNowPassword").Text = "0000";
                    Ui.Get<TextBox>(f, "txtNewPassword").Text = "abc123";
                    Ui.Get<TextBox>(f, "txtConfirmPassword").Text = "abc123";
                    Ui.Click(f, "btnChange");
                },
                Ui.Ok,
                Ui.Ok);
            Assert.StartsWith("システム初回起動時、", shown[0]);
            Assert.Equal("ログインパスワードの変更が完了しました。", shown[1]);
            // No institution yet: the warning, then the settings screen in place of the main screen.
            Assert.StartsWith("保険医療機関等コード、保険医療機関等名称が未登録です。", shown[2]);
            Assert.NotNull(Ui.Screen("G02-07"));
            Assert.False(main.Visible);

            // Next start: the login dialog refuses the old password and takes the new one.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) { f.Dispose(); }
            // The login flag is cleared so the next MainFrm asks for a password, and an
            // institution is registered so the first start's warning does not come back.
            SessionProperty.SetLoginPasswordFlag(false);
            STClsTblSysInfo.GetInstance().UpdateSysInfo("1", "1311234569", "0", "テスト医院");
            STClsTblSysInfo.GetInstance().GetReInfomation();
            main = new MainFrm();
            shown = Ui.Run(
                main.Show,
                f =>
                {
                    // Both tries happen in one handler: the wrong password's message is answered
                    // by the Ui.Ok after it, and the dialog stays open for the second try.
                    Ui.Get<TextBox>(f, "txtPassword").Text = "0000";
                    Ui.Click(f, "btnOk");
                    Ui.Get<TextBox>(f, "txtPassword").Text = "abc123";
                    Ui.Click(f, "btnOk");
                },
                Ui.Ok);
            // There is only one message, so the first-start prompt did not return.
            Assert.Equal(new[] { "パスワードが正しくありません。" }, shown);
            // The main screen's panel1 being enabled again shows that the login was accepted.
            Assert.True(Ui.Get<Panel>(main, "panel1").Enabled);
        }

        [Fact]
        public void LoginCancelAsksToQuitAndNoBringsThePromptBack()
        {
            Ui.FreshDatabase();
            STClsTblSysInfo.GetInstance().UpdateSysInfo("1", "1311234569", "0", "テスト医院");
            STClsTblSysInfo.GetInstance().GetReInfomation();
            // A changed, encoded password is stored so this start goes to the login dialog rather
            // than the first-start change.
            STClsTblPassInfo.GetInstance().UpdateNowPassword(SClsCommonUtil.PasswordEncode2("abc123"));
            MainFrm main = new MainFrm();
            var shown = Ui.Run(
                main.Show,
                f =>
                {
                    Assert.Equal("キャンセル(&C)", Ui.Get<Button>(f, "btnBack").Text);
                    Ui.Click(f, "btnBack");
                },
                Ui.No,
                f =>
                {
                    // While the login dialog is open, the main screen's panel stays disabled.
                    Assert.False(Ui.Get<Panel>(main, "panel1").Enabled);
                    Ui.Get<TextBox>(f, "txtPassword").Text = "abc123";
                    Ui.Click(f, "btnOk");
                });
            // The quit question is the only message; answering No brings the login dialog back for
            // the next handler.
            Assert.Equal(new[] { "システムを終了します。" + Environment.NewLine + "よろしいですか？" }, shown);
            Assert.True(main.Visible);
            Assert.True(Ui.Get<Panel>(main, "panel1").Enabled);
        }

        [Fact]
        public void PasswordChangeFromMenuStoresTheNewOneAndRefusesBrokenRules()
        {
            MainFrm main = Ui.StartLoggedIn();
            var shown = Ui.Run(
                () => Ui.Click(main, "btnChangePassword"),
                f =>
                {
                    Ui.Get<TextBox>(f, "txtNowPassword").Text = "0000";
                    // The new password is left empty on the first click, so the first refusal is
                    // about the missing new password.
                    Ui.Get<TextBox>(f, "txtConfirmPassword").Text = "xyz789";
                    Ui.Click(f, "btnChange");
                    // The hyphen breaks the half-width alphanumeric rule, giving the second
                    // refusal; each refusal takes one Ui.Ok.
                    Ui.Get<TextBox>(f, "txtNewPassword").Text = "xyz-789";
                    Ui.Click(f, "btnChange");
                    Ui.Get<TextBox>(f, "txtNewPassword").Text = "xyz789";
                    Ui.Click(f, "btnChange");
                },
                Ui.Ok,
                Ui.Ok,
                Ui.Ok);
            Assert.Equal(new[] { "新しいパスワードが入力されていません。", "新しいパスワードは半角英数字で入力してください。", "ログインパスワードの変更が完了しました。" }, shown);
            // The table holds the PasswordEncode2 form of the password, not its text.
            Assert.Equal(SClsCommonUtil.PasswordEncode2("xyz789"), STClsTblPassInfo.GetDataRow()[STClsTblPassInfoEntity.COL_NOW_PASSWORD]);
        }

        [Fact]
        public void ExitCompactsTheDatabaseDeletesTheWorkFolderAndLogs()
        {
            Ui.FreshDatabase();
            STClsTblSysInfo.GetInstance().UpdateSysInfo("1", "1311234569", "0", "テスト医院");
            STClsTblSysInfo.GetInstance().GetReInfomation();
            STClsSQLiteConnect conn = STClsSQLiteConnect.GetInstance();
            // Inserts 300 rows, each with 2000 hex characters from randomblob(1000), and then
            // deletes them, leaving free space that compacting can give back.
            conn.SQLExecute("INSERT INTO TBL_SKCS_MST (SkcsCd, SkcsName) WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 300) SELECT 'X' || i, hex(randomblob(1000)) FROM n");
            conn.SQLExecute("DELETE FROM TBL_SKCS_MST WHERE SkcsCd LIKE 'X%'");
            string db = Path.Combine(Ui.RunDir, "KentanFutan.db");
            long before = new FileInfo(db).Length;
            // Setting the login flag first means the run reaches the main screen without a
            // password entry.
            SessionProperty.SetLoginPasswordFlag(true);

            // The program as Program.Main runs it: システム終了, いいえ keeps it open, はい ends it.
            bool keptOpen = false;
            // ticks counts 100 ms waits, so 300 of them make the 30 s limit.
            int ticks = 0;
            System.Windows.Forms.Timer quit = new System.Windows.Forms.Timer { Interval = 100 };
            quit.Tick += (s, e) =>
            {
                Form main = Ui.Screen("G01-01");
                if (main == null || !main.Visible)
                {
                    // Not shown within 30 s: end the program's message loop rather than hang.
                    if (++ticks > 300) { Application.ExitThread(); }
                    return;
                }
                // The timer is disposed before the clicks so it does not fire again while the main
                // screen is driven.
                quit.Dispose();
                Ui.Click(main, "btnBack");
                // Read between the two clicks, after the first confirmation was answered No.
                keptOpen = main.Visible;
                Ui.Click(main, "btnBack");
            };
            quit.Start();
            // The timer was created on this thread before Program.Main starts its message loop, so
            // it fires inside that loop.
            var shown = Ui.Run(() => Program.Main(new string[0]), Ui.No, Ui.Yes);

            // Exactly two messages: one exit confirmation for each click.
            Assert.Equal(2, shown.Count);
            Assert.True(keptOpen);
            Assert.Empty(Application.OpenForms);
            Assert.True(new FileInfo(db).Length < before);
            // The work folder is per process, named by the process id.
            Assert.False(Directory.Exists(Path.Combine(Ui.RunDir, "Work", Process.GetCurrentProcess().Id.ToString())));
            string[] lines = File.ReadAllLines(Path.Combine(Ui.RunDir, "Log", DateTime.Now.ToString("yyyyMMdd") + ".log"));
            // The log is shared, so only lines tagged with this process id in brackets are
            // checked, and the last one must be the end line.
            string pid = "[" + Process.GetCurrentProcess().Id + "]";
            Assert.Contains("▲県単独医療費助成\u3000一部負担金管理システム終了▲", lines.Last(l => l.Contains(pid)));
        }

        /// <summary>Starts a copy of the program in the given folder under mono, on this display.</summary>
        private static Process StartCopy(string dir, string monoOptions)
        {
            // Output is redirected only when mono options are given, which is when the test reads
            // the trace.
            ProcessStartInfo info = new ProcessStartInfo("mono", monoOptions + "KentanFutan.exe")
            {
                WorkingDirectory = dir,
                UseShellExecute = false,
                RedirectStandardOutput = monoOptions.Length > 0,
            };
            return Process.Start(info);
        }

        /// <summary>The visible top-level window with the given title, or null.</summary>
        private static string FindWindow(string title)
        {
            // Lists the visible top-level window ids, then runs xdotool once per window to get its
            // name; the name's trailing newline is trimmed before the exact match.
            return Xdotool("search --onlyvisible --maxdepth 1 --name .*").Split('\n').Where(w => w.Length > 0).FirstOrDefault(w => Xdotool("getwindowname " + w).TrimEnd('\n') == title);
        }

        private static string Xdotool(string args)
        {
            ProcessStartInfo info = new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(info))
            {
                // All output is read before WaitForExit, so a full pipe cannot block the child.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        private static bool WaitFor(Func<bool> condition)
        {
            // Polls every 200 ms for up to 30 s; the condition is checked before each sleep, so a
            // condition already true returns at once.
            for (DateTime end = DateTime.Now.AddSeconds(30); DateTime.Now < end; Thread.Sleep(200))
            {
                if (condition()) { return true; }
            }
            return false;
        }
    }
}
