// A plain stand-in for WPF's ElementHost, not WPF itself: a WinForms control that holds its
// WPF child and draws nothing.
namespace System.Windows.Forms.Integration
{
    public class ElementHost : Control
    {
        public UIElement Child { get; set; }
    }
}
