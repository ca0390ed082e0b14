using System;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace Avatar
{
    public static class Program
    {
        /// <summary>Logs in and runs the main window, again after 切换用户 (the window closed with Cancel).</summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            DBHelper.CreateDatabase();
            UserLookAndFeel.Default.SkinName = IniHelper.ReadString("Main", "SkinName", UserLookAndFeel.Default.SkinName, null);
            while (new FrmLogin().ShowDialog() == DialogResult.OK)
            {
                var frm = new FrmMain();
                Application.Run(frm);
                if (frm.DialogResult != DialogResult.Cancel) break;
            }
        }
    }
}
