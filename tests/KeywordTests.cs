/*
 * Exercises the keyword grid dgvShowInfo. Entries are trimmed, and blank entries or repeats that
 * differ only in case are refused with a message. Imported files are split on line breaks,
 * semicolons, commas and tabs. Deleting a row renumbers the ID column from 1.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace AlibabaRank.Tests
{
    /// <summary>
    /// The keyword list: 添加, 导入 and 删选中.
    /// </summary>
    public class KeywordTests
    {
        /// <summary>
        /// Flattens each grid row to "ID keyword", for example "1 袜子", so a whole list can be
        /// compared in one assert.
        /// </summary>
        static string[] Rows(frmMain form)
        {
            return Ui.Get<DataGridView>(form, "dgvShowInfo").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ID"].Value + " " + r.Cells["keyword"].Value).ToArray();
        }

        [Fact]
        public void AddLeavesOutBlanksAndRepeats()
        {
            using (frmMain form = Ui.ShowBehindExpiry())
            {
                Ui.Add(form, " 袜子 ");
                // Enter in the keyword box presses the form's AcceptButton, 添加.
                Ui.Get<TextBox>(form, "txtKeyWord").Text = "Socks";
                // ProcessDialogKey is protected; calling it with Enter follows the path a real key
                // press takes up to the form.
                typeof(Control).GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Ui.Get<TextBox>(form, "txtKeyWord"), new object[] { Keys.Enter });
                Assert.Equal(new[] { "1 袜子", "2 Socks" }, Rows(form));

                // A whitespace-only entry is refused with a warning and no row is added.
                Assert.Equal(new[] { "无关键词: 你用空白去搜索，看阿里理你不" }, Ui.Run(() => Ui.Add(form, "  ")));
                DataGridView grid = Ui.Get<DataGridView>(form, "dgvShowInfo");
                // Clearing the selection first lets the last assert show that a refused repeat
                // selects the row it matched, here row 1, "Socks", matched regardless of case.
                grid.ClearSelection();
                Assert.Equal(new[] { "重复: 此关键词已经添加了，不能重复添加" }, Ui.Run(() => Ui.Add(form, "SOCKS")));
                Assert.Equal(new[] { "1 袜子", "2 Socks" }, Rows(form));
                Assert.True(grid.Rows[1].Selected);
            }
        }

        [Fact]
        public void ImportSplitsTheFileAndAddsEachPiece()
        {
            string file = Path.GetTempFileName();
            // The mixed separators and the empty run between two tabs test the split: the five
            // non-empty pieces include SOCKS, which repeats socks, so four rows and one repeat
            // message result.
            File.WriteAllText(file, "袜子\r\n手套;socks, SOCKS\t\t帽子\n");
            using (frmMain form = Ui.ShowBehindExpiry())
            {
                var shown = Ui.Run(() => Ui.Get<Button>(form, "btnInsert").PerformClick(), dialog =>
                {
                    // The file name box is the only editable drop-down ComboBox in the open-file
                    // dialog; filling it and pressing the dialog's accept button picks the temp
                    // file.
                    dialog.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                    ((Button)dialog.AcceptButton).PerformClick();
                });

                Assert.Equal(new[] { "重复: 此关键词已经添加了，不能重复添加" }, shown);
                Assert.Equal(new[] { "1 袜子", "2 手套", "3 socks", "4 帽子" }, Rows(form));
            }
            File.Delete(file);
        }

        [Fact]
        public void DeleteRemovesTheSelectedRowAndRenumbers()
        {
            using (frmMain form = Ui.ShowBehindExpiry())
            {
                foreach (string key in new[] { "袜子", "手套", "帽子" })
                    Ui.Add(form, key);
                DataGridView grid = Ui.Get<DataGridView>(form, "dgvShowInfo");
                Button delete = Ui.Get<Button>(form, "btnDel");

                // Deleting the middle of three rows moves 帽子 from ID 3 to ID 2.
                grid.Rows[1].Selected = true;
                delete.PerformClick();
                Assert.Equal(new[] { "1 袜子", "2 帽子" }, Rows(form));

                // With nothing selected the delete button leaves the list as it was.
                grid.ClearSelection();
                delete.PerformClick();
                Assert.Equal(new[] { "1 袜子", "2 帽子" }, Rows(form));
            }
        }
    }
}
