using System.Windows.Forms;

namespace Avatar
{
    /// <summary>The templates, with a multi-line editor for the Content of the current one; {Column} stands for a receipt's value.</summary>
    public class FrmTemplate : FrmGrid
    {
        public FrmTemplate() : base("Template", "模板管理", "模板名称", "模板内容")
        {
            InitializeComponent();
        }

        #region Designer
        private void InitializeComponent()
        {
            this.txtContent = new TextBox { Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Bottom, Height = 220 };
            this.txtContent.DataBindings.Add("Text", table, "Content", false, DataSourceUpdateMode.OnPropertyChanged);
            this.Controls.Add(this.txtContent);
        }

        private TextBox txtContent;
        #endregion
    }
}
