/*
 * Offers the installed printers and the Template names in fixed drop-down lists, preselects the
 * names stored in the ini file's Setting section, and writes the selections back on save.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Avatar
{
    /// <summary>The printer and the default template that 打印 uses.</summary>
    public class FrmSetting : XtraForm
    {
        public FrmSetting()
        {
            InitializeComponent();
            cmbPrinter.Items.AddRange(PrinterSettings.InstalledPrinters.Cast<object>().ToArray());
            cmbTemplate.Items.AddRange(DBHelper.Query("select Name from Template").Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
            // Without a stored printer, the system default printer's name is used; without a
            // stored template, an empty name is used.
            cmbPrinter.Text = IniHelper.ReadString("Setting", "Printer", new PrinterSettings().PrinterName, null);
            cmbTemplate.Text = IniHelper.ReadString("Setting", "Template", "", null);
        }

        //保存
        private void btnSave_Click(object sender, EventArgs e)
        {
            IniHelper.WriteString("Setting", "Printer", cmbPrinter.Text, null);
            IniHelper.WriteString("Setting", "Template", cmbTemplate.Text, null);
            MT.Info("保存成功");
        }

        #region Designer
        private void InitializeComponent()
        {
            this.cmbPrinter = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            this.cmbTemplate = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            FormHelper.Fields(this, new[] { "打印机", "默认模板" }, new Control[] { cmbPrinter, cmbTemplate }, FormHelper.Button("保存", this.btnSave_Click));
            this.Text = "系统设置";
        }

        private ComboBox cmbPrinter;
        private ComboBox cmbTemplate;
        #endregion
    }
}
