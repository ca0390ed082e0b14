/*
 * Exercises the statistics form, the password change form and the website link on the main window.
 * The statistics test places receipts on and around the edges of a January range. The password
 * test feeds four input sets through one open form and checks the message for each. The link test
 * puts a script named xdg-open first on PATH, so the opened address is written to a log file and
 * the test can read it back.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Avatar.Tests.App;

namespace Avatar.Tests
{
    public class ToolTests
    {
        [Fact]
        public void StatCountsAndSumsPerGroupInRangeNotDeleted() => Run(() =>
        {
            Reset();
            // Rows 1 and 2 fall on the range ends and count. Row 4 is deleted and row 5 falls in
            // February, so room 101 gives 2 receipts summing 300 and room 102 gives 1 summing 50.
            DBHelper.Execute("insert into Receipt(ReceiptNo, ReceiptDate, Room, Amount, IsDeleted) values('1', '2026-01-05', '101', 100, 0), " +
                "('2', '2026-01-31', '101', 200, 0), ('3', '2026-01-10', '102', 50, 0), ('4', '2026-01-10', '102', 70, 1), ('5', '2026-02-01', '101', 90, 0)");
            var stat = Open<FrmStat>(Start(), "单据统计");
            // The first picker is used as the start date and the second as the end.
            var dates = All(stat).OfType<DateTimePicker>().ToList();
            dates[0].Value = new DateTime(2026, 1, 1);
            dates[1].Value = new DateTime(2026, 1, 31);
            Button(stat, "统计").PerformClick();
            Assert.Equal("101 2 300,102 1 50", string.Join(",", Table(stat).Rows.Cast<System.Data.DataRow>().Select(r => string.Join(" ", r.ItemArray))));
        });

        [Fact]
        public void PasswordChangeRefusesWrongOldEmptyOrMismatch() => Run(() =>
        {
            Reset();
            var form = Open<FrmEditPassword>(Start(), "修改密码");
            // The sets are a wrong old password, an empty new one, a mismatched confirmation, then
            // a valid change, and each adds one message in order.
            foreach (var (old, password, confirm) in new[] { ("x", "new", "new"), ("admin", "", ""), ("admin", "new", "neu"), ("admin", "new", "new") })
            {
                Field<TextBox>(form, "原密码").Text = old;
                Field<TextBox>(form, "新密码").Text = password;
                Field<TextBox>(form, "确认新密码").Text = confirm;
                Button(form, "保存").PerformClick();
            }
            Assert.Equal(new[] { "原密码错误", "新密码不能为空", "两次输入的新密码不一致", "密码修改成功" }, Messages);
            // The old password stops working once the change is saved.
            Assert.False(Login("admin", "admin"));
            Assert.True(Login("admin", "new"));
        });

        [Fact]
        public void HomeHandsItsAddressToTheDesktopOpener() => Run(() =>
        {
            Reset();
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "opener")).FullName;
            var log = Path.Combine(folder, "log");
            File.Delete(log);
            // The stub appends its arguments to the log, so the log holds the address the
            // application tried to open.
            File.WriteAllText(Path.Combine(folder, "xdg-open"), $"#!/bin/sh\necho \"$@\" >> {log}\n");
            // The script must be executable before a PATH lookup can run it.
            System.Diagnostics.Process.Start("chmod", "+x " + folder + "/xdg-open").WaitForExit();
            var path = Environment.GetEnvironmentVariable("PATH");
            // Prepending the folder makes this stub take precedence over any other xdg-open, and
            // the finally block restores PATH afterwards.
            Environment.SetEnvironmentVariable("PATH", folder + ":" + path);
            try
            {
                Item(Start(), "官方网站").PerformClick();
                // The opener runs in another process, so the test waits for the log to exist
                // before reading it.
                Until(() => File.Exists(log));
                Assert.Equal("https://www.vendor-site.example", File.ReadAllText(log).Trim());
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        });
    }
}
