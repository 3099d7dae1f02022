namespace KentanFutan.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using KentanFutan.Class.Singleton.Table;
    using KentanFutan.Class.Static;
    using KentanFutan.Window.MainFrm;
    using KentanFutanLibrary.Class.Static;
    using Xunit;

    /// <summary>
    /// Jobs of プログラムの更新 (G02-05). The update swaps the running program, so it runs in a copy of the program's
    /// folder, each copy started as its own entry assembly in an application domain, as Program.Main starts it.
    /// </summary>
    [Collection("KentanFutan.db")]
    public class SystemUpdateJobTests
    {
        [Fact]
        public void UpdateRestartsTheNewerCopyWithTheData()
        {
            DirectoryInfo repo = new DirectoryInfo(Ui.RunDir);
            while (!Directory.Exists(Path.Combine(repo.FullName, "stubs"))) { repo = repo.Parent; }
            string update = Path.Combine(repo.FullName, "src", "bin", "Update", "net48", "KentanFutan.exe");
            Assert.True(File.Exists(update), "The newer program is built by: dotnet build src/KentanFutan.csproj -c Update -p:Version=1.0.1.0");
            string dir = Path.Combine(Ui.RunDir, "SystemUpdate");
            if (Directory.Exists(dir)) { Directory.Delete(dir, true); }
            Directory.CreateDirectory(dir);
            // The native SQLite library is linked, not copied: a second copy of it in this process crashes Mono.
            foreach (string file in Directory.GetFiles(Ui.RunDir).Where(f => !f.EndsWith(".db") && !f.EndsWith(".ini")))
            {
                if (file.EndsWith(".so")) { link(file, Path.Combine(dir, Path.GetFileName(file))); } else { File.Copy(file, Path.Combine(dir, Path.GetFileName(file))); }
            }
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = dir;
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Path.Combine(dir, "Desktop"));
            try
            {
                // The old copy: 選択 and 実行 from the main screen.
                string[] shown = RunCopy(dir, OldCopy, update);

                // The new copy was started with /OldPid and waits for this process: it is ended, and started below.
                Process restarted = Restarted(Path.Combine(dir, "KentanFutan.exe") + "\0/OldPid=" + Process.GetCurrentProcess().Id + "\0");
                Assert.NotNull(restarted);
                restarted.Kill();
                for (int i = 0; i < 50 && !restarted.HasExited; i++) { System.Threading.Thread.Sleep(100); }
                Assert.Equal(new[] { "プログラムの更新が完了しました。" + Environment.NewLine + Environment.NewLine + "ＯＫボタン押下後、システムを再起動します。" }, shown);
                Assert.Equal("1.0.0.0", FileVersionInfo.GetVersionInfo(Path.Combine(dir, "KentanFutan_old.exe")).FileVersion);
                Assert.Equal("1.0.1.0", FileVersionInfo.GetVersionInfo(Path.Combine(dir, "KentanFutan.exe")).FileVersion);
                Assert.True(File.Exists(Path.Combine(dir, "sysdt")) && File.Exists(Path.Combine(dir, "バックアップファイル", "S12.bk")));
                string[] main = RunCopy(dir, NewCopy, null);
                DateTime today = DateTime.Today;
                Assert.Equal(new[] { "令和　６年　５月", "令和" + Wide(today.Year - 2018) + "年" + Wide(today.Month) + "月" + Wide(today.Day) + "日", "１３１１２３４５６９", "1.0.1", "テスト　タロウ" }, main);
                Assert.False(File.Exists(Path.Combine(dir, "sysdt")) || File.Exists(Path.Combine(dir, "バックアップファイル", "S12.bk")));
                Assert.Contains("TargetPath=" + Path.Combine(dir, "KentanFutan.exe"), File.ReadAllLines(Path.Combine(dir, "Desktop", "県単一部負担金管理システム.lnk")));
                Assert.Contains("VersionBef=1.0.1.0", File.ReadAllLines(Path.Combine(dir, "KentanFutan.exe.ini")));
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
                Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", null);
            }
        }

        [Fact]
        public void UpdateRefusesNoFileAnotherProgramAndTheSameVersion()
        {
            MainFrm main = Ui.StartLoggedIn();
            Ui.Click(main, "btnSystemUpdate");
            Form screen = Ui.Screen("G02-05");
            Assert.Equal(new[] { "更新ファイルが選択されていません。" }, Ui.Run(() => Ui.Click(screen, "btnEnter"), Ui.Ok));
            Assert.Equal(new[] { "一部負担金システムファイルではありません。" }, Select(screen, Path.Combine(Ui.RunDir, "KentanFutan.Tests.dll"), Ui.Ok));
            Assert.Equal(new[] { "選択されたファイルは、現在のバージョンより" + Environment.NewLine + "古いため、実行できません。" }, Select(screen, Path.Combine(Ui.RunDir, "KentanFutan.exe"), Ui.Ok));
            Assert.Equal(string.Empty, Ui.Get<TextBox>(screen, "txtDrive").Text);
        }

        [System.Runtime.InteropServices.DllImport("libc")]
        private static extern int link(string oldpath, string newpath);

        /// <summary>選択: the path typed into the file dialog's name box, then Open; the answers follow.</summary>
        private static List<string> Select(Form screen, string path, params Action<Form>[] answers)
        {
            Action<Form> pick = d =>
            {
                d.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.Text.Length == 0).Text = path;
                d.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
            };
            return Ui.Run(() => Ui.Click(screen, "btnSelect"), new[] { pick }.Concat(answers).ToArray());
        }

        /// <summary>Runs the program in the folder as its entry assembly; the driver's result is returned.</summary>
        private static string[] RunCopy(string dir, CrossAppDomainDelegate driver, string update)
        {
            AppDomain domain = AppDomain.CreateDomain("KentanFutan", null, new AppDomainSetup { ApplicationBase = dir, ConfigurationFile = Path.Combine(dir, "KentanFutan.exe.config") });
            try
            {
                domain.SetData("update", update);
                domain.DoCallBack(driver);
                domain.ExecuteAssembly(Path.Combine(dir, "KentanFutan.exe"), new string[0]);
                Assert.Null(domain.GetData("error"));
                return (string[])domain.GetData("result");
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        /// <summary>The old copy as the user left it (institution, claim month, password 1234, one visit); then the update.</summary>
        private static void OldCopy()
        {
            STClsTblSysInfo.GetInstance().UpdateSysInfo("1", "1311234569", "0", "テスト医院");
            STClsTblSysInfo.GetInstance().UpdateSeikyuYm("202405", 5);
            STClsTblSysInfo.GetInstance().GetReInfomation();
            STClsTblPassInfo.GetInstance().UpdateNowPassword(SClsCommonUtil.PasswordEncode2("1234"));
            STClsTblRenmeibo.GetInstance().InitDataTable();
            DataRow row = STClsTblRenmeibo.GetDataTable().NewRow();
            row.ItemArray = new object[] { 1L, "12100000012", "20240415", "06130017", 8, "123", "45", "テスト　タロウ", 1, "20230110", 5, "202404", 5, "202405", 5, 1, "", 1000, 0, false, false, "050110" };
            STClsTblRenmeibo.GetInstance().InsertOne(row);
            SessionProperty.SetLoginPasswordFlag(true);
            Drive(() =>
            {
                Form main = Ui.Screen("G01-01");
                if (main == null || !main.Visible) { return null; }
                Ui.Click(main, "btnSystemUpdate");
                Form screen = Ui.Screen("G02-05");
                List<string> shown = Select(screen, (string)AppDomain.CurrentDomain.GetData("update"));
                AnswerOk(shown);
                Ui.Click(screen, "btnEnter");
                return shown.ToArray();
            });
        }

        /// <summary>The new copy: login with the old password, then what the main screen shows and the roster.</summary>
        private static void NewCopy()
        {
            Drive(() =>
            {
                Form login = Ui.Screen("G01-01-01");
                if (login != null && login.Visible)
                {
                    Ui.Get<TextBox>(login, "txtPassword").Text = "1234";
                    Ui.Click(login, "btnOk");
                    return null;
                }
                Form main = Ui.Screen("G01-01");
                if (main == null || !main.Visible || !SessionProperty.GetLoginPasswordFlag()) { return null; }
                string[] shown = new[] { "txtSeikyuYM", "txtSystemUpdateYMD", "txtIryoKikanCd", "txtSystemVer" }.Select(name => Ui.Get<Control>(main, name).Text.Trim()).ToArray();
                DataTable roster = STClsTblRenmeibo.GetInstance().BackupDataSearch("19000101", "20991231").Table;
                return shown.Concat(roster.Rows.Cast<DataRow>().Select(r => r["JyukyushaName"].ToString())).ToArray();
            });
        }

        /// <summary>Runs the step on a timer once the program's loop runs, until it gives a result (or a minute passes), then ends the program.</summary>
        private static void Drive(Func<string[]> step)
        {
            Timer timer = new Timer { Interval = 200 };
            DateTime end = DateTime.Now.AddMinutes(1);
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                try
                {
                    string[] result = step();
                    if (result == null && DateTime.Now < end) { timer.Start(); return; }
                    AppDomain.CurrentDomain.SetData(result != null ? "result" : "error", result ?? (object)("Timed out; open: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.Name + " " + Ui.MessageText(f)))));
                }
                catch (Exception ex)
                {
                    AppDomain.CurrentDomain.SetData("error", ex.ToString());
                }
                SessionProperty.SetNonConfirmFlag(true);
                foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToArray()) { f.Close(); }
                Application.Exit();
            };
            timer.Start();
        }

        /// <summary>
        /// Answers each message box with OK as it opens, keeping its text. 実行 ends the program in its click: pumping
        /// messages after it (as Ui.Run does) would take the program's quit message under Mono.
        /// </summary>
        private static void AnswerOk(List<string> shown)
        {
            HashSet<Form> answered = new HashSet<Form>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && Ui.MessageText(f) != null && answered.Add(f)).ToArray())
                {
                    shown.Add(Ui.MessageText(f));
                    f.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
        }

        /// <summary>The process whose command line holds the text (the restarted copy).</summary>
        private static Process Restarted(string commandLine)
        {
            for (int i = 0; i < 100; i++)
            {
                foreach (Process p in Process.GetProcesses())
                {
                    string path = "/proc/" + p.Id + "/cmdline";
                    try { if (File.ReadAllText(path).Contains(commandLine)) { return p; } } catch (IOException) { }
                }
                System.Threading.Thread.Sleep(100);
            }
            return null;
        }

        /// <summary>A number as the main screen shows dates: two full-width places.</summary>
        private static string Wide(int value)
        {
            return new string(value.ToString().PadLeft(2).Select(c => c == ' ' ? '　' : (char)(c - '0' + '０')).ToArray());
        }
    }
}
