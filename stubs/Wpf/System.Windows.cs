// A plain stand-in for WPF, not WPF itself: only the members that Reminders calls. It draws nothing.
namespace System.Windows
{
    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class UIElement
    {
    }
}
