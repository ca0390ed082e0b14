using DevExpress.XtraEditors;

namespace Avatar
{
    public class FrmStatus : XtraForm
    {
        public FrmStatus()
        {
            this.Text = "单据状态";
        }
    }
}
