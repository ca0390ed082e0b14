using DevExpress.XtraEditors;

namespace Avatar
{
    public class FrmWeixin : XtraForm
    {
        public FrmWeixin()
        {
            this.Text = "微信公众号";
        }
    }
}
