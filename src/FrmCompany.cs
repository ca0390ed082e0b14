using DevExpress.XtraEditors;

namespace Avatar
{
    public class FrmCompany : XtraForm
    {
        public FrmCompany()
        {
            this.Text = "公司抬头";
        }
    }
}
