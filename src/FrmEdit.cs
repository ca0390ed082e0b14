/*
 * Edits one receipt at a time. LoadReceipt fills the fields from a Receipt row and remembers its
 * number; Save then updates that receipt, and otherwise inserts a new one with a fresh number and
 * the current user as operator. Each save clears the fields and forgets the number, so the next
 * save starts a new receipt. The combo boxes are refilled from their Tag queries whenever the form
 * becomes visible.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using static Avatar.ALLHelper;

namespace Avatar
{
    /// <summary>The receipt editor: a new receipt, or one loaded from the list; 打印 saves and prints it.</summary>
    public class FrmEdit : XtraForm
    {
        private string receiptNo; //null: a new receipt

        public FrmEdit()
        {
            InitializeComponent();
        }

        public void LoadReceipt(long id)
        {
            var receipt = DBHelper.Query("select * from Receipt where Id=@p0", id).Rows[0];
            receiptNo = (string)receipt["ReceiptNo"];
            dtpDate.Value = DateTime.Parse((string)receipt["ReceiptDate"]);
            // Each field's Name is its column, so a null column shows as empty text.
            foreach (var field in fields) field.Text = receipt[field.Name].ToString();
        }

        //The lists come from their tables each time the tab is shown
        private void FillLists()
        {
            foreach (var list in fields.OfType<ComboBox>())
            {
                // The text is kept across Clear so a typed or loaded value survives the refill,
                // for example a receipt loaded just before the tab is shown.
                var text = list.Text;
                list.Items.Clear();
                list.Items.AddRange(DBHelper.Query((string)list.Tag).Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
                list.Text = text;
            }
        }

        //Returns the saved receipt's number, or null when the amount is not a number
        private string Save()
        {
            if (!decimal.TryParse(txtAmount.Text, out var amount))
            {
                MT.Error("金额必须是数字");
                return null;
            }
            var no = receiptNo ?? ReceiptHelper.NewReceiptNo();
            // The values run @p0 date, @p1 amount, @p2 number, @p3 operator, then the fields
            // without the amount in order, Company as @p4 through Remark as @p10; the update
            // leaves @p3 unused.
            var values = new object[] { dtpDate.Value.ToString("yyyy-MM-dd"), amount, no, CurrentUser.Username }.Concat(fields.Except(new[] { txtAmount }).Select(f => f.Text.Trim())).ToArray();
            if (receiptNo == null)
                DBHelper.Execute("insert into Receipt(ReceiptDate, Amount, ReceiptNo, Operator, Company, Room, Tenant, Paytype, Item, Status, Remark) " +
                    "values(@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10)", values);
            else
                DBHelper.Execute("update Receipt set ReceiptDate=@p0, Amount=@p1, Company=@p4, Room=@p5, Tenant=@p6, Paytype=@p7, Item=@p8, Status=@p9, Remark=@p10 " +
                    "where ReceiptNo=@p2", values);
            var edited = receiptNo != null;
            receiptNo = null;
            foreach (var field in fields) field.Text = "";
            if (edited) FrmMain.Instance.ChangeActiveTab(false);
            return no;
        }

        //保存
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (Save() != null) MT.Info("保存成功");
        }

        //打印
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Save runs first, and the saved row is read back by its number so the print gets the
            // stored values.
            var no = Save();
            if (no == null) return;
            try
            {
                ReceiptHelper.Print(DBHelper.Query("select * from Receipt where ReceiptNo=@p0", no).Rows[0]);
            }
            catch (InvalidPrinterException ex)
            {
                MT.Error("单据已保存,打印失败:" + ex.Message);
            }
        }

        #region Designer
        private void InitializeComponent()
        {
            this.dtpDate = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd" };
            this.txtAmount = new TextBox { Name = "Amount" };
            this.fields = new Control[] {
                new ComboBox { Name = "Company", Tag = "select Name from Company" },
                new ComboBox { Name = "Room", Tag = "select RoomNo from Room" },
                new ComboBox { Name = "Tenant", Tag = "select Name from Tenant" },
                new ComboBox { Name = "Paytype", Tag = "select Name from Paytype" },
                new TextBox { Name = "Item" },
                this.txtAmount,
                new ComboBox { Name = "Status", Tag = "select Name from Status" },
                new ComboBox { Name = "Remark", Tag = "select Name from Remark" } };
            FormHelper.Fields(this, new[] { "日期", "公司抬头", "房间", "房客", "收款方式", "收费项目", "金额", "单据状态", "备注" },
                new Control[] { this.dtpDate }.Concat(this.fields).ToArray(),
                FormHelper.Button("保存", this.btnSave_Click), FormHelper.Button("打印", this.btnPrint_Click));
            this.VisibleChanged += (s, e) =>
            {
                if (this.Visible) this.FillLists();
            };
            this.Name = "frmEdit";
            this.Text = "新开单据";
        }

        private DateTimePicker dtpDate;
        private TextBox txtAmount;
        private Control[] fields; //named by their Receipt columns
        #endregion
    }
}
