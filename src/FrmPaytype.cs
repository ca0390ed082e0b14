/*
 * Edits the Paytype table through FrmGrid, with one column header.
 */
namespace Avatar
{
    public class FrmPaytype : FrmGrid
    {
        public FrmPaytype() : base("Paytype", "收款方式", "收款方式") { }
    }
}
