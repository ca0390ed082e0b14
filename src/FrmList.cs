using DevExpress.XtraEditors;

namespace Avatar
{
    public class FrmList : XtraForm
    {
        public FrmList()
        {
            this.Text = "单据列表"; this.Name = "frmList";
        }
    }
}
