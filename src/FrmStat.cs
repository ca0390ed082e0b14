/*
 * Groups the Receipt rows not marked deleted whose date lies in the chosen range by the picked
 * column. For each group it gives the count and the amount sum, under the picked caption.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Avatar
{
    /// <summary>The count and the sum of the amounts of the receipts not deleted in a date range, per room, tenant, pay type or status.</summary>
    public class FrmStat : XtraForm
    {
        private static readonly string[] GROUP_COLUMNS = { "Room", "Tenant", "Paytype", "Status" };

        public FrmStat()
        {
            InitializeComponent();
        }

        //统计
        private void btnStat_Click(object sender, EventArgs e)
        {
            // GROUP_COLUMNS and the combo items are parallel, so index 1, 房客, groups by Tenant.
            var column = GROUP_COLUMNS[cmbGroup.SelectedIndex];
            // Dates are compared as yyyy-MM-dd strings, the form FrmEdit's Save stores, and
            // between includes both ends.
            grdData.DataSource = DBHelper.Query($"select {column} as {cmbGroup.Text}, count(*) as 单据数, sum(Amount) as 金额合计 from Receipt " +
                $"where IsDeleted=0 and ReceiptDate between @p0 and @p1 group by {column}", dtpFrom.Value.ToString("yyyy-MM-dd"), dtpTo.Value.ToString("yyyy-MM-dd"));
        }

        #region Designer
        /// <summary>
        /// The start date defaults to the month's first day: on the 17th, AddDays(1 - 17) goes back
        /// 16 days.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtpFrom = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd", Width = 110, Value = DateTime.Today.AddDays(1 - DateTime.Today.Day) };
            this.dtpTo = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd", Width = 110 };
            this.cmbGroup = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            this.cmbGroup.Items.AddRange(new object[] { "房间", "房客", "收款方式", "单据状态" });
            this.cmbGroup.SelectedIndex = 0;
            this.grdData = FormHelper.Grid(this, new Label { Text = "日期从", AutoSize = true, Anchor = AnchorStyles.Left }, this.dtpFrom,
                new Label { Text = "到", AutoSize = true, Anchor = AnchorStyles.Left }, this.dtpTo, this.cmbGroup, FormHelper.Button("统计", this.btnStat_Click));
            this.Text = "单据统计";
        }

        private DateTimePicker dtpFrom;
        private DateTimePicker dtpTo;
        private ComboBox cmbGroup;
        private DataGridView grdData;
        #endregion
    }
}
