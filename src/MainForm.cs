using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace Reminders
{
    // The main form of the program.
    public partial class MainForm : Form
    {
        /// <summary>
        /// This is a relative path, so it resolves against the process's current directory.
        /// </summary>
        private string fPath = "chores.save";

        // A reminder timulates a single task recieving a notification, then restarting.
        private List<Timer> timers = new List<Timer>();
        // The chore list contains all tasks the user wants to be reminded of.
        private List<string> chores = new List<string>();
        // The status list contains the current status of any given task.
        private List<Status> statuses = new List<Status>();

        /// <summary>
        /// Constructor call for the main form.
        /// Initializes the component and checks for the existance of a save file.
        /// If none, a new blank one is created.
        /// </summary>
        public MainForm()
        {

            InitializeComponent();
            // Checks for a proper save file, creates a new one if not found.
            try
            {
                // The reader is opened only to test that the file can be opened. Any failure, not
                // only a missing file, leads to an empty file being written.
                StreamReader sr = new StreamReader(fPath);
                sr.Close();
            }
            catch
            {
                StreamWriter sw = new StreamWriter(fPath);
                sw.Write("");
                sw.Close();
            }
            ReadChoresFromFile();

            // The settings expander is a WPF control hosted in an ElementHost, so its routed
            // events are wired here by hand rather than in the designer.
            settingsExpander.expander.Collapsed += expander_Collapsed;
            settingsExpander.expander.Expanded += expander_Expanded;
            settingsExpander.displayStyleComboBox.SelectionChanged += settingsExpander_SettingsChanged;
            settingsExpander.textAndImageComboBox.SelectionChanged += settingsExpander_SettingsChanged;

        }
        // Called when the form is shown and initializes active UI.
        private void MainForm_Load(object sender, EventArgs e)
        {
            imgList = new ImageList();
            imgList.Images.AddRange(new Image[] {
                Reminders.Properties.Resources.clock,
                Reminders.Properties.Resources.clock_play,
                Reminders.Properties.Resources.clock_stop
            });

            choreListView.SmallImageList = imgList;
            // Because tooltips don't work properly on disabled buttons.
            toolTip.SetToolTip(pauseDisabledPB,toolTip.GetToolTip(pauseChoreButton));
            // Each picture box sits over its button and carries that button's tooltip while the
            // button is disabled.
            toolTip.SetToolTip(editDisabledPB,toolTip.GetToolTip(editChoreButton));
            toolTip.SetToolTip(removeDisabledPB,toolTip.GetToolTip(removeChoreButton));

        }
        
        private void refreshRunningChoreNumber()
        {
            int running = 0;
            foreach (Status s in statuses)
            {
                if (s == Status.Running)
                    running++;
            }
            // The tray tooltip shows how many timers are running. Windows limits the length of
            // NotifyIcon text, so the prefix should stay short.
            systemTrayIcon.Text = "Chore Reminders [" + running + " running]";
        }
        // Follows a chore that stops without its button, as pauseChoreButton_Click does with it.
        private void refreshRunningChoreIcons()
        {
            refreshRunningChoreNumber();
            this.Icon = systemTrayIcon.Icon = TotalRunningChores() > 0 ? Reminders.Properties.Resources.clock_play_ico : Reminders.Properties.Resources.clock_ico;
        }
        private int TotalRunningChores()
        {
            int total = 0;
            foreach (Status s in statuses)
            {
                if (s == Status.Running)
                    total++;
            }
            return total;
        }
        private void addItemToList(string col1, string col2)
        {
            choreListView.Items.Add(col1).SubItems.Add(col2);
        }
        private void addItemToList(string col1, string col2, Status status)
        {

            if (choreListView.SmallImageList == null)
            {
                choreListView.SmallImageList = imgList;
            }


            int imgIndex = -1;
            if (settingsExpander.TextImageDisplayStyle != TextImageRelation.Text)
            {
                // Images are 0 for Stopped and 1 otherwise. In Text style the
                // index stays -1, so no image is shown.
                imgIndex = status == Status.Stopped ? 0 : 1;
            }
            ListViewItem i = choreListView.Items.Add(col1, imgIndex);

            i.SubItems.Add(col2);
        }
        private void replaceItemInListAt(int index, string col1, string col2)
        {
            ListViewItem i = new ListViewItem(col1);
            i.SubItems.Add(col2);
            choreListView.Items[index] = i;
        }
        private void updateUI()
        {
            // The view is rebuilt from the lists on every call. Row i always shows chores[i] and
            // statuses[i].
            choreListView.Items.Clear();
            // Mono raises no SelectedIndexChanged on Clear, so the buttons are set for no selection
            // here.
            choreListView_SelectedIndexChanged(choreListView, EventArgs.Empty);

            switch (choreListView.View)
            {
                case View.Details:
                    switch (settingsExpander.TextImageDisplayStyle)
                    {
                        case TextImageRelation.TextAndImage:
                            for (int i = 0; i < chores.Count; i++)
                            {
                                addItemToList(statuses[i].ToString(), chores[i], statuses[i]);
                            }
                            break;
                        case TextImageRelation.Text:
                            for (int i = 0; i < chores.Count; i++)
                            {
                                addItemToList(statuses[i].ToString(), chores[i]);
                            }
                            break;
                        case TextImageRelation.Image:
                            for (int i = 0; i < chores.Count; i++)
                            {
                                addItemToList("", chores[i], statuses[i]);
                            }
                            break;
                    }
                    break;
                case View.List:
                    // In List view the status column stretches to nearly the whole control width,
                    // so the combined text is not cut off.
                    statusColumnHeader.Width = choreListView.Width - 10;
                    switch (settingsExpander.TextImageDisplayStyle)
                    {
                        case TextImageRelation.TextAndImage:
                            for (int i = 0; i < chores.Count; i++)
                            {
                                addItemToList(statuses[i].ToString() + " | " + chores[i], "", statuses[i]);
                            }
                            break;
                        case TextImageRelation.Text:
                            for (int i = 0; i < chores.Count; i++)
                            {
                                addItemToList(chores[i], "", statuses[i]);
                            }
                            break;
                        case TextImageRelation.Image:
                            for (int i = 0; i < chores.Count; i++)
                            {
                                int imgIndex = statuses[i] == Status.Stopped ? 0 : 1;
                                choreListView.Items.Add(chores[i], imgIndex);
                            }
                            break;
                    }
                    break;
            }

            // List view has no visible columns, so auto sizing is only applied in the other views.
            if (settingsExpander.AutoResizeColumns && choreListView.View != View.List)
            {
                foreach (ColumnHeader ch in choreListView.Columns)
                {
                    ch.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                }
            }

        }
        private void updateUI(int index)
        {
            // Stopped maps to image 0 and every other status maps to image 1. This path
            // always writes the status text and the chore column, whatever display style is set.
            int statusImageIndex = statuses[index] == Status.Stopped ? 0 : 1;
            choreListView.Items.RemoveAt(index);
            choreListView.Items.Insert(index, statuses[index].ToString(), statusImageIndex).SubItems.Add(chores[index]);
            if (settingsExpander.AutoResizeColumns)
            {
                foreach (ColumnHeader ch in choreListView.Columns)
                {
                    ch.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                }
            }

            // The button caption only follows the change when the updated row is the one currently
            // selected.
            if (choreListView.SelectedIndices.Count != 0)
            {
                if (choreListView.SelectedIndices[0] == index)
                {
                    pauseChoreButton.Text = (statuses[index] == Status.Running) ? "Stop Timer" : "Start Timer";
                }
            }
        }
        #region Event Handlers

        // Handles what happens when the app in the system tray is double clicked.
        private void systemTrayIcon_DoubleClick(object sender, EventArgs e)
        {
            this.Show();
            this.WindowState = FormWindowState.Normal;
        }
        // Handles what happens when the window is resized.
        private void MainForm_Resize(object sender, EventArgs e)
        {

            // The window only goes to the tray on minimize when the setting allows it. The tray
            // icon stays visible either way.
            if (FormWindowState.Minimized == this.WindowState && settingsExpander.HideWindowOnMinimize)
                this.Hide();
        }

        // Called when the user clicks "close" in the tray menu, closes the program.
        private void closeApplicationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void notifyIconContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Restore is offered only when the window is not in the normal state.
            if (WindowState.Equals(FormWindowState.Normal))
            {
                restoreWindowToolStripMenuItem.Enabled = false;
            }
            else
            {
                restoreWindowToolStripMenuItem.Enabled = true;
            }
        }

        // Called when the user clicks the Add Reminder button.
        // Creates the AddReminder form.
        private void addChoreButton_Click(object sender, EventArgs e)
        {
            AddReminderForm diag = new AddReminderForm();
            if (diag.ShowDialog() == DialogResult.OK)
            {

                ChoreData d = diag.getDialogInfo();
                try
                {
                    // chores, timers and statuses are parallel lists. Entry i in each describes
                    // the same chore and the same list view row, so all three must grow and shrink
                    // together.
                    chores.Add(d.name);
                    // Create new timer
                    AddTimerToList(d.interval);

                    statuses.Add(Status.Stopped);
                }
                catch
                {
                    MessageBox.Show("Sorry! Something went wrong, and it's all our fault.\nThe program will continue running.", "Unexpected Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // NUCLEAR OPTION
                    if (chores.Count > statuses.Count || chores.Count > timers.Count)
                    {
                        chores.RemoveAt(chores.Count - 1);
                    }
                    if (timers.Count > statuses.Count || timers.Count > chores.Count)
                    {
                        timers.RemoveAt(timers.Count - 1);
                    }
                    if (statuses.Count > timers.Count || statuses.Count > chores.Count)
                    {
                        timers.RemoveAt(timers.Count - 1);
                    }
                }
                updateUI();
            }
        }

        // Called when the user wants to start/stop the timer on an item.
        private void pauseChoreButton_Click(object sender, EventArgs e)
        {
            // The button is only enabled while an item is selected (see
            // choreListView_SelectedIndexChanged). MultiSelect is off, so index 0 is the only
            // selection.
            int i = choreListView.SelectedIndices[0];
            if (i < 0) return;
            if (statuses[i] == Status.Running)
            {
                statuses[i] = Status.Stopped;
                pauseChoreButton.Text = "Start Timer";
                timers[i].Stop();
            }
            else
            {
                statuses[i] = Status.Running;
                pauseChoreButton.Text = "Stop Timer";
                timers[i].Start();
            }

            // The form icon and the tray icon switch to the play clock while at least one timer
            // runs, and back to the plain clock when none do.
            if (TotalRunningChores() > 0)
            {
                this.Icon = Reminders.Properties.Resources.clock_play_ico;
                systemTrayIcon.Icon = Reminders.Properties.Resources.clock_play_ico;
            }
            else
            {
                this.Icon = Reminders.Properties.Resources.clock_ico;
                systemTrayIcon.Icon = Reminders.Properties.Resources.clock_ico;
            }

            updateUI(i);
            refreshRunningChoreNumber();
        }

        // Called when the user wants to delete an item form the reminder list.
        private void removeChoreButton_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Are you sure you want to delete this chore?\n\nThis action is irreversible.", "Are You Sure?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
            if (result != DialogResult.Yes) return;
            int i = choreListView.SelectedIndices[0];
            try
            {
                // All three lists are removed from at the same index to keep them parallel.
                // updateUI then rebuilds every row, so the view indices match again. The chore's
                // timer is disposed, which stops it if it runs.
                chores.RemoveAt(i);
                timers[i].Dispose();
                timers.RemoveAt(i);
                statuses.RemoveAt(i);
            }
            catch
            {
                MessageBox.Show("Oops! Something went wrong there. The application must exit.", "Unexpected Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            updateUI();
            refreshRunningChoreIcons();

        }

        // Called when the user wants to edit an item.
        private void editChoreButton_Click(object sender, EventArgs e)
        {
            int i = choreListView.SelectedIndices[0];
            // Interval is in milliseconds and is passed to the dialog as an int. The dialog's
            // result replaces both the name and the interval in place, and the running state is
            // kept.
            AddReminderForm diag = new AddReminderForm(chores[i], timers[i].Interval);
            if (diag.ShowDialog() == DialogResult.OK)
            {

                ChoreData d = diag.getDialogInfo();
                try
                {
                    // The interval is set first: a timer refuses 0 ms, and then the chore is kept
                    // as it was, as on the add path.
                    timers[i].Interval = d.interval;
                    chores[i] = d.name;
                }
                catch
                {
                    MessageBox.Show("Sorry! Something went wrong, and it's all our fault.\nThe program will continue running.", "Unexpected Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            updateUI(i);

        }

        // Called when the user selects an item in the reminder list.
        private void choreListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (choreListView.SelectedIndices.Count > 0)
            {
                pauseChoreButton.Enabled = true;
                removeChoreButton.Enabled = true;
                editChoreButton.Enabled = true;
                // With a selection present the real buttons take over, so the overlay tooltips are
                // switched off and the placeholder images hidden.
                toolTip.Active = false;
                pauseDisabledPB.Hide();
                editDisabledPB.Hide();
                removeDisabledPB.Hide();
                int sel = choreListView.SelectedIndices[0];
                if (sel == -1)
                {
                    return;
                }
                if (statuses[sel] == Status.Running)
                {
                    pauseChoreButton.Text = "Stop Timer";
                }
                else
                {
                    pauseChoreButton.Text = "Start Timer";
                }
            }
            else
            {
                pauseChoreButton.Text = "Start Timer";
                pauseChoreButton.Enabled = false;
                removeChoreButton.Enabled = false;
                editChoreButton.Enabled = false;
                toolTip.Active = true;

                pauseDisabledPB.Show();
                editDisabledPB.Show();
                removeDisabledPB.Show();
            }
        }

        // Show the reminder interval when the user hovers over an item.
        private void choreListView_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {

            // The tooltip is shown for 2000 ms at the cursor, in form coordinates.
            toolTip.Show("Reminder interval: " + MsToTime(timers[e.Item.Index].Interval), this, this.PointToClient(Control.MousePosition), 2000);
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveChoresToFile();
            // Stop all timers to avoid an exception.
            foreach (System.Windows.Forms.Timer timer in timers)
            {
                // Timers must be stopped, or closing the application 
                // will cause an exception as the "tick" event keeps firing.
                timer.Stop();
            }
            Console.WriteLine("Timers stopped");
            // ExitThread ends this thread's message loop after the save and the timer stops above.
            Application.ExitThread();
        }
        #region settingsExpander Event Handlers

        private void displayStyleComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            string view = settingsExpander.DisplayStyle.ToString();
            // The setting is compared by enum name. A List choice is shown as SmallIcon, and
            // anything unmatched falls back to Tile.
            if (view == View.Details.ToString())
                choreListView.View = View.Details;
            else if (view == View.LargeIcon.ToString())
                choreListView.View = View.LargeIcon;
            else if (view == View.List.ToString())
                choreListView.View = View.SmallIcon;
            else
                choreListView.View = View.Tile;
            choreListView.Refresh();
        }


        private void MainForm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            HelpForm hlp = new HelpForm();
            hlp.Show();
        }
        #endregion


        #endregion

        #region Functions incidental to UI
        private void AddTimerToList(int ms)
        {
            Timer timer = new Timer();
            timer.Interval = ms;

            // The tag is copied from the last chore, so chores.Add must run before this call in
            // both the add and load paths.
            timer.Tag = chores[chores.Count - 1];
            timer.Tick += new EventHandler(Remind);
            timers.Add(timer);
        }
        private int GetTimerIndexFromList(Timer timer)
        {
            int i = 0;
            foreach (Timer listed in timers)
            {
                if (listed != timer)
                {
                    i++;
                }
                else
                    return i;
            }
            return -1;
        }
        private void Remind(object sender, EventArgs e)
        {

            Timer timer = (Timer)sender;
            // The index is found by timer reference, not by a stored number, because removing a
            // chore shifts every later index in the parallel lists.
            int i = GetTimerIndexFromList(timer);
            if (i < 0) return; // Error condition

            // Stop the timer because it's evaluated to true continually.
            timers[i].Stop();
            // The balloon shows for 10000 ms. The chore is marked stopped, so the user must start
            // it again to get the next reminder.
            systemTrayIcon.ShowBalloonTip(10000, "Chore Reminder", chores[i], ToolTipIcon.Warning);
            statuses[i] = Status.Stopped;

            updateUI(i);
            refreshRunningChoreIcons();
        }


        // Writes the list of chores and their intervals to the save file.
        private void SaveChoresToFile()
        {
            using (StreamWriter sw = new StreamWriter(fPath, false))
            {
                for (int i = 0; i < chores.Count; i++)
                {
                    // Each record is one line, "name,interval". The interval is in milliseconds
                    // and comes from the timer, so the reader's last-comma split always finds a
                    // number.
                    sw.Write(chores[i] + ',');
                    sw.Write(timers[i].Interval + Environment.NewLine);
                }
                sw.Close();
                Console.WriteLine("Writer stream closed");

            }
        }

        // Reads all chores and their intervals in from the save file.
        private void ReadChoresFromFile()
        {

            using (StreamReader sr = new StreamReader(fPath))
            {
                string line = sr.ReadLine();

                // A file that was just created is empty. Its first line reads as "", so loading
                // stops here with no chores and skips the updateUI and column width below.
                if (line == "") return;
                while (line != null)
                {
                    try
                    {
                        // Split at the last comma, so a chore name may contain commas. For example
                        // "Sweep, mop,3600000" gives the name "Sweep, mop" and the interval
                        // 3600000. A line with no comma makes LastIndexOf return -1, Substring
                        // throws, and the catch below resets the file.
                        string[] columns = new string[] { line.Substring(0, line.LastIndexOf(',')), line.Substring(line.LastIndexOf(',') + 1) };

                        chores.Add(columns[0]);
                        AddTimerToList(int.Parse(columns[1]));
                        statuses.Add(Status.Stopped);
                        line = sr.ReadLine();
                    }
                    catch
                    {
                        // The reader is closed first so the same path can be reopened for writing.
                        // That truncates it to zero length before the application exits.
                        sr.Close();
                        MessageBox.Show("An error occurred while reading the data file. The data file will be reset.", "Data Read Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        StreamWriter sw1 = new StreamWriter(fPath, false);
                        sw1.Close();
                        chores.Clear();
                        timers.Clear();
                        statuses.Clear();
                        Application.Exit();
                        return;
                    }
                }
                sr.Close();
                updateUI();
                // Loading ends with a fixed status column width.
                statusColumnHeader.Width = 64;
            }

        }
        private void settingsExpander_SettingsChanged(object sender, System.Windows.RoutedEventArgs e)
        {
            // Both combo boxes share this handler. A sender that is not a ComboBox is ignored.
            System.Windows.Controls.ComboBox cb = sender as System.Windows.Controls.ComboBox;
            if (cb != null)
            {
                choreListView.View = settingsExpander.DisplayStyle;
                updateUI();
            }
        }
        private void expander_Expanded(object sender, System.Windows.RoutedEventArgs e)
        {
            // 445 equals the form's MaximumSize height and 365 its designer MinimumSize height.
            // The 80 pixels added here are removed again on collapse.
            this.Size = new System.Drawing.Size(Width, Height + 80);
            this.MinimumSize = new System.Drawing.Size(this.MinimumSize.Width, 445);
        }

        private void expander_Collapsed(object sender, System.Windows.RoutedEventArgs e)
        {

            this.MinimumSize = new System.Drawing.Size(this.MinimumSize.Width, 365);
            this.Size = new System.Drawing.Size(this.Width, this.Height - 80);
        }

        #endregion

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if(keyData == Keys.F12)
            {
                // F12 opens the same help window as the title bar help button. A new window is
                // created on every press.
                MainForm_HelpRequested(sender: helpLabel, hlpevent: new System.Windows.Forms.HelpEventArgs(Control.MousePosition));
            }
            return base.ProcessDialogKey(keyData);
        }
        private static string MsToTime(int time)
        {
            string str = "";
            // Values are in milliseconds. Whole hours come first, then the remainder divided by
            // ONE_MINUTE. The division is in decimal, so a remainder that is not a whole number of
            // minutes prints as a fraction.
            if (time >= AddReminderForm.ONE_HOUR)
            {
                decimal hours = Math.Floor((decimal)time / AddReminderForm.ONE_HOUR);
                str = hours + "h ";
                if (time != hours * AddReminderForm.ONE_HOUR)
                {
                    str += ((time - (hours * AddReminderForm.ONE_HOUR)) / AddReminderForm.ONE_MINUTE) + "m";
                }
            }
            else
            {

                // Below one hour, only minutes are shown, and these may also be fractional.
                str = ((decimal)time / AddReminderForm.ONE_MINUTE) + "m";
            }
            return str;
        }
    }
}
