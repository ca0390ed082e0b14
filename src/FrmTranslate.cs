/*
 * Edits the Translate table through FrmGrid, with two column headers.
 */
namespace Avatar
{
    public class FrmTranslate : FrmGrid
    {
        public FrmTranslate() : base("Translate", "数据字典", "原文", "译文") { }
    }
}
