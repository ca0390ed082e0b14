using DevExpress.XtraEditors;

namespace Avatar
{
    public class FrmEditPassword : XtraForm
    {
        public FrmEditPassword()
        {
            this.Text = "修改密码";
        }
    }
}
