/*
 * Shows a borderless, always-on-top window that loads one of three web pages, slides it up from
 * the bottom of the primary screen, and later adds a close button. Load picks the page, runs the
 * slide and starts the timer; the first tick adds the button and stops the timer, and clicking the
 * button closes the form.
 */
namespace AlibabaRank
{
    using System;

    public class frmShowAD : System.Windows.Forms.Form
    {
        private string[] ads = new string[] { "http://www.ads.example/ad.html", "http://www.ads.example/ad1.html", "http://www.promo.example/ad.html" };
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            base.SuspendLayout();
            this.webBrowser1.Location = new System.Drawing.Point(-20, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new System.Drawing.Size(340, 280);
            this.webBrowser1.TabIndex = 0;
            this.timer1.Enabled = true;
            this.timer1.Interval = 20000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(310, 280);
            base.Controls.Add(this.webBrowser1);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            base.Name = "frmShowAD";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            this.Text = "frmShowAD";
            base.TopMost = true;
            base.Load += new System.EventHandler(this.frmShowAD_Load);
            base.ResumeLayout(false);
        }

        public frmShowAD()
        {
            this.InitializeComponent();
            // This static flag turns off cross-thread checks for every control in the process, not
            // just this form.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
        }

        private void frmShowAD_Load(object sender, EventArgs e)
        {
            // Millisecond runs 0 to 999, so the modulus picks one of the ads.
            string s = this.ads[System.DateTime.Now.Millisecond % this.ads.Length];
            this.webBrowser1.Navigate(s);
            // With a 310-pixel-wide form, this leaves a 10-pixel gap at the right of the working
            // area.
            this.Left = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - 320;
            this.Top = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
            base.Show();
            this.webBrowser1.Left = -20;
            // Each pass raises the form one pixel, and 280 passes match the 280-pixel client
            // height. DoEvents lets the form repaint between the 10 ms sleeps.
            for (int i = 0; i < 280; ++i)
            {
                this.Top--;
                System.Threading.Thread.Sleep(10);
                System.Windows.Forms.Application.DoEvents();
            }
            this.timer1.Start();
        }

        /// <summary>
        /// The tick fires 20000 ms after the timer starts.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            System.Windows.Forms.Button button = new System.Windows.Forms.Button();
            button.Text = "关闭";
            // The browser sits at -20, so on the form the button spans x 245 to 305.
            button.Location = new System.Drawing.Point(265, 5);
            button.Size = new System.Drawing.Size(60, 23);
            button.Click += new System.EventHandler(this.btn_click);
            this.webBrowser1.Controls.Add(button);
            button.Show();
            this.timer1.Stop();
            this.timer1.Enabled = false;
        }
        private void btn_click(object sender, EventArgs e)
        {
            base.Close();
        }

        private System.Windows.Forms.WebBrowser webBrowser1;

        private System.Windows.Forms.Timer timer1;
    }
}
