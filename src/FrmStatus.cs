/*
 * Edits the Status table through FrmGrid, with one column header.
 */
namespace Avatar
{
    public class FrmStatus : FrmGrid
    {
        public FrmStatus() : base("Status", "单据状态", "单据状态") { }
    }
}
