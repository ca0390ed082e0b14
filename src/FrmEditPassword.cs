/*
 * Checks the old password against CurrentUser and requires a non-empty new password typed the same
 * way twice, then writes it to the User row.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using static Avatar.ALLHelper;

namespace Avatar
{
    /// <summary>Changes the logged-in user's password.</summary>
    public class FrmEditPassword : XtraForm
    {
        public FrmEditPassword()
        {
            InitializeComponent();
        }

        //保存
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtOld.Text != CurrentUser.Password) MT.Error("原密码错误");
            else if (txtNew.Text == "") MT.Error("新密码不能为空");
            else if (txtNew.Text != txtConfirm.Text) MT.Error("两次输入的新密码不一致");
            else
            {
                DBHelper.Execute("update User set Password=@p0 where Username=@p1", txtNew.Text, CurrentUser.Username);
                // The cached user is updated too, because the old-password check compares against
                // it and not against the database.
                CurrentUser.Password = txtNew.Text;
                MT.Info("密码修改成功");
                this.Close();
            }
        }

        #region Designer
        private void InitializeComponent()
        {
            this.txtOld = new TextBox { PasswordChar = '*' };
            this.txtNew = new TextBox { PasswordChar = '*' };
            this.txtConfirm = new TextBox { PasswordChar = '*' };
            FormHelper.Fields(this, new[] { "原密码", "新密码", "确认新密码" }, new Control[] { txtOld, txtNew, txtConfirm }, FormHelper.Button("保存", this.btnSave_Click));
            this.Text = "修改密码";
        }

        private TextBox txtOld;
        private TextBox txtNew;
        private TextBox txtConfirm;
        #endregion
    }
}
