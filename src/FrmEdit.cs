using DevExpress.XtraEditors;

namespace Avatar
{
    public class FrmEdit : XtraForm
    {
        public FrmEdit()
        {
            this.Text = "新开单据"; this.Name = "frmEdit";
        }
    }
}
