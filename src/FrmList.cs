/*
 * Queries ReceiptHelper.LIST_SQL with @p0 set to 0 and a keyword pattern, and refreshes whenever
 * the form becomes visible. Editing loads the current receipt into the open form named frmEdit;
 * deleting sets IsDeleted to 1 and re-runs the query.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Avatar
{
    /// <summary>The receipts not deleted, newest first, found by a keyword over number, room and tenant.</summary>
    public class FrmList : XtraForm
    {
        public FrmList()
        {
            InitializeComponent();
        }

        //查询
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // The keyword is wrapped in % on both sides, so an empty box gives "%%" and any
            // non-null number, room or tenant matches.
            grdData.DataSource = DBHelper.Query(ReceiptHelper.LIST_SQL + " and (ReceiptNo like @p1 or Room like @p1 or Tenant like @p1) order by Id desc",
                0, "%" + txtKeyword.Text.Trim() + "%");
        }

        //修改
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (grdData.CurrentRow == null) return;
            ((FrmEdit)Application.OpenForms["frmEdit"]).LoadReceipt((long)grdData.CurrentRow.Cells["Id"].Value);
            FrmMain.Instance.ChangeActiveTab(true);
        }

        //删除
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (grdData.CurrentRow == null || !MT.YesNo("确定删除该单据吗?删除的单据可在单据回收站还原")) return;
            DBHelper.Execute("update Receipt set IsDeleted=1 where Id=@p0", grdData.CurrentRow.Cells["Id"].Value);
            btnQuery_Click(sender, e);
        }

        #region Designer
        private void InitializeComponent()
        {
            this.txtKeyword = new TextBox { Width = 200 };
            this.grdData = FormHelper.Grid(this, new Label { Text = "关键字", AutoSize = true, Anchor = AnchorStyles.Left }, this.txtKeyword,
                FormHelper.Button("查询", this.btnQuery_Click), FormHelper.Button("修改", this.btnEdit_Click), FormHelper.Button("删除", this.btnDelete_Click));
            this.grdData.CellDoubleClick += (s, e) => this.btnEdit_Click(s, e);
            this.VisibleChanged += (s, e) =>
            {
                if (this.Visible) this.btnQuery_Click(s, e);
            };
            this.Name = "frmList";
            this.Text = "单据列表";
        }

        private TextBox txtKeyword;
        private DataGridView grdData;
        #endregion
    }
}
