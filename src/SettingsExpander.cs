/*
 * Builds the settings panel in code: two combo boxes and two check boxes stacked in a StackPanel
 * inside a collapsible Expander, which becomes the control's content. The four read-only
 * properties read the current choice straight from the controls and keep no copy, so each read
 * gives what is selected at that moment. The controls are internal fields, so code in the
 * assembly, such as the tests, can change them directly.
 */
using System;
using System.Windows.Controls;

namespace Reminders
{
    // The settings panel under the chore list: a WPF UserControl hosted in MainForm's ElementHost.
    // Its content is built here in code, so no XAML compiler is needed.
    public class SettingsExpander : UserControl
    {
        internal Expander expander;
        internal ComboBox displayStyleComboBox;
        internal ComboBox textAndImageComboBox;
        internal CheckBox autoResizeColumnsCheckBox;
        internal CheckBox hideWindowOnMinimizeCheckBox;

        public SettingsExpander()
        {
            displayStyleComboBox = new ComboBox();
            displayStyleComboBox.Items.Add(System.Windows.Forms.View.Details);
            displayStyleComboBox.Items.Add(System.Windows.Forms.View.List);
            // Index 0 is Details. Without a selection, SelectedItem would be null, and unboxing
            // null in DisplayStyle would throw.
            displayStyleComboBox.SelectedIndex = 0;

            textAndImageComboBox = new ComboBox();
            // These are Reminders' own TextImageRelation values, added in value order, which is
            // Text, Image, TextAndImage here.
            foreach (TextImageRelation relation in Enum.GetValues(typeof(TextImageRelation)))
                textAndImageComboBox.Items.Add(relation);
            // Selects index 2, so rows start with both status text and image.
            textAndImageComboBox.SelectedItem = TextImageRelation.TextAndImage;

            autoResizeColumnsCheckBox = new CheckBox();
            autoResizeColumnsCheckBox.Content = "Auto-resize columns";
            hideWindowOnMinimizeCheckBox = new CheckBox();
            hideWindowOnMinimizeCheckBox.Content = "Hide window on minimize";

            StackPanel panel = new StackPanel();
            panel.Children.Add(displayStyleComboBox);
            panel.Children.Add(textAndImageComboBox);
            panel.Children.Add(autoResizeColumnsCheckBox);
            panel.Children.Add(hideWindowOnMinimizeCheckBox);

            expander = new Expander();
            expander.Header = "Settings";
            expander.Content = panel;
            Content = expander;
        }

        public System.Windows.Forms.View DisplayStyle
        {
            get { return (System.Windows.Forms.View)displayStyleComboBox.SelectedItem; }
        }

        public TextImageRelation TextImageDisplayStyle
        {
            get { return (TextImageRelation)textAndImageComboBox.SelectedItem; }
        }

        public bool AutoResizeColumns
        {
            // IsChecked is a nullable bool, so an indeterminate (null) box counts as unchecked.
            get { return autoResizeColumnsCheckBox.IsChecked == true; }
        }

        public bool HideWindowOnMinimize
        {
            get { return hideWindowOnMinimizeCheckBox.IsChecked == true; }
        }
    }
}
