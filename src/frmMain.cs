/*
 * Keeps a list of search keywords and, for each one, finds where a given company's offers first
 * appear in the paged results of an online offer search. A search click copies the form's filters
 * into shared fields, then starts one background thread per grid row. GetRank fetches pages in
 * turn, cuts out the offer list with regular expressions, and reports progress and the found
 * position through SetValue, which moves the grid writes onto the UI thread. Keywords, company
 * name and page count are kept in an INI file beside the executable, read on load and written on
 * close. A timer reloads an embedded ad page and reopens a separate ad window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Sonic.PickHttp;
using System.Text.RegularExpressions;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Runtime.InteropServices;

namespace AlibabaRank
{
    public partial class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 添加关键词
        /// </summary>
        private void btnAddKeyword_Click(object sender, EventArgs e)
        {
            // Trimmed so leading or trailing spaces neither slip past the duplicate check nor
            // become part of the keyword.
            string key = txtKeyWord.Text.Trim();
            AddKeyWord(key);
            // Focus and selection return to the box so the next keyword can be typed over the last
            // one. The designer makes this button the form's AcceptButton, so Enter adds a keyword
            // too.
            txtKeyWord.Focus();
            txtKeyWord.SelectAll();
        }
        /// <summary>
        /// Shared by manual entry, the saved list on load and file import, so all three get the
        /// same empty and duplicate checks.
        /// </summary>
        private void AddKeyWord(string key)
        {
            if (key.Length < 1)
            {
                MessageBox.Show("你用空白去搜索，看阿里理你不", "无关键词", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            foreach (DataGridViewRow dgvr in dgvShowInfo.Rows)
            {
                // The comparison ignores case through ToLower. With "Shoes" listed, "shoes" is
                // rejected and the existing row is selected.
                if (dgvr.Cells[1].Value.ToString().ToLower() == key.ToLower())
                {
                    MessageBox.Show("此关键词已经添加了，不能重复添加", "重复", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    dgvr.Selected = true;
                    return;
                }
            }
            // The four values fill ID, keyword, page and pagerank in column order, leaving rank
            // and Url empty. The number is count+1, so with three rows the new row shows 4.
            object[] s = { dgvShowInfo.Rows.Count + 1, key, "", "" };
            dgvShowInfo.Rows.Add(s);
        }


        /// <summary>
        /// 查询
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Kept in a field because every worker thread reads it while matching pages.
            CompName = txtCompName.Text.Trim();
            if (dgvShowInfo.Rows.Count < 1)
            {
                MessageBox.Show("一个关键词都没有，你查给我看看", "无关键词", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (CompName.Length < 5)
            {
                MessageBox.Show("公司名称也不写清楚，你叫我查哪个", "无公司名", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            try
            {
                // Any non-numeric text falls back to 20, and the box is reset to match.
                MaxPage = int.Parse(txtMaxPage.Text);
            }
            catch
            {
                MaxPage = 20;
                txtMaxPage.Text = "20";
            }
            // All fragments are cleared first so an option unchecked since the last search does
            // not carry over.
            Alionline = Alipay = mixWholesale = tags = CreditFlag = sort = "";
            if (chkonlineStatus.Checked)
                Alionline = "&onlineStatus=yes";
            if (chkOnlyAlipay.Checked)
                Alipay = "&isOnlyAlipay=true";
            if (chkmixWholesale.Checked)
                mixWholesale = "&mixWholesale=true";
            if (chktags.Checked)
                tags = "&&tags=1538";
            if (chkCreditFlag.Checked)
                CreditFlag = "&isCreditFlag=true";
            // Index 0 leaves sort empty, so no sort parameter is sent.
            if (cmbSort.SelectedIndex == 1)
                sort = "&sortType=saleQuantity&descendOrder=true";
            if (cmbSort.SelectedIndex == 2)
                sort = "&sortType=price&descendOrder=false";
            if (cmbSort.SelectedIndex == 3)
                sort = "&sortType=price&descendOrder=true";

            // Each row gets its own STA background thread, which receives the row object.
            // Background threads do not keep the process alive after the form closes. The shared
            // fields above must be set before these threads start, because GetRank reads them on
            // every page.
            foreach (DataGridViewRow dgvr in dgvShowInfo.Rows)
            {
                dgvr.Cells["url"].Value = "查询中请稍候";
                ParameterizedThreadStart pts = new ParameterizedThreadStart(GetRank);
                Thread th = new Thread(pts);
                th.IsBackground = true;
                th.SetApartmentState(ApartmentState.STA);
                th.Start(dgvr);
            }
        }
        /// <summary>
        /// Runs on a worker thread for one row. It walks pages 1 to MaxPage and stops at the first
        /// page whose offer list contains CompName, at a short response, or after the last page.
        /// </summary>
        private  void GetRank(object  dr )
        {
            //免编码Post类
            PickData pick = new PickData();

            DataGridViewRow dgvr = (DataGridViewRow)dr;

            // {0} takes the hex-coded keyword, {1} to {6} take the filter fragments and {7} the
            // page number. The rank arithmetic below relies on pageSize=40.
            string url = "http://search.china.alibaba.com/selloffer/-{0}.html?industryFlag=commodity&pageSize=40&n=y&from=industrySearch&offset=4&beginPage={7}&filt=y{1}{2}{3}{4}{5}{6}";
         
            for (int i = 1; i <= MaxPage; i++)
            {
                // Status writes pass rank, pagerank and page as 0 and put the message in the Url
                // column.
                SetValue(dgvr.Index, 0, "正在查询第" + i.ToString() + "页", 0, 0);
                //新地址格式
                string purl = string.Format(url,
                                    CodeKeyWord(dgvr.Cells[1].Value.ToString().Trim()),
                                    Alionline,
                                    Alipay,
                                    CreditFlag,
                                    mixWholesale,
                                    tags,
                                    sort,
                                    i.ToString());

                //采集网页
               string StrSource = pick.PickGetHttpData(purl);
                // A body under 30 characters is treated as a refusal, which ends this row's search
                // without trying further pages.
                if (StrSource.Length < 30)
                {
                    SetValue(dgvr.Index, 0, "查询过程中发生了错误，可能查询次数太多，服务器拒绝，请过一段时间再查", 0, 0);
                    return;
                }
                Regex rg;
                //裁剪出列表部分
                try
                {
                    // Keeps only the span from the offer list's opening ul to the script variable
                    // after it, so the company name appearing elsewhere on the page is not
                    // counted.
                    rg = new Regex("<ul\\sclass=\"sw-mod-popOfferImgs\">[\\s\\S]+?var\\scoaseParam");
                    // If the pattern finds nothing, Value is empty and the name test fails, so the
                    // loop moves to the next page. An empty CompName also never matches, because
                    // IndexOf of an empty string returns 0 and the test needs more than 0.
                    StrSource = rg.Match(StrSource).Value;

                    //过滤其它链接
                    if (StrSource.IndexOf(CompName) > 0)
                    {
                        // Each ul block inside the span is taken as one offer, and the first block
                        // holding the name gives the position.
                        rg = new Regex("<ul[\\s\\S]+?</ul>");
                        MatchCollection ms = rg.Matches(StrSource);
                        for (int k = 0; k < ms.Count; k++)
                        {
                            if (ms[k].Value.IndexOf(CompName) > 0)
                            {
                                int pagerank = k + 1;
                                // Example: page 3 with block index 4 gives pagerank 5 and total
                                // (3-1)*40+4+1 = 85. k is overwritten with the total, and the
                                // break right after ends the loop.
                                k = (i - 1) * 40 + k + 1;
                                SetValue(dgvr.Index, k, purl, pagerank, i);
                                break;
                            }
                        }
                        // Returns once the name is inside the span, even if no single block held
                        // it. In that case the row keeps its last status text.
                        return;
                    }
                }
                catch { }
                               
                // Exceptions inside the try are swallowed and the loop continues with the next
                // page. This line is reached on the final page only when no page matched or
                // failed, so it posts the not-found message.
                if (i == MaxPage)
                {
                    SetValue(dgvr.Index, 0, "加油哦，在前" + MaxPage.ToString() + "页没有找到", 0,0);
                }
            }
        }

        /// <summary>
        /// 将字符编码成16--ASC
        /// </summary>
        private string CodeKeyWord(string KeyWord)
        {
            // Bytes come from the system's default ANSI code page. Each byte is written as
            // uppercase hex without padding: "ab" gives 6162, while a byte of 0x09 gives the
            // single digit 9.
            byte[] byStr = System.Text.Encoding.Default.GetBytes(KeyWord);
            StringBuilder sb = new StringBuilder();
            foreach (byte b in byStr)
            {
                sb.Append(Convert.ToString(b, 16).ToUpper());
            }
            return sb.ToString();
        }

        /// <summary>
        /// Has the same signature as SetValue so Invoke can call it again on the UI thread.
        /// </summary>
        delegate void SetGridValue(int rowindex, int rank, string url ,int pagerank ,int page);
        private void SetValue(int rowindex,int rank,string url,int pagerank,int page)
        {
            //跨线程
            if (dgvShowInfo.InvokeRequired)
            {
                // Invoke blocks the worker until the UI thread has run SetValue, so one row's
                // updates arrive in order.
                dgvShowInfo.Invoke(new SetGridValue(SetValue), rowindex, rank, url, pagerank, page);
            }
            else
            {
                // A row deleted while its search runs has left the grid, and its writes are dropped.
                if (rowindex < 0 || rowindex >= dgvShowInfo.Rows.Count)
                    return;
                dgvShowInfo.Rows[rowindex].Cells["page"].Value = page;
                dgvShowInfo.Rows[rowindex].Cells["url"].Value = url;
                dgvShowInfo.Rows[rowindex].Cells["rank"].Value = rank;
                dgvShowInfo.Rows[rowindex].Cells["pagerank"].Value = pagerank;
            }
        }

        private void dgvShowInfo_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
            // A header double-click gives RowIndex -1, and an empty cell gives a null Value. Both
            // throw and are caught. The length test lets links through and skips short status
            // texts such as the waiting message.
            string url = dgvShowInfo.Rows[e.RowIndex].Cells["url"].Value.ToString();
            if (url.Length > 10)
            {
                System.Diagnostics.Process.Start(url);
               }
            }
            catch { }
        }
        ///<summary>
        /// 删除
        ///</summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // With no row selected, SelectedRows[0] throws and the catch turns the click into
                // a no-op. The remaining rows are then renumbered from 1 so ID stays continuous.
                dgvShowInfo.Rows.Remove(dgvShowInfo.SelectedRows[0]);
                for (int i = 0; i < dgvShowInfo.Rows.Count; i++)
                {
                    dgvShowInfo.Rows[i].Cells[0].Value = i + 1;
                }
            }
            catch { }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            //保存关键词列表
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < dgvShowInfo.Rows.Count; i++)
            {
                // Each keyword is followed by a tab, e.g. "a\tb\t". Loading splits on tab with
                // empty entries removed, so the trailing tab adds nothing.
                sb.Append(dgvShowInfo.Rows[i].Cells[1].Value.ToString() + "\t");
            }
            //写入配置文件
            WritePrivateProfileString("Company", "Name", txtCompName.Text, Application.StartupPath + "/config.ini");
            // The INI file sits beside the executable. The three keys written here are the ones
            // frmMain_Load reads back.
            WritePrivateProfileString("KeyWord", "key", sb.ToString(), Application.StartupPath + "/config.ini");
            WritePrivateProfileString("Pars", "MaxPage", txtMaxPage.Text, Application.StartupPath + "/config.ini");

            // Opens a web page in the default browser every time the form closes.
            Process.Start("http://www.maker.example");
        }
        #region 读取写入配置文件
        /// <summary>
        /// Win32 INI helpers from kernel32. The read function returns the number of characters
        /// copied, which the keyword loop in frmMain_Load compares against the buffer size.
        /// </summary>
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key
            , string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key
            , string def, StringBuilder retVal, int size, string filePath);
        #endregion 读取写入配置文件
        
        //最大查询页数
        private int MaxPage = 20;
        /// <summary>
        /// btnSearch_Click copies these from the form, and every GetRank thread reads them. Each
        /// filter string holds a query-string fragment or is empty.
        /// </summary>
        private string CompName = "";
        private string Alionline = "";//是否在线
        private string Alipay = "";////是否支付宝
        private string CreditFlag = "";//
        private string mixWholesale = "";//是否混批
        private string tags = "";//是否厂家
        private string sort = "";//是否排序

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Past a fixed cutoff the app exits before anything else loads.
            if (DateTime.Now > DateTime.Parse("2013-12-31"))
            {
                MessageBox.Show("此版已过期，请到http://www.maker.example下载新版", "提示");
                Application.Exit();
                return;
            }
            //广告
            webBrowserAD.Navigate("http://www.maker.example/ads/baidu589.html");
            new Thread(new ThreadStart(delegate
            {
                #region 检查更新
                //免编码Post类
                PickData pick = new PickData();
                string NewVer = pick.PickGetHttpData("http://www.maker.example/dataconverter/1688rank.asp");
                string Ver = Application.ProductVersion.Replace(".", "");
                try
                {
                    if (int.Parse(NewVer) > int.Parse(Ver))
                    {
                        if (MessageBox.Show("发现新版，但当前版还可以使用，是否下载新版", "发现新版", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            Process.Start("http://www.maker.example/dataconverter");
                        }
                    }
                }
                catch { }
                #endregion
            })).Start();

            // The 100-character buffer limits the company name read back to 99 characters.
            StringBuilder sb = new StringBuilder(100);
            GetPrivateProfileString("Company", "Name", "", sb, 100, Application.StartupPath + "/config.ini");
            txtCompName.Text = sb.ToString();

            sb = new StringBuilder(2000);
            // A full buffer means the saved keyword list was cut, so the buffer doubles until it fits.
            while (GetPrivateProfileString("KeyWord", "key", "", sb, sb.Capacity, Application.StartupPath + "/config.ini") == sb.Capacity - 1)
                sb = new StringBuilder(sb.Capacity * 2);

            // Each saved keyword goes through AddKeyWord, so duplicates in the file are dropped
            // with a message.
            foreach (string s in sb.ToString().Split("\t".ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
            {
                AddKeyWord(s);
            }

            sb = new StringBuilder(12);
            // A size of 12 leaves room for any int page count plus the terminator.
            GetPrivateProfileString("Pars", "MaxPage", "", sb, 12, Application.StartupPath + "/config.ini");
            try
            {
                // Parsing and reformatting normalises the text, and a missing or bad value becomes
                // the default 20.
                txtMaxPage.Text = int.Parse(sb.ToString()).ToString();
            }
            catch { txtMaxPage.Text = "20"; }

            ToolTip tt = new ToolTip();
            tt.SetToolTip(dgvShowInfo, "双击列可打开链接\r\n点击关键词可编辑关键词");
            tt.ToolTipTitle = "操作提示";

            cmbSort.SelectedIndex = 0;
            Show();

            ShowADWindow(sender,  e);
        }

        /// <summary>
        /// The ad form runs its own message loop on a background STA thread. It stays responsive
        /// separately from the main form and ends with the process.
        /// </summary>
        private void ShowADWindow(object sender, EventArgs e)
        {
            //广告窗口
            if (Application.OpenForms["frmShowAD"] == null)
            { 
                // OpenForms is checked by form name, so a second window is not started while one
                // is open.
                ThreadStart ts = new ThreadStart(delegate
                {
                    Application.Run(new frmShowAD());
                });
                Thread th = new Thread(ts);
                th.IsBackground = true;
                th.SetApartmentState(ApartmentState.STA);
                th.Start();
            }          
        }
        /// <summary>
        /// The designer enables this timer with a 300000 ms interval. Every five minutes the ad
        /// page is reloaded and the ad window is reopened if it was closed.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                //广告刷新
                this.webBrowserAD.Refresh();
            }
            catch { }
            ShowADWindow(sender, e);
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            MessageBox.Show("这是一个免费程序，你可以自由自制与使用，但不能用于商业用途\r\n如需要订制程序请联系QQ12345678，如果要获取更新请关注http://www.maker.example", "关于");
            Process.Start("http://www.maker.example");
        }

        private void btnGive_Click(object sender, EventArgs e)
        {
            MessageBox.Show("每一个程序从设计、出品到后期的维护都花费了大量作者的心血，\r\n如果本程序给你带了方便，且愿意捐赠作者，作者的支付宝为author@maker.example或联系QQ12345678", "捐赠");
        }
        /// <summary>
        /// 导入
        /// </summary>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "文本文件|*.txt";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The file is read in the system's default code page and split on CR, LF, tab,
                // semicolon and comma. Each piece is trimmed and passed to AddKeyWord, so every
                // duplicate raises the duplicate message and a piece of only spaces raises the
                // empty-keyword warning.
                foreach (string s in File.ReadAllText(ofd.FileName, Encoding.Default).Split("\r\n\t;,".ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
                {
                    AddKeyWord(s.Trim());
                }
            }
        }
    }
}
