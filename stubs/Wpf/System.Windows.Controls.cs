// A plain stand-in for WPF, not WPF itself: only the members that Reminders calls. It draws nothing.
// State changes raise their events as in WPF.
using System.Collections.Generic;

namespace System.Windows.Controls
{
    public class ContentControl : UIElement
    {
        public object Content { get; set; }
    }

    public class UserControl : ContentControl
    {
    }

    public class CheckBox : ContentControl
    {
        public bool? IsChecked { get; set; } = false;
    }

    public class StackPanel : UIElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
    }

    public class Expander : ContentControl
    {
        private bool isExpanded;

        public object Header { get; set; }

        public event RoutedEventHandler Expanded;
        public event RoutedEventHandler Collapsed;

        public bool IsExpanded
        {
            get { return isExpanded; }
            set
            {
                if (value == isExpanded) return;
                isExpanded = value;
                RoutedEventHandler handler = value ? Expanded : Collapsed;
                if (handler != null) handler(this, new RoutedEventArgs());
            }
        }
    }

    /// <summary>
    /// In WPF, SelectionChangedEventArgs carries AddedItems and RemovedItems. This stub's arguments
    /// carry neither, so a handler here can only read the new selection from the ComboBox itself.
    /// </summary>
    public class SelectionChangedEventArgs : RoutedEventArgs
    {
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class ComboBox : UIElement
    {
        private int selectedIndex = -1;

        public List<object> Items { get; } = new List<object>();

        public event SelectionChangedEventHandler SelectionChanged;

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value == selectedIndex) return;
                selectedIndex = value;
                if (SelectionChanged != null) SelectionChanged(this, new SelectionChangedEventArgs());
            }
        }

        public object SelectedItem
        {
            get { return selectedIndex < 0 ? null : Items[selectedIndex]; }
            set { SelectedIndex = Items.IndexOf(value); }
        }
    }
}
