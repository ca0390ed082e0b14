using DevExpress.XtraEditors;

namespace Avatar
{
    public class FrmStat : XtraForm
    {
        public FrmStat()
        {
            this.Text = "单据统计";
        }
    }
}
