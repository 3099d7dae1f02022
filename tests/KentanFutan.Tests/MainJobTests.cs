namespace KentanFutan.Tests
{
    using System.Windows.Forms;
    using KentanFutan.Window.MainFrm;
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
        }
    }
}
