/*
 * Loads a whole table into a DataTable bound to an editable grid. Adds and deletes change only the
 * DataTable until 保存 hands it to DBHelper.Save, which uses its TableName to write the changes
 * back.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Avatar
{
    /// <summary>Edits one table in a grid: rows are added, changed in place, deleted, and written by 保存.</summary>
    public class FrmGrid : XtraForm
    {
        protected readonly DataTable table;

        public FrmGrid(string tableName, string caption, params string[] headers)
        {
            InitializeComponent();
            this.Text = caption;
            table = DBHelper.Query("select * from " + tableName);
            table.TableName = tableName;
            grdData.DataBindingComplete += (s, e) =>
            {
                // Headers are applied by position to the first columns on each binding; columns
                // past the headers keep their names.
                for (int i = 0; i < headers.Length; i++) grdData.Columns[i].HeaderText = headers[i];
            };
            grdData.DataSource = table;
        }

        //新增
        private void btnAdd_Click(object sender, EventArgs e)
        {
            table.Rows.Add();
            // Moves to the new last row so typing starts there.
            grdData.CurrentCell = grdData.Rows[grdData.Rows.Count - 1].Cells[0];
            grdData.Focus();
        }

        //删除
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (grdData.CurrentRow != null) grdData.Rows.Remove(grdData.CurrentRow);
        }

        //保存
        private void btnSave_Click(object sender, EventArgs e)
        {
            grdData.EndEdit();
            // Ends the grid's and the binding's pending edits so a value still being typed reaches
            // the DataTable before saving, including one typed in a bound control such as
            // FrmTemplate's text box.
            BindingContext[table].EndCurrentEdit();
            try
            {
                DBHelper.Save(table);
                MT.Info("保存成功");
            }
            catch (DbException ex)
            {
                MT.Error("保存失败:名称不能为空或重复\n" + ex.Message);
            }
        }

        #region Designer
        private void InitializeComponent()
        {
            this.grdData = FormHelper.Grid(this, FormHelper.Button("新增", this.btnAdd_Click), FormHelper.Button("删除", this.btnDelete_Click),
                FormHelper.Button("保存", this.btnSave_Click));
            this.grdData.ReadOnly = false;
            this.grdData.SelectionMode = DataGridViewSelectionMode.CellSelect;
        }

        private DataGridView grdData;
        #endregion
    }
}
