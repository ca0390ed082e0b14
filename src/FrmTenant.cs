using DevExpress.XtraEditors;

namespace Avatar
{
    public class FrmTenant : XtraForm
    {
        public FrmTenant()
        {
            this.Text = "房客信息";
        }
    }
}
