// Stand-in for the back-office host (not rebuilt here): shows a plug-in's error message.
using System.Windows.Forms;

namespace Brarovo.UI.Common.Helpers
{
    public static class GuiUtil
    {
        public static void ShowErrorMessage(IWin32Window owner, string message, string caption)
        {
            MessageBox.Show(owner, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
