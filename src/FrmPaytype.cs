using DevExpress.XtraEditors;

namespace Avatar
{
    public class FrmPaytype : XtraForm
    {
        public FrmPaytype()
        {
            this.Text = "收款方式";
        }
    }
}
