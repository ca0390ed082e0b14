/*
 * Edits the Company table through FrmGrid, with one column header.
 */
namespace Avatar
{
    public class FrmCompany : FrmGrid
    {
        public FrmCompany() : base("Company", "公司抬头", "公司名称") { }
    }
}
