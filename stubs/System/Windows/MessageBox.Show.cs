// Stand-in for System.Windows.MessageBox (WPF PresentationFramework, which Mono lacks): shows the message
// with the Windows Forms message box. The result enum is in MessageBox.cs.
namespace System.Windows
{
    public static class MessageBox
    {
        /// <summary>Shows the text with an OK button and returns OK once the user closes the box.</summary>
        public static MessageBoxResult Show(string messageBoxText)
        {
            return (MessageBoxResult)(int)System.Windows.Forms.MessageBox.Show(messageBoxText);
        }
    }
}
