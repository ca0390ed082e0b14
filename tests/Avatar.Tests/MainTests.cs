/*
 * Drives the main window through login, registration, tab handling, user switching, skin
 * persistence and the backup on close. Each test runs inside Run and calls Reset first. Start is
 * used where one logged-in main form is enough. Program takes a login callback and a main-form
 * callback, which lets a test react to each login and each main window in turn. Assertions on
 * Messages compare the whole recorded sequence, so an extra or missing prompt fails the test.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using Xunit;
using static Avatar.Tests.App;

namespace Avatar.Tests
{
    public class MainTests
    {
        [Fact]
        public void LoginOpensMainWindowWithStatusBar() => Run(() =>
        {
            Reset();
            // A failed login must return false and record exactly one message, since Single
            // rejects both none and several.
            Assert.False(Login("admin", "wrong"));
            Assert.Equal("用户名或密码错误", Messages.Single());
            var main = Start();
            // The caption is the product name followed by a space and the version.
            Assert.Equal(AHelper.SOFTNAME + " 3.7", main.Text);
            Assert.Equal(Color.Red, Item(main, "注册状态:未注册").ForeColor);
            // Each text is only looked up here, and nothing else about these items is asserted.
            foreach (var text in new[] { "当前用户:admin", "用户权限:管理员", "版本类型:单机版", "本机IP:" + SystemHelper.GetLocalIP(), "计算器" })
                Item(main, text);
        });

        [Fact]
        public void RegistrationDialogRefusesEveryCode() => Run(() =>
        {
            Reset();
            int shown = 0;
            // The callback runs each time the registration form appears: once during Start and
            // once from the menu, so shown ends at 2.
            OnRegister = reg =>
            {
                Assert.True(reg.Modal);
                // On the first showing there are no MDI children yet, so the dialog comes up
                // before the default tabs open.
                if (shown++ == 0) Assert.Empty(FrmMain.Instance.MdiChildren);
                Assert.NotEmpty(Field<TextBox>(reg, "机器码").Text);
                // An empty code and a malformed one each add one message, in this order, which the
                // assertion after Start compares.
                foreach (var code in new[] { "", "ABCD-1234" })
                {
                    Field<TextBox>(reg, "注册码").Text = code;
                    Button(reg, "注册").PerformClick();
                }
                reg.Close();
            };
            var main = Start();
            // Only the first showing's messages are compared, because Messages is read before the
            // menu opens the dialog again.
            Assert.Equal(new[] { "请输入注册码", "注册码无效" }, Messages);
            Item(main, "注册软件").PerformClick();
            Assert.Equal(2, shown);
            // Refused codes must leave the registration flag unset.
            Assert.False(ALLHelper.IsLoveDollars);
        });

        [Fact]
        public void DefaultTabsCannotBeClosedOthersCan() => Run(() =>
        {
            Reset();
            var main = Start();
            Item(main, "单据列表").PerformClick();
            // After the receipt list is chosen, the close button must leave both default tabs
            // open.
            Item(main, "×").PerformClick();
            Assert.Equal(2, main.MdiChildren.Length);
            // A tab opened later counts as a third child, and the same button does close it.
            Open<FrmCompany>(main, "公司抬头");
            Assert.Equal(3, main.MdiChildren.Length);
            Item(main, "×").PerformClick();
            Assert.Equal(2, main.MdiChildren.Length);
        });

        [Fact]
        public void SwitchUserLogsInAgain() => Run(() =>
        {
            Reset();
            DBHelper.Execute("insert into User values('op', 'op', '操作员')");
            var users = new[] { "admin", "op" };
            int logins = 0;
            // Each login callback takes the next entry of users as both user name and password,
            // and logins counts the calls. The first main window switches user, which must bring
            // the login back. The second window closes, which ends Program.
            Program(login => Login(login, users[logins++], users[logins - 1]), main =>
            {
                if (logins == 1) Item(main, "切换用户").PerformClick();
                else main.Close();
            });
            Assert.Equal(2, logins);
            // The last login decides the current user, so its power comes from the inserted op
            // row.
            Assert.Equal("操作员", ALLHelper.CurrentUser.Power);
        });

        [Fact]
        public void SkinIsSavedAndAppliedAtNextStart() => Run(() =>
        {
            Reset();
            var main = Start();
            Item(main, "The Bezier").PerformClick();
            main.Close();
            // Closing the window writes the chosen skin to the Main section of the ini file.
            Assert.Equal("The Bezier", IniHelper.ReadString("Main", "SkinName", null, null));
            // Resetting the global skin before the second start means a passing check proves the
            // saved value was applied, not left over from before.
            UserLookAndFeel.Default.SkinName = "Basic";
            string skin = null;
            Program(login => Login(login, "admin", "admin"), m => { skin = UserLookAndFeel.Default.SkinName; m.Close(); });
            Assert.Equal("The Bezier", skin);
        });

        [Fact]
        public void ClosingBacksUpTheDatabase() => Run(() =>
        {
            Reset();
            // Removing the backup folder first makes the new backup its only file, which Single
            // requires.
            if (Directory.Exists(AHelper.BACKUP_PATH)) Directory.Delete(AHelper.BACKUP_PATH, true);
            Start().Close();
            // The backup must be a byte-for-byte copy of the database file.
            Assert.Equal(File.ReadAllBytes(AHelper.DB_PATH), File.ReadAllBytes(Directory.GetFiles(AHelper.BACKUP_PATH).Single()));
        });
    }
}
