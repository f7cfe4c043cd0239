// Stand-in for WPF's System.Windows.MessageBox (PresentationFramework), which Mono does not have;
// the back-office host provides WPF, this shows the text with the WinForms MessageBox.
namespace System.Windows
{
    public static class MessageBox
    {
        public static void Show(string messageBoxText, string caption)
        {
            Forms.MessageBox.Show(messageBoxText, caption);
        }
    }
}
