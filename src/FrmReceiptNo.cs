using DevExpress.XtraEditors;

namespace Avatar
{
    public class FrmReceiptNo : XtraForm
    {
        public FrmReceiptNo()
        {
            this.Text = "单据编号";
        }
    }
}
