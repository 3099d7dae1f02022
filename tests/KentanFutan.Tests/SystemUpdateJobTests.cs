namespace KentanFutan.Tests
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;
    using KentanFutan.Window.MainFrm;
    using Xunit;
    using Xunit.Abstractions;

    [Collection("KentanFutan.db")]
    public class SystemUpdateJobTests
    {
        private readonly ITestOutputHelper _out;
        public SystemUpdateJobTests(ITestOutputHelper o) { _out = o; }

        [Fact]
        public void Probe()
        {
            Assembly a = Assembly.GetEntryAssembly();
            _out.WriteLine("entry=" + (a == null ? "null" : a.Location));
            _out.WriteLine("cwd=" + Environment.CurrentDirectory);
            _out.WriteLine("base=" + AppDomain.CurrentDomain.BaseDirectory);
            _out.WriteLine("proc=" + Process.GetCurrentProcess().ProcessName);
            _out.WriteLine("desk=" + Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            MainFrm main = Ui.StartLoggedIn();
            Ui.Click(main, "btnSystemUpdate");
            Form f = Ui.Screen("G02-05");
            var shown = Ui.Run(() => Ui.Click(f, "btnSelect"), d => { foreach (Control c in d.Controls) _out.WriteLine(c.GetType() + " " + c.Name + " " + c.Text); d.Close(); });
        }
    }
}
