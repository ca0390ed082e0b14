using System;
using System.Windows.Forms;

namespace Avatar
{
    /// <summary>Message boxes. Every message goes through Show, which a test may replace to answer it.</summary>
    public static class MT
    {
        public static Func<string, MessageBoxButtons, MessageBoxIcon, DialogResult> Show =
            (text, buttons, icon) => MessageBox.Show(text, AHelper.SOFTNAME, buttons, icon);

        public static void Error(string text) => Show(text, MessageBoxButtons.OK, MessageBoxIcon.Error);

        public static void Info(string text) => Show(text, MessageBoxButtons.OK, MessageBoxIcon.Information);

        public static bool YesNo(string text) => Show(text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
    }
}
