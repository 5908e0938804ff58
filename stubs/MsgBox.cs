// Stand-in for the message box of the Advanced.Windows.Forms library, which no registry serves:
// it hands on to System.Windows.Forms.MessageBox and returns its answer.
using System.Windows.Forms;

namespace Advanced.Windows.Forms
{
    public static class MsgBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
