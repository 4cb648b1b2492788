/*
 * Runs 查询 over the keyword grid and checks the page, pagerank, rank and url that each row ends
 * with. Form builds a shown frmMain with a company, some keywords and a two-page limit. Search
 * clicks the button and polls until no row still shows progress text. The other tests cover four
 * cases. They change the result filter and sort order. They route requests through a recording
 * proxy to see that a deleted row's worker keeps going. They also check the warnings and fallbacks
 * for no keywords, the company check, a non-numeric page limit and a failing connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace AlibabaRank.Tests
{
    /// <summary>
    /// 查询, against the offer search stand-in that stubs/run starts and its offers file.
    /// </summary>
    public class SearchTests
    {
        /// <summary>
        /// {0} takes the keyword in the encoded form used in the expected rows, and {1} takes the
        /// 1-based page number; pageSize=40 is what makes rank = (page − 1) × 40 + pagerank.
        /// </summary>
        const string Address = "http://search.china.alibaba.com/selloffer/-{0}.html?industryFlag=commodity&pageSize=40&n=y&from=industrySearch&offset=4&beginPage={1}&filt=y";

        static frmMain Form(string company, params string[] keys)
        {
            frmMain form = Ui.ShowBehindExpiry();
            Ui.Get<TextBox>(form, "txtCompName").Text = company;
            foreach (string key in keys)
                Ui.Add(form, key);
            // Two pages keeps each search short and fixes the page count shown in the not-found
            // text.
            Ui.Get<TextBox>(form, "txtMaxPage").Text = "2";
            return form;
        }

        /// <summary>
        /// Presses 查询 and waits until each row has its answer: "page pagerank rank url" a row.
        /// </summary>
        static string[] Search(frmMain form)
        {
            DataGridView grid = Ui.Get<DataGridView>(form, "dgvShowInfo");
            Ui.Get<Button>(form, "btnSearch").PerformClick();
            Func<DataGridViewRow, string> url = r => r.Cells["url"].Value.ToString();
            // A row is finished once its url no longer holds the waiting text or a "正在查询第N页"
            // progress text.
            Ui.WaitFor(() => !grid.Rows.Cast<DataGridViewRow>().Any(r => url(r) == "查询中请稍候" || url(r).StartsWith("正在查询第")));
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["page"].Value + " " + r.Cells["pagerank"].Value + " " + r.Cells["rank"].Value + " " + url(r)).ToArray();
        }

        [Fact]
        public void SearchGivesEachKeywordItsRank()
        {
            using (frmMain form = Form("诸暨袜业有限公司", "袜子", "socks", "手套"))
            {
                // 袜子 at pagerank 3 on page 2 gives rank 40 + 3 = 43, and socks at pagerank 2 on
                // page 1 gives 2; 手套 is not found within 2 pages, so its numbers stay 0 and url
                // holds the not-found text.
                Assert.Equal(new[]
                {
                    "2 3 43 " + string.Format(Address, "E8A29CE5AD90", 2),
                    "1 2 2 " + string.Format(Address, "736F636B73", 1),
                    "0 0 0 加油哦，在前2页没有找到"
                }, Search(form));
            }
        }

        /// <summary>
        /// Hands each request on to the stand-in and notes its address.
        /// </summary>
        class Recorder : IWebProxy
        {
            /// <summary>
            /// Starts as the proxy that was current when the recorder was built, so requests still
            /// reach the same server and the test can put it back afterwards.
            /// </summary>
            public IWebProxy Next = WebRequest.DefaultWebProxy;
            public List<string> Asked = new List<string>();
            public ICredentials Credentials { get; set; }

            public Uri GetProxy(Uri destination)
            {
                // Search threads call this concurrently, so adding to the list is locked.
                lock (Asked)
                    Asked.Add(destination.ToString());
                return Next.GetProxy(destination);
            }

            public bool IsBypassed(Uri host)
            {
                return Next.IsBypassed(host);
            }
        }

        [Fact]
        public void DeletingARowWhileItIsSearchedLeavesItsThreadRunning()
        {
            // The test host lets an unhandled exception end a thread quietly, so the test looks
            // for the page that the deleted keyword's thread asks for after the row is gone.
            // 袜子 is found on page 2, well before 手套 has gone through 5 pages.
            Recorder recorder = new Recorder();
            WebRequest.DefaultWebProxy = recorder;
            try
            {
                using (frmMain form = Form("诸暨袜业有限公司", "手套", "袜子"))
                {
                    DataGridView grid = Ui.Get<DataGridView>(form, "dgvShowInfo");
                    Ui.Get<TextBox>(form, "txtMaxPage").Text = "5";
                    Ui.Get<Button>(form, "btnSearch").PerformClick();
                    // 袜子 (row 1) is deleted only after its thread has started page 1, so the
                    // deletion happens while its search is running.
                    Ui.WaitFor(() => grid.Rows[1].Cells["url"].Value.ToString() == "正在查询第1页");
                    grid.ClearSelection();
                    grid.Rows[1].Selected = true;
                    Ui.Get<Button>(form, "btnDel").PerformClick();
                    string page2 = string.Format(Address, "E8A29CE5AD90", 2);
                    // A request for 袜子's page 2 shows that its thread went on after the row was
                    // removed; waiting for 手套's not-found text as well lets all five of its pages
                    // finish.
                    Ui.WaitFor(() => grid.Rows[0].Cells["url"].Value.ToString().StartsWith("加油哦") && recorder.Asked.Contains(page2));
                    Assert.Contains(page2, recorder.Asked);
                    // The remaining row keeps ID 1 and gets the not-found text for the five-page
                    // limit.
                    Assert.Equal(new[] { "1 手套 加油哦，在前5页没有找到" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + r.Cells[1].Value + " " + r.Cells["url"].Value).ToArray());
                }
            }
            finally
            {
                // Puts back the process-wide default proxy so later tests are not recorded.
                WebRequest.DefaultWebProxy = recorder.Next;
            }
        }

        [Fact]
        public void FilterAndSortOrderChangeTheRank()
        {
            using (frmMain form = Form("诸暨袜业有限公司", "袜子"))
            {
                CheckBox online = Ui.Get<CheckBox>(form, "chkonlineStatus");
                ComboBox sort = Ui.Get<ComboBox>(form, "cmbSort");

                // With chkonlineStatus checked, 袜子 is at pagerank 15 on page 1. Sort index 2 gives
                // rank 1, index 3 gives 45 (page 2, pagerank 5), and index 0 returns to 43.
                online.Checked = true;
                Assert.StartsWith("1 15 15 ", Search(form)[0]);
                online.Checked = false;
                sort.SelectedIndex = 2;
                Assert.StartsWith("1 1 1 ", Search(form)[0]);
                sort.SelectedIndex = 3;
                Assert.StartsWith("2 5 45 ", Search(form)[0]);
                sort.SelectedIndex = 0;
                Assert.StartsWith("2 3 43 ", Search(form)[0]);
            }
        }

        [Fact]
        public void SearchWarnsAndFallsBack()
        {
            using (frmMain form = Form("诸暨"))
            {
                // With no keywords, the keyword warning is the only message shown.
                Assert.Equal(new[] { "无关键词: 一个关键词都没有，你查给我看看" }, Ui.Run(() => Search(form)));

                Ui.Add(form, "手套");
                Ui.Get<TextBox>(form, "txtMaxPage").Text = "二十";
                string[] rows = null;
                // The company warning does not stop the search; the non-numeric limit 二十 falls
                // back to 20, which is written back into txtMaxPage and used in the not-found
                // text.
                Assert.Equal(new[] { "无公司名: 公司名称也不写清楚，你叫我查哪个" }, Ui.Run(() => rows = Search(form)));
                Assert.Equal("20", Ui.Get<TextBox>(form, "txtMaxPage").Text);
                Assert.Equal(new[] { "0 0 0 加油哦，在前20页没有找到" }, rows);

                IWebProxy proxy = WebRequest.DefaultWebProxy;
                // Routing requests through a proxy on loopback port 1, where nothing is expected
                // to listen, makes them fail, so the row gets the error text instead of a rank.
                WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1");
                try
                {
                    Ui.Run(() => rows = Search(form));
                }
                finally
                {
                    WebRequest.DefaultWebProxy = proxy;
                }
                Assert.Equal(new[] { "0 0 0 查询过程中发生了错误，可能查询次数太多，服务器拒绝，请过一段时间再查" }, rows);
            }
        }
    }
}
