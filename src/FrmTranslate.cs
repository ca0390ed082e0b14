using DevExpress.XtraEditors;

namespace Avatar
{
    public class FrmTranslate : XtraForm
    {
        public FrmTranslate()
        {
            this.Text = "数据字典";
        }
    }
}
