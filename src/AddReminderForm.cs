using System;
using System.Windows.Forms;

namespace Reminders
{
    // The dialog that adds a reminder, or edits one when it is opened with a name and an interval.
    public partial class AddReminderForm : Form
    {
        // Milliseconds in an hour and in a minute, the units of a timer's interval.
        public const int ONE_HOUR = 3600000;
        public const int ONE_MINUTE = 60000;

        public AddReminderForm()
        {
            InitializeComponent();
        }

        // Opens the dialog filled with a chore's name and its interval in milliseconds.
        public AddReminderForm(string name, int interval) : this()
        {
            this.Text = "Edit Reminder";
            nameTextBox.Text = name;
            hoursNumericUpDown.Value = interval / ONE_HOUR;
            minutesNumericUpDown.Value = interval % ONE_HOUR / ONE_MINUTE;
        }

        // Returns the chore as the user entered it, the interval in milliseconds.
        public ChoreData getDialogInfo()
        {
            ChoreData d = new ChoreData();
            d.name = nameTextBox.Text;
            d.interval = ReadNumber(hoursNumericUpDown) * ONE_HOUR + ReadNumber(minutesNumericUpDown) * ONE_MINUTE;
            return d;
        }

        // Under Mono a NumericUpDown can miss a typed number: the box shows it while Value keeps
        // the old one. So the text is read, kept within the box's range as the box would keep it.
        private static int ReadNumber(NumericUpDown box)
        {
            decimal typed;
            if (!decimal.TryParse(box.Text, out typed)) return (int)box.Value;
            return (int)Math.Max(box.Minimum, Math.Min(box.Maximum, typed));
        }
    }
}
