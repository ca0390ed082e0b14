/*
 * Edits the Remark table through FrmGrid, with one column header.
 */
namespace Avatar
{
    public class FrmRemark : FrmGrid
    {
        public FrmRemark() : base("Remark", "备注", "备注") { }
    }
}
