// Stand-in for System.Windows.Forms.Integration.ElementHost (WPF WindowsFormsIntegration, which Mono
// lacks): the control that hosts another control as its Child. Here the child is a Windows Forms control.
namespace System.Windows.Forms.Integration
{
    /// <summary>Shows its Child filling the whole host; setting another child replaces the old one.</summary>
    public class ElementHost : Control
    {
        private Control _child;

        public Control Child
        {
            get { return _child; }
            set
            {
                if (_child == value) return;
                if (_child != null) Controls.Remove(_child);
                _child = value;
                if (_child != null)
                {
                    _child.Dock = DockStyle.Fill;
                    Controls.Add(_child);
                }
            }
        }
    }
}
