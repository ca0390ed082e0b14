using DevExpress.XtraEditors;

namespace Avatar
{
    public class FrmRemark : XtraForm
    {
        public FrmRemark()
        {
            this.Text = "备注";
        }
    }
}
