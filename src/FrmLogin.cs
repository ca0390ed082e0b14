/*
 * Lists the usernames of the User table and checks the chosen name and typed password against it
 * with one parameterised query. On a match it stores the row as CurrentUser.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using static Avatar.ALLHelper;

namespace Avatar
{
    /// <summary>The log-in: a user of the User table and the password; success sets CurrentUser.</summary>
    public class FrmLogin : XtraForm
    {
        public FrmLogin()
        {
            InitializeComponent();
            cmbUser.Items.AddRange(DBHelper.Query("select Username from User").Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
            // The first user is preselected only when the table has any rows.
            if (cmbUser.Items.Count > 0) cmbUser.SelectedIndex = 0;
        }

        //登录
        private void btnLogin_Click(object sender, EventArgs e)
        {
            var rows = DBHelper.Query("select * from User where Username=@p0 and Password=@p1", cmbUser.Text, txtPassword.Text).Rows;
            if (rows.Count == 0)
            {
                MT.Error("用户名或密码错误");
                return;
            }
            CurrentUser = new User { Username = (string)rows[0]["Username"], Password = (string)rows[0]["Password"], Power = (string)rows[0]["Power"] };
            // Setting DialogResult closes a modally shown form with OK; the 退出 button closes it
            // without setting it.
            this.DialogResult = DialogResult.OK;
        }

        #region Designer
        private void InitializeComponent()
        {
            this.cmbUser = new ComboBox();
            this.txtPassword = new TextBox { PasswordChar = '*' };
            FormHelper.Fields(this, new[] { "用户名", "密码" }, new Control[] { cmbUser, txtPassword },
                this.btnLogin = FormHelper.Button("登录", this.btnLogin_Click), FormHelper.Button("退出", (s, e) => this.Close()));
            this.AcceptButton = this.btnLogin;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = $"{AHelper.SOFTNAME} - 用户登录";
        }

        private ComboBox cmbUser;
        private TextBox txtPassword;
        private Button btnLogin;
        #endregion
    }
}
