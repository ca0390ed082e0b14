using DevExpress.XtraEditors;

namespace Avatar
{
    public class FrmRoom : XtraForm
    {
        public FrmRoom()
        {
            this.Text = "房间信息";
        }
    }
}
