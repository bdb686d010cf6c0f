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
            d.interval = (int)hoursNumericUpDown.Value * ONE_HOUR + (int)minutesNumericUpDown.Value * ONE_MINUTE;
            return d;
        }
    }
}
