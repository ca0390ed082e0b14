using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using DevExpress.XtraBars;

namespace Avatar
{
    /// <summary>The dictionary's translations, receipt numbers, and filling and printing a receipt's template.</summary>
    public static class ReceiptHelper
    {
        /// <summary>The receipts' columns as the lists show them; @p0 is IsDeleted.</summary>
        public const string LIST_SQL = "select Id, ReceiptNo as 单据编号, ReceiptDate as 日期, Company as 公司, Room as 房间, Tenant as 房客, Paytype as 收款方式, " +
            "Item as 收费项目, Amount as 金额, Status as 状态, Remark as 备注, Operator as 操作员 from Receipt where IsDeleted=@p0";

        /// <summary>Replaces every Source of the Translate table by its Target in the captions of the main window's items.</summary>
        public static void InitTranslate(FrmMain frm)
        {
            foreach (DataRow row in DBHelper.Query("select Source, Target from Translate").Rows)
                foreach (BarItem item in frm.barManager1.Items)
                    item.Caption = item.Caption?.Replace((string)row[0], row[1].ToString());
        }

        /// <summary>The receipt number's prefix and serial length saved in the ini.</summary>
        public static string Prefix => IniHelper.ReadString("ReceiptNo", "Prefix", "SJ", null);
        public static int Length => int.Parse(IniHelper.ReadString("ReceiptNo", "Length", "3", null));

        /// <summary>Prefix + yyyyMMdd + a serial one above today's highest, zero-padded; missing arguments come from the ini.</summary>
        public static string NewReceiptNo(string prefix = null, int length = 0)
        {
            prefix = prefix ?? Prefix;
            if (length == 0) length = Length;
            var head = prefix + DateTime.Now.ToString("yyyyMMdd");
            var highest = DBHelper.Query("select ReceiptNo from Receipt where ReceiptNo like @p0", head + "%").Rows.Cast<DataRow>()
                .Select(r => int.TryParse(((string)r[0]).Substring(head.Length), out var serial) ? serial : 0).DefaultIfEmpty(0).Max();
            return head + (highest + 1).ToString().PadLeft(length, '0');
        }

        /// <summary>The template chosen in the settings (else the first one) with each {Column} replaced by the receipt's value.</summary>
        public static string Fill(DataRow receipt)
        {
            var name = IniHelper.ReadString("Setting", "Template", "", null);
            var text = DBHelper.Query("select Content from Template order by Name = @p0 desc, rowid", name).Rows[0][0].ToString();
            foreach (DataColumn column in receipt.Table.Columns) text = text.Replace("{" + column.ColumnName + "}", receipt[column].ToString());
            return text;
        }

        public static void Print(DataRow receipt)
        {
            var text = Fill(receipt);
            var document = new PrintDocument();
            document.PrinterSettings.PrinterName = IniHelper.ReadString("Setting", "Printer", document.PrinterSettings.PrinterName, null);
            document.PrintPage += (s, e) => e.Graphics.DrawString(text, new Font(FontFamily.GenericSansSerif, 12), Brushes.Black, e.MarginBounds);
            document.Print();
        }
    }
}
