/*
 * Edits the Room table through FrmGrid, with two column headers.
 */
namespace Avatar
{
    public class FrmRoom : FrmGrid
    {
        public FrmRoom() : base("Room", "房间信息", "房间号", "备注") { }
    }
}
