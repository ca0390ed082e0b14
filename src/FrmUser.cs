using DevExpress.XtraEditors;

namespace Avatar
{
    public class FrmUser : XtraForm
    {
        public FrmUser()
        {
            this.Text = "用户管理";
        }
    }
}
