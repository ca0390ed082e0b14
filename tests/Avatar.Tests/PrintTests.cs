/*
 * Checks that the print settings persist and choose the template used to fill a receipt, and that
 * printing produces a new file in the PDF folder under the user profile. The first test saves,
 * reopens and reads back the settings, then fills the entered receipt through ReceiptHelper. The
 * second test counts the files before printing and waits for that count to grow.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Avatar.Tests.App;

namespace Avatar.Tests
{
    public class PrintTests
    {
        [Fact]
        public void SettingsChooseTemplateWhosePlaceholdersAreFilled() => Run(() =>
        {
            Reset();
            // The template mixes three known placeholders with one that has no value, which Fill
            // must leave as written.
            DBHelper.Execute("insert into Template values('简单', '{ReceiptNo} {Tenant} {Amount} {Unknown}')");
            var main = Start();
            var settings = Open<FrmSetting>(main, "系统设置");
            Field<ComboBox>(settings, "打印机").Text = "PDF";
            Field<ComboBox>(settings, "默认模板").Text = "简单";
            Button(settings, "保存").PerformClick();
            settings.Close();
            // Reopening the form shows the stored choices rather than whatever the closed form
            // still held.
            settings = Open<FrmSetting>(main, "系统设置");
            Assert.Equal("PDF 简单", Field<ComboBox>(settings, "打印机").Text + " " + Field<ComboBox>(settings, "默认模板").Text);
            ReceiptTests.Enter(main, "101", "张三", "88");
            var receipt = DBHelper.Query("select * from Receipt").Rows[0];
            // The doubled braces in the interpolated string give a literal {Unknown}, so the
            // unfilled placeholder is expected verbatim.
            Assert.Equal($"{receipt["ReceiptNo"]} 张三 88 {{Unknown}}", ReceiptHelper.Fill(receipt));
        });

        [Fact]
        public void PrintingWritesPdf() => Run(() =>
        {
            Reset();
            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            Directory.CreateDirectory(folder);
            // Counting files beforehand lets the wait detect a new file even if the folder already
            // had some.
            var before = Directory.GetFiles(folder).Length;
            ReceiptTests.Enter(Start(), "101", "张三", "88", "打印");
            // Printing may finish later, so the test polls until a new file appears and then
            // expects no messages.
            Until(() => Directory.GetFiles(folder).Length > before);
            Assert.Empty(Messages);
        });
    }
}
