/*
 * Reads a CSV file into an unbound two-column table shown in the grid. It then inserts each row
 * into Room with insert or ignore and reports how many rows were inserted.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Avatar
{
    /// <summary>Imports rooms from a CSV file (a header line, then RoomNo,Remark); rooms that exist already are left alone.</summary>
    public class FrmRoomImport : XtraForm
    {
        public FrmRoomImport()
        {
            InitializeComponent();
        }

        //打开
        private void btnOpen_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = "CSV文件|*.csv" })
                if (dialog.ShowDialog() == DialogResult.OK) LoadFile(dialog.FileName);
        }

        public void LoadFile(string path)
        {
            var rooms = new DataTable();
            rooms.Columns.Add("房间号");
            rooms.Columns.Add("备注");
            // The header line and blank lines are skipped, and each line is split on every comma
            // with no quoting. "A101, south" gives A101 and south, a line with no comma gets an
            // empty remark, and fields after the second are dropped.
            foreach (var fields in File.ReadAllLines(path).Skip(1).Where(l => l.Trim() != "").Select(l => l.Split(',')))
                rooms.Rows.Add(fields[0].Trim(), fields.Length > 1 ? fields[1].Trim() : "");
            grdData.DataSource = rooms;
        }

        //导入
        private void btnImport_Click(object sender, EventArgs e)
        {
            var rooms = grdData.DataSource as DataTable;
            if (rooms == null || rooms.Rows.Count == 0)
            {
                MT.Error("没有可导入的房间,请打开有数据的CSV文件");
                return;
            }
            // Each ignored insert affects 0 rows, so importing five rooms of which two already
            // exist reports 3.
            var count = rooms.Rows.Cast<DataRow>().Sum(r => DBHelper.Execute("insert or ignore into Room(RoomNo, Remark) values(@p0, @p1)", r[0], r[1]));
            MT.Info($"成功导入{count}个房间");
        }

        #region Designer
        private void InitializeComponent()
        {
            this.grdData = FormHelper.Grid(this, FormHelper.Button("打开", this.btnOpen_Click), FormHelper.Button("导入", this.btnImport_Click));
            this.Text = "批量导入房间信息";
        }

        private DataGridView grdData;
        #endregion
    }
}
