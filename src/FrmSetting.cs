using DevExpress.XtraEditors;

namespace Avatar
{
    public class FrmSetting : XtraForm
    {
        public FrmSetting()
        {
            this.Text = "系统设置";
        }
    }
}
