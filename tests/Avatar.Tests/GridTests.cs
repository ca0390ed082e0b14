/*
 * Drives the main window's grid and editing forms end to end. Each test resets the database and
 * ini, logs in, opens a form through its menu item, edits the bound DataTable or a field, and
 * presses the form's button. It then checks the messages App captured, the database, or a form
 * opened again. Closing the main window and calling Start again logs in a second time on the same
 * test thread.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;
using static Avatar.Tests.App;

namespace Avatar.Tests
{
    public class GridTests
    {
        [Fact]
        public void GridSavesRowsAndRefusesEmptyOrRepeatedKey() => Run(() =>
        {
            Reset();
            var company = Open<FrmCompany>(Start(), "公司抬头");
            // The first save adds 甲公司; then a null name and a repeat of 甲公司 are each added and
            // saved alone, and RejectChanges drops the refused row from the table before the next
            // attempt.
            Table(company).Rows.Add("甲公司");
            Button(company, "保存").PerformClick();
            foreach (var name in new object[] { DBNull.Value, "甲公司" })
            {
                Table(company).Rows.Add(name);
                Button(company, "保存").PerformClick();
                Table(company).RejectChanges();
            }
            // Exactly one success message comes first; every later message must start with 保存失败.
            Assert.Equal(new[] { "保存成功" }, Messages.Take(1));
            Assert.All(Messages.Skip(1), m => Assert.StartsWith("保存失败", m));
            // A single 甲公司 row in the reopened form shows that neither refused row was stored.
            Assert.Equal("甲公司", Table(Open<FrmCompany>(FrmMain.Instance, "公司抬头")).Rows.Cast<System.Data.DataRow>().Single()[0]);
        });

        [Fact]
        public void OperatorAddedByAdminIsRefusedUserManagement() => Run(() =>
        {
            Reset();
            var users = Open<FrmUser>(Start(), "用户管理");
            // The first two values are used below as the log-in name and password.
            Table(users).Rows.Add("op", "op", "操作员");
            Button(users, "保存").PerformClick();
            // Closing the main window ends the admin session, so the next Start logs in as the new
            // operator.
            FrmMain.Instance.Close();
            var main = Start("op", "op");
            // The click must be refused with the admin-only message, and no user-management tab
            // may open.
            Item(main, "用户管理").PerformClick();
            Assert.Equal("只有管理员才能使用该功能", Messages.Last());
            Assert.Empty(main.MdiChildren.OfType<FrmUser>());
        });

        [Fact]
        public void DictionaryRenamesMenuAfterNextLogin() => Run(() =>
        {
            Reset();
            var dictionary = Open<FrmTranslate>(Start(), "数据字典");
            // 房间 is replaced by 铺位 in the menu captions once the next main window starts, so 房间信息
            // should appear as 铺位信息.
            Table(dictionary).Rows.Add("房间", "铺位");
            Button(dictionary, "保存").PerformClick();
            FrmMain.Instance.Close();
            Assert.True(Item(Start(), "铺位信息").Available);
        });

        [Fact]
        public void TemplateContentIsEditedOnManyLines() => Run(() =>
        {
            Reset();
            var template = Open<FrmTemplate>(Start(), "模板管理");
            // The editor has a single TextBox; the CRLF inside its text must reach
            // Template.Content unchanged.
            All(template).OfType<System.Windows.Forms.TextBox>().Single().Text = "收据 {ReceiptNo}\r\n金额 {Amount}";
            Button(template, "保存").PerformClick();
            Assert.Equal("收据 {ReceiptNo}\r\n金额 {Amount}", DBHelper.Query("select Content from Template").Rows[0][0]);
        });

        [Fact]
        public void ImportAddsNewRoomsOnlyAndRefusesEmptyFile() => Run(() =>
        {
            Reset();
            // Room 101 exists before the import, with the remark 旧.
            DBHelper.Execute("insert into Room values('101', '旧')");
            var path = Path.GetTempFileName();
            var import = Open<FrmRoomImport>(Start(), "批量导入房间信息");
            // First a header-only file, which must be refused; then a file with 101 again and a
            // new 102, where only 102 is counted.
            foreach (var text in new[] { "房间号,备注\n", "房间号,备注\n101,新\n102,朝南\n" })
            {
                File.WriteAllText(path, text);
                import.LoadFile(path);
                Button(import, "导入").PerformClick();
            }
            Assert.StartsWith("没有可导入的房间", Messages[0]);
            Assert.Equal("成功导入1个房间", Messages[1]);
            var rooms = Table(Open<FrmRoom>(FrmMain.Instance, "房间信息"));
            // 101 keeps its old remark 旧, so the file's 新 does not overwrite an existing room.
            Assert.Equal("101 旧,102 朝南", string.Join(",", rooms.Rows.Cast<System.Data.DataRow>().Select(r => r[0] + " " + r[1])));
        });
    }
}
