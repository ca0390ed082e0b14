/*
 * Lists the receipts of ReceiptHelper.LIST_SQL with @p0 set to 1, newest first, and acts on the
 * current row. Restore clears IsDeleted and delete removes the row from Receipt; both then
 * re-query the grid.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Avatar
{
    /// <summary>The recycle bin: deleted receipts, which 还原 brings back and 删除 removes for good.</summary>
    public class FrmDeleted : XtraForm
    {
        public FrmDeleted()
        {
            InitializeComponent();
            Query();
        }

        private void Query() => grdData.DataSource = DBHelper.Query(ReceiptHelper.LIST_SQL + " order by Id desc", 1);

        //还原
        private void btnRestore_Click(object sender, EventArgs e)
        {
            if (grdData.CurrentRow == null) return;
            DBHelper.Execute("update Receipt set IsDeleted=0 where Id=@p0", grdData.CurrentRow.Cells["Id"].Value);
            Query();
        }

        //删除
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The null check comes first, so MT.YesNo is reached only with a row selected; when it
            // returns false nothing is deleted.
            if (grdData.CurrentRow == null || !MT.YesNo("彻底删除后不能恢复,确定删除该单据吗?")) return;
            DBHelper.Execute("delete from Receipt where Id=@p0", grdData.CurrentRow.Cells["Id"].Value);
            Query();
        }

        #region Designer
        private void InitializeComponent()
        {
            this.grdData = FormHelper.Grid(this, FormHelper.Button("还原", this.btnRestore_Click), FormHelper.Button("删除", this.btnDelete_Click));
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "单据回收站";
        }

        private DataGridView grdData;
        #endregion
    }
}
