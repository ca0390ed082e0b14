using DevExpress.XtraEditors;

namespace Avatar
{
    public class FrmDeleted : XtraForm
    {
        public FrmDeleted()
        {
            this.Text = "单据回收站";
        }
    }
}
