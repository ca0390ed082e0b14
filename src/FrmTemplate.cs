using DevExpress.XtraEditors;

namespace Avatar
{
    public class FrmTemplate : XtraForm
    {
        public FrmTemplate()
        {
            this.Text = "模板管理";
        }
    }
}
