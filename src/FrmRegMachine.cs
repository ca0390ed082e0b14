/*
 * Shows the machine code from RegMachineHelper. On register, it writes the entered code to the ini
 * file and sets IsLoveDollars from CheckRegResult.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using static Avatar.ALLHelper;

namespace Avatar
{
    /// <summary>Shows the machine code and takes a registration code, which it saves and checks.</summary>
    public class FrmRegMachine : XtraForm
    {
        public FrmRegMachine()
        {
            InitializeComponent();
            txtMachineCode.Text = RegMachineHelper.GetMachineCode();
        }

        //注册
        private void btnRegister_Click(object sender, EventArgs e)
        {
            if (txtRegCode.Text.Trim() == "")
            {
                MT.Error("请输入注册码");
                return;
            }
            // The code is written before the check, which takes no argument, and it stays written
            // even when the check fails.
            IniHelper.WriteString("Reg", "RegCode", txtRegCode.Text.Trim(), null);
            IsLoveDollars = RegMachineHelper.CheckRegResult();
            if (IsLoveDollars) MT.Info("注册成功,重新启动后生效");
            else MT.Error("注册码无效");
        }

        #region Designer
        private void InitializeComponent()
        {
            this.txtMachineCode = new TextBox { ReadOnly = true };
            this.txtRegCode = new TextBox();
            FormHelper.Fields(this, new[] { "机器码", "注册码" }, new Control[] { txtMachineCode, txtRegCode },
                FormHelper.Button("注册", this.btnRegister_Click), FormHelper.Button("关闭", (s, e) => this.Close()));
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "注册软件";
        }

        private TextBox txtMachineCode;
        private TextBox txtRegCode;
        #endregion
    }
}
