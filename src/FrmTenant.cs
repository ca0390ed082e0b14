/*
 * Edits the Tenant table through FrmGrid, with three column headers.
 */
namespace Avatar
{
    public class FrmTenant : FrmGrid
    {
        public FrmTenant() : base("Tenant", "房客信息", "姓名", "电话", "房间号") { }
    }
}
