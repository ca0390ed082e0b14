/*
 * Edits the receipt number's prefix and serial length, shows the number NewReceiptNo gives for
 * them as they change, and writes both to the program's ini file.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Avatar
{
    /// <summary>The receipt number's prefix and serial length, with a preview of the next number.</summary>
    public class FrmReceiptNo : XtraForm
    {
        public FrmReceiptNo()
        {
            InitializeComponent();
            txtPrefix.Text = ReceiptHelper.Prefix;
            // NumericUpDown throws when set outside 1 to 6, so a stored Length must lie in that
            // range.
            numLength.Value = ReceiptHelper.Length;
        }

        private void Preview(object sender, EventArgs e) => txtPreview.Text = ReceiptHelper.NewReceiptNo(txtPrefix.Text.Trim(), (int)numLength.Value);

        //保存
        private void btnSave_Click(object sender, EventArgs e)
        {
            IniHelper.WriteString("ReceiptNo", "Prefix", txtPrefix.Text.Trim(), null);
            IniHelper.WriteString("ReceiptNo", "Length", numLength.Value.ToString(), null);
            MT.Info("保存成功");
        }

        #region Designer
        private void InitializeComponent()
        {
            this.txtPrefix = new TextBox();
            this.numLength = new NumericUpDown { Minimum = 1, Maximum = 6 };
            this.txtPreview = new TextBox { ReadOnly = true };
            this.txtPrefix.TextChanged += this.Preview;
            this.numLength.ValueChanged += this.Preview;
            FormHelper.Fields(this, new[] { "前缀", "流水号位数", "下一个单据编号" }, new Control[] { txtPrefix, numLength, txtPreview },
                FormHelper.Button("保存", this.btnSave_Click));
            this.Text = "单据编号";
        }

        private TextBox txtPrefix;
        private NumericUpDown numLength;
        private TextBox txtPreview;
        #endregion
    }
}
