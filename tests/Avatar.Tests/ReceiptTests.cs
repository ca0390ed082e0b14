/*
 * Covers the receipt life cycle: entering through the editor tab, numbering new receipts, keyword
 * search in the list, editing, moving to the recycle bin, restoring or purging, and the
 * receipt-number settings. Enter and ListGrid reach the editor and list tabs through the main
 * window's menu. Receipts reads the Receipt table directly, so table assertions do not depend on
 * what the grid shows. Expected numbers are built as a prefix, Today and a zero-padded serial.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Avatar.Tests.App;

namespace Avatar.Tests
{
    public class ReceiptTests
    {
        /// <summary>
        /// Today is the date part of receipt numbers, in yyyyMMdd form.
        /// </summary>
        static readonly string Today = DateTime.Now.ToString("yyyyMMdd");

        /// <summary>Enters a receipt on the editor tab and clicks the button.</summary>
        public static FrmEdit Enter(FrmMain main, string room, string tenant, string amount, string button = "保存")
        {
            Item(main, "单据列表").PerformClick();
            // Showing the list first and then choosing a new receipt leaves exactly one FrmEdit
            // child for Single to pick.
            Item(main, "新开单据").PerformClick();
            var edit = main.MdiChildren.OfType<FrmEdit>().Single();
            Field<ComboBox>(edit, "房间").Text = room;
            Field<ComboBox>(edit, "房客").Text = tenant;
            Field<TextBox>(edit, "金额").Text = amount;
            // The button defaults to save. Callers can pass another label, such as the print
            // button.
            Button(edit, button).PerformClick();
            return edit;
        }

        static DataGridView ListGrid(FrmMain main)
        {
            Item(main, "单据列表").PerformClick();
            // Single requires exactly one list tab and exactly one grid on it.
            return All(main.MdiChildren.OfType<FrmList>().Single()).OfType<DataGridView>().Single();
        }

        /// <summary>
        /// The where clause defaults to "1", which SQL treats as true, so every row is returned.
        /// Fields are joined by spaces and rows by commas, which gives an empty string when there
        /// are no rows.
        /// </summary>
        static string Receipts(string where = "1") =>
            string.Join(",", DBHelper.Query("select ReceiptNo, Room, Amount, Operator, IsDeleted from Receipt where " + where).Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));

        [Fact]
        public void NewReceiptIsNumberedAndListed() => Run(() =>
        {
            Reset();
            var main = Start();
            DBHelper.Execute("insert into Room values('101', '')");
            // A non-numeric amount is refused with one message and saves nothing, yet the room
            // inserted just before must already be offered.
            var edit = Enter(main, "101", "张三", "一千");
            Assert.Contains("101", Field<ComboBox>(edit, "房间").Items.Cast<object>());
            Assert.Equal("金额必须是数字", Messages.Single());
            Enter(main, "101", "张三", "1500");
            // The day's first receipt gets serial 001 and the logged-in operator. The trailing 0
            // is IsDeleted.
            Assert.Equal($"SJ{Today}001 101 1500 admin 0", Receipts());
            // A successful save clears the editor fields.
            Assert.Equal("", Field<ComboBox>(edit, "房间").Text);
            Assert.Equal($"SJ{Today}001", ListGrid(main).Rows[0].Cells["单据编号"].Value);
        });

        [Fact]
        public void ListFindsByKeywordNewestFirst() => Run(() =>
        {
            Reset();
            var main = Start();
            Enter(main, "101", "张三", "100");
            Enter(main, "102", "李四", "200");
            var grid = ListGrid(main);
            // Newest first: the receipt entered last is on the top row.
            Assert.Equal("102", grid.Rows[0].Cells["房间"].Value);
            // The keyword matches only the first tenant, so exactly one row remains.
            All(grid.Parent).OfType<TextBox>().Single().Text = "张";
            Button(grid.Parent, "查询").PerformClick();
            Assert.Equal("101", grid.Rows.Cast<DataGridViewRow>().Single().Cells["房间"].Value);
        });

        [Fact]
        public void EditingUpdatesReceiptAndReturnsToList() => Run(() =>
        {
            Reset();
            var main = Start();
            Enter(main, "101", "张三", "100");
            var grid = ListGrid(main);
            // Editing works on the selected row, the only one here, and switches to the editor tab
            // in edit mode, where the receipt-number item is disabled.
            Button(grid.Parent, "修改").PerformClick();
            var edit = main.MdiChildren.OfType<FrmEdit>().Single();
            Assert.True(edit.Visible);
            Assert.Equal("修改单据", edit.Text);
            Assert.False(Item(main, "单据编号").Enabled);
            Assert.Equal("张三", Field<ComboBox>(edit, "房客").Text);
            Field<TextBox>(edit, "金额").Text = "120";
            Button(edit, "保存").PerformClick();
            // Saving an edit keeps the receipt number and the row count, and changes only the
            // amount.
            Assert.Equal($"SJ{Today}001 101 120 admin 0", Receipts());
            Assert.True(grid.Visible);
            // After saving, the editor goes back to new-receipt mode, with its caption and the
            // number item restored.
            Assert.Equal("新开单据", edit.Text);
            Assert.True(Item(main, "单据编号").Enabled);
            Assert.Equal("120", grid.Rows[0].Cells["金额"].Value.ToString());
        });

        [Fact]
        public void DeletedReceiptGoesToRecycleBinAndBack() => Run(() =>
        {
            Reset();
            var main = Start();
            Enter(main, "101", "张三", "100");
            var grid = ListGrid(main);
            Button(grid.Parent, "删除").PerformClick();
            // Deleting hides the row from the list, but the restore below shows it is still in the
            // table.
            Assert.Empty(grid.Rows);
            Item(main, "单据回收站").PerformClick();
            var bin = Application.OpenForms.OfType<FrmDeleted>().Single();
            // The recycle bin opens as a separate window, not as an MDI child.
            Assert.Null(bin.MdiParent);
            Button(bin, "还原").PerformClick();
            Assert.Equal($"SJ{Today}001 101 100 admin 0", Receipts());
            // Marking the row deleted again through SQL sets up the permanent delete without going
            // through the list.
            DBHelper.Execute("update Receipt set IsDeleted=1");
            bin = Open<FrmDeleted>(main, "单据回收站");
            Button(bin, "删除").PerformClick();
            Assert.Equal("", Receipts());
            // Two recorded messages mention deletion, matching the two delete clicks.
            Assert.Equal(2, Messages.Count(m => m.Contains("删除")));
        });

        [Fact]
        public void ReceiptNoSettingsAndSerialFollowTodaysHighest() => Run(() =>
        {
            Reset();
            var yesterday = DateTime.Now.AddDays(-1).ToString("yyyyMMdd");
            // Yesterday's higher serial 0007 must be ignored. Only today's highest, 0002, counts,
            // so with four digits the next number is 0003.
            DBHelper.Execute("insert into Receipt(ReceiptNo, ReceiptDate) values(@p0, ''), (@p1, '')", $"AB{yesterday}0007", $"AB{Today}0002");
            var settings = Open<FrmReceiptNo>(Start(), "单据编号");
            Field<TextBox>(settings, "前缀").Text = "AB";
            Field<NumericUpDown>(settings, "流水号位数").Value = 4;
            // The preview already reflects the prefix and digit count before anything is saved.
            Assert.Equal($"AB{Today}0003", Field<TextBox>(settings, "下一个单据编号").Text);
            Button(settings, "保存").PerformClick();
            // After saving, the helper that numbers new receipts agrees with the preview.
            Assert.Equal($"AB{Today}0003", ReceiptHelper.NewReceiptNo());
        });
    }
}
