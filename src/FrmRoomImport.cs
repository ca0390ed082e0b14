using DevExpress.XtraEditors;

namespace Avatar
{
    public class FrmRoomImport : XtraForm
    {
        public FrmRoomImport()
        {
            this.Text = "批量导入房间信息";
        }
    }
}
