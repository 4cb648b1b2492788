/*
 * Drives frmMain's timer1 by calling its protected OnTick through reflection and checks that a
 * tick opens a frmShowAD window only when none is open. The ad windows are owned by another
 * thread, so the test finds them through Application.OpenForms, polls with Ui.WaitFor and acts on
 * them through Invoke.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace AlibabaRank.Tests
{
    public class AdTests
    {
        /// <summary>
        /// Enumerating OpenForms throws InvalidOperationException if the collection changes
        /// mid-loop, so the method simply retries until one pass completes.
        /// </summary>
        static Form[] Ads()
        {
            try
            {
                return Application.OpenForms.Cast<Form>().Where(f => f.Name == "frmShowAD").ToArray();
            }
            catch (InvalidOperationException)
            {
                // The ad window's own thread changed the list meanwhile.
                return Ads();
            }
        }

        [Fact]
        public void TimerOpensOneAdWindowThatItsCloseButtonCloses()
        {
            using (frmMain form = Ui.ShowBehindExpiry())
            {
                Timer timer = Ui.Get<Timer>(form, "timer1");
                // OnTick is protected, so reflection raises the Tick event synchronously on the
                // test thread without the timer having to run.
                Action tick = () => typeof(Timer).GetMethod("OnTick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(timer, new object[] { EventArgs.Empty });
                Rectangle area = Screen.PrimaryScreen.WorkingArea;

                tick();
                // Waiting on Top as well as the count lets the window reach its final position
                // before its location is read; a 1280 by 1000 working area puts it at (960, 720).
                Ui.WaitFor(() => Ads().Length == 1 && Ads()[0].Top == area.Height - 280);
                Form ad = Ads().Single();
                Assert.Equal(new Point(area.Width - 320, area.Height - 280), ad.Location);

                // Its own timer shows the close button after 20 seconds; meanwhile no second window opens.
                tick();
                Func<Button> close = () => ad.Controls[0].Controls.OfType<Button>().SingleOrDefault(b => b.Text == "关闭");
                Ui.WaitFor(() => close() != null);
                Assert.Single(Ads());
                // The button belongs to the ad window's thread, so the click is marshalled there
                // through Invoke.
                ad.Invoke(new Action(() => close().PerformClick()));
                Ui.WaitFor(() => Ads().Length == 0);
                Assert.Empty(Ads());

                // A tick after the close opens a fresh window, so the closed one no longer counts
                // as open.
                tick();
                Ui.WaitFor(() => Ads().Length == 1 && Ads()[0].Top == area.Height - 280);
                // frmShowAD_Load ends just after its last step; a window closed before that stays open.
                Stopwatch settle = Stopwatch.StartNew();
                Ui.WaitFor(() => settle.ElapsedMilliseconds > 500);
                Ads()[0].Invoke(new Action(Ads()[0].Close));
                Ui.WaitFor(() => Ads().Length == 0);
            }
        }
    }
}
