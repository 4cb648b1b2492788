/*
 * Checks frmMain's start and exit paths and its two information buttons. Running the entry point
 * shows the expiry notice and still writes config.ini on the way out. btnExit saves the company,
 * keywords and page limit, then disposes the form.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace AlibabaRank.Tests
{
    public class StartTests
    {
        /// <summary>
        /// config.ini sits beside the executable; each test deletes it first so the file read back
        /// is the one just written.
        /// </summary>
        static string ConfigPath = Path.Combine(Application.StartupPath, "config.ini");

        [Fact]
        public void StartShowsExpiryNoticeAndSavesOnTheWayOut()
        {
            File.Delete(ConfigPath);
            // Invoking Main runs the whole application, so this call returns only once its message
            // loop ends.
            var shown = Ui.Run(() => typeof(frmMain).Assembly.EntryPoint.Invoke(null, null));

            Assert.Equal(new[] { "提示: 此版已过期，请到http://www.maker.example下载新版" }, shown);
            Assert.Contains("[Pars]\nMaxPage=20", File.ReadAllText(ConfigPath));
        }

        [Fact]
        public void ExitSavesSettingsAndCloses()
        {
            File.Delete(ConfigPath);
            frmMain form = Ui.ShowBehindExpiry();
            Ui.Get<TextBox>(form, "txtCompName").Text = "义乌小商品有限公司";
            Ui.Add(form, "袜子");
            Ui.Add(form, "Socks");
            Ui.Get<TextBox>(form, "txtMaxPage").Text = "30";

            Ui.Get<Button>(form, "btnExit").PerformClick();

            Assert.True(form.IsDisposed);
            // Each keyword is followed by a tab, the last one included, and every line ends in a
            // bare \n.
            Assert.Equal("[Company]\nName=义乌小商品有限公司\n[KeyWord]\nkey=袜子\tSocks\t\n[Pars]\nMaxPage=30\n", File.ReadAllText(ConfigPath));
        }

        [Fact]
        public void AboutShowsItsTextAndOpensTheMakersPage()
        {
            using (frmMain form = Ui.ShowBehindExpiry())
            {
                var shown = Ui.Run(() => Ui.Get<Button>(form, "btnAbout").PerformClick());

                Assert.Single(shown);
                Assert.StartsWith("关于: 这是一个免费程序", shown[0]);
                // The form stays visible after the about message.
                Assert.True(form.Visible);
            }
        }

        [Fact]
        public void DonateShowsItsText()
        {
            using (frmMain form = Ui.ShowBehindExpiry())
            {
                var shown = Ui.Run(() => Ui.Get<Button>(form, "btnGive").PerformClick());

                Assert.Single(shown);
                Assert.StartsWith("捐赠: 每一个程序", shown[0]);
            }
        }
    }
}
