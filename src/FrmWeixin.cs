/*
 * Shows a fixed dialog holding an embedded image resource with a caption below it.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Avatar
{
    /// <summary>The WeChat account's QR code.</summary>
    public class FrmWeixin : XtraForm
    {
        public FrmWeixin()
        {
            InitializeComponent();
        }

        #region Designer
        private void InitializeComponent()
        {
            this.Controls.Add(new PictureBox { Image = Properties.Resources.weixin, SizeMode = PictureBoxSizeMode.AutoSize, Location = new Point(80, 20) });
            this.Controls.Add(new Label { Text = "微信扫一扫,关注公众号获取软件更新和使用帮助", AutoSize = true, Location = new Point(20, 195) });
            this.ClientSize = new Size(320, 230);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "微信公众号";
        }
        #endregion
    }
}
