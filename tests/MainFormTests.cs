/*
 * Runs xUnit tests against a real, shown MainForm through its buttons, list, tray menu and
 * settings panel. Each modal dialog or message box is answered by a WinForms timer that fires
 * inside that window's own message loop. Each test runs with a fresh temporary folder as the
 * current directory. It writes chores.save there when it needs a starting list, and reads the file
 * back after closing to check what was kept. Private members of MainForm, ListView and ToolTip are
 * reached by reflection. Parallel runs are turned off, because every test sets the process's
 * current directory.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Reminders.Tests
{
    // Each test drives a shown MainForm, as Program starts it, in a folder of its own, since
    // chores.save is a path relative to the current folder.
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// A random name under the temp path gives each test an empty folder of its own.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private MainForm form;
        /// <summary>
        /// A WinForms timer ticks on the UI thread only while messages are pumped, in a modal loop
        /// or in DoEvents.
        /// </summary>
        private readonly System.Windows.Forms.Timer watchdog = new System.Windows.Forms.Timer();

        public MainFormTests()
        {
            Directory.CreateDirectory(folder);
            Environment.CurrentDirectory = folder;
            // A modal window still open two seconds later is one that no test answers: it is
            // cancelled, so a broken job fails instead of hanging the run.
            Form seen = null;
            // A window is cancelled only if it is the same modal form on two ticks in a row. For
            // example, a dialog opened at 0.5 s is seen at 2 s and cancelled at 4 s.
            watchdog.Interval = 2000;
            watchdog.Tick += (s, e) =>
            {
                Form modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (modal != null && modal == seen) modal.DialogResult = DialogResult.Cancel;
                seen = modal;
            };
            watchdog.Start();
        }

        public void Dispose()
        {
            watchdog.Dispose();
            // The form may already be disposed, as after the tray menu's Close Application.
            if (!form.IsDisposed)
            {
                form.Close();
                form.Dispose();
            }
            // Closing posts an ExitThread, which would end the next test's first modal loop at once.
            Application.DoEvents();
            // Leaves the folder first, so that it is not the current directory when it is deleted.
            Environment.CurrentDirectory = Path.GetTempPath();
            Directory.Delete(folder, true);
        }

        private void Start(string save = null)
        {
            // The file must exist before the form is built, since the form reads the list when it
            // starts.
            if (save != null) File.WriteAllText("chores.save", save);
            form = new MainForm();
            form.Show();
            // Lets the form's start-up messages run before the test looks at rows.
            Application.DoEvents();
        }

        private ListView List { get { return (ListView)form.Controls["choreListView"]; } }

        private string[] Rows
        {
            // Each row becomes "Status|Chore", for example "Running|Sweep". A row with no second
            // column ends in "|".
            get { return List.Items.Cast<ListViewItem>().Select(i => i.Text + "|" + (i.SubItems.Count > 1 ? i.SubItems[1].Text : "")).ToArray(); }
        }

        // Answers the next modal window, a dialog or a message box, from inside its own loop.
        private static void Answer(Action<Form> answer)
        {
            // Each call makes its own timer, polling every 50 ms until a modal window is open.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                Form modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (modal == null) return;
                // Stopping before answering makes each call answer exactly one window. A box that
                // the answer itself opens needs its own Answer, armed from inside this one.
                timer.Stop();
                answer(modal);
            };
            timer.Start();
        }

        private void Click(string button, Action<Form> answer = null)
        {
            // The answer is armed before the click, because PerformClick blocks in ShowDialog
            // until the window closes.
            if (answer != null) Answer(answer);
            ((Button)form.Controls[button]).PerformClick();
            Application.DoEvents();
        }

        private object Field(string name)
        {
            // A wrong name gets null from GetField, and GetValue then throws.
            return typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private SettingsExpander Settings
        {
            get { return (SettingsExpander)((System.Windows.Forms.Integration.ElementHost)form.Controls["settingsElementHost"]).Child; }
        }

        private void Select(int row)
        {
            List.Items[row].Selected = true;
            Application.DoEvents();
        }

        // Closes the window as a user does, which saves the list, and returns the save file.
        private string CloseAndRead()
        {
            form.Close();
            return File.ReadAllText("chores.save");
        }

        private static string Saved(params string[] lines)
        {
            // For example, Saved("A,1", "B,2") gives "A,1", then "B,2", each followed by
            // Environment.NewLine, the last line included.
            return string.Concat(lines.Select(line => line + Environment.NewLine));
        }

        // Runs the message loop until the condition holds, five seconds at most.
        private static void PumpUntil(Func<bool> done)
        {
            // 100 rounds of 50 ms give five seconds. A timeout is not reported here; the caller's
            // next assertion fails instead.
            for (int n = 0; n < 100 && !done(); n++)
            {
                Thread.Sleep(50);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Sets the number boxes' Text, as typing would, not Value; AddReminderForm.ReadNumber
        /// reads that text. OK's DialogResult then closes the dialog.
        /// </summary>
        private static Action<Form> Fill(string name, string hours, string minutes)
        {
            return dialog =>
            {
                dialog.Controls["nameTextBox"].Text = name;
                dialog.Controls["hoursNumericUpDown"].Text = hours;
                dialog.Controls["minutesNumericUpDown"].Text = minutes;
                ((Button)dialog.Controls["okButton"]).PerformClick();
            };
        }

        [Fact]
        public void Start_EachSavedLineBecomesAStoppedRow()
        {
            // The chore name must come out as everything before the last comma, "Sweep, mop".
            Start("Sweep, mop,5400000\nDishes,1800000\n");
            Assert.Equal(new[] { "Stopped|Sweep, mop", "Stopped|Dishes" }, Rows);
        }

        [Fact]
        public void Add_NewChoreIsAStoppedRow()
        {
            Start();
            Click("addChoreButton", Fill("Sweep", "1", "30"));
            Assert.Equal(new[] { "Stopped|Sweep" }, Rows);
            // 1 h 30 m is 3600000 + 30 × 60000 = 5400000 ms.
            Assert.Equal(Saved("Sweep,5400000"), CloseAndRead());
        }

        [Fact]
        public void Add_ZeroIntervalIsRefusedWithAnError()
        {
            Start();
            string title = null;
            Click("addChoreButton", dialog =>
            {
                // Armed inside the dialog's loop, before OK, so it answers the error box that
                // follows the zero interval.
                Answer(box => { title = box.Text; box.DialogResult = DialogResult.OK; });
                Fill("Sweep", "0", "0")(dialog);
            });
            Assert.Equal("Unexpected Error", title);
            Assert.Empty(Rows);
        }

        [Fact]
        public void Start_MissingSaveFileIsCreatedEmpty()
        {
            Start();
            Assert.Equal("", File.ReadAllText("chores.save"));
            Assert.Empty(Rows);
        }

        [Fact]
        public void Edit_ChangesNameAndIntervalInPlace()
        {
            Start("Sweep,5400000\nDishes,60000\n");
            Select(0);
            string shown = null;
            Click("editChoreButton", dialog =>
            {
                shown = dialog.Controls["nameTextBox"].Text + " " + dialog.Controls["hoursNumericUpDown"].Text + " " + dialog.Controls["minutesNumericUpDown"].Text;
                Fill("Mop", "2", "5")(dialog);
            });
            // 5400000 / 3600000 gives 1 hour, and 5400000 % 3600000 / 60000 gives 30 minutes.
            Assert.Equal("Sweep 1 30", shown);
            Assert.Equal(new[] { "Stopped|Mop", "Stopped|Dishes" }, Rows);
            // 2 h 5 m is 7200000 + 5 × 60000 = 7500000 ms.
            Assert.Equal(Saved("Mop,7500000", "Dishes,60000"), CloseAndRead());
        }

        [Fact]
        public void Edit_CancelOrAZeroIntervalChangesNothing()
        {
            Start("Sweep,5400000\n");
            Select(0);
            Click("editChoreButton", dialog =>
            {
                dialog.Controls["nameTextBox"].Text = "Mop";
                ((Button)dialog.Controls["cancelButton"]).PerformClick();
            });
            Select(0);
            string title = null;
            Click("editChoreButton", dialog =>
            {
                Answer(box => { title = box.Text; box.DialogResult = DialogResult.OK; });
                Fill("Mop", "0", "0")(dialog);
            });
            Assert.Equal("Unexpected Error", title);
            Assert.Equal(Saved("Sweep,5400000"), CloseAndRead());
        }

        [Fact]
        public void Remove_YesRemovesTheRowAndStopsItsTimerAndNoKeepsIt()
        {
            Start("Sweep,5400000\nDishes,60000\nLaundry,90000\n");
            Select(1);
            Click("pauseChoreButton");
            // Dishes' timer is taken while its row still exists, so its state can be checked after
            // removal.
            System.Windows.Forms.Timer timer = ((System.Collections.Generic.List<System.Windows.Forms.Timer>)Field("timers"))[1];
            Select(1);
            Click("removeChoreButton", box => box.DialogResult = DialogResult.No);
            Assert.Equal(3, Rows.Length);
            Select(1);
            Click("removeChoreButton", box => box.DialogResult = DialogResult.Yes);
            // After the removal no row is selected, so the remove button is disabled.
            Assert.False(form.Controls["removeChoreButton"].Enabled);
            Assert.False(timer.Enabled);
            Assert.Equal("Chore Reminders [0 running]", ((NotifyIcon)Field("systemTrayIcon")).Text);
            Assert.Equal(Saved("Sweep,5400000", "Laundry,90000"), CloseAndRead());
        }

        [Fact]
        public void StartStop_StatusCaptionTrayTextAndIconFollow()
        {
            Start("Sweep,5400000\n");
            NotifyIcon tray = (NotifyIcon)Field("systemTrayIcon");
            Select(0);
            Click("pauseChoreButton");
            Assert.Equal("Running|Sweep", Rows[0]);
            Assert.Equal("Chore Reminders [1 running]", tray.Text);
            // Icons are compared by one pixel, since the form's icon is not the same object as the
            // resource.
            Assert.Equal(Properties.Resources.clock_play_ico.ToBitmap().GetPixel(8, 8), form.Icon.ToBitmap().GetPixel(8, 8));
            Select(0);
            Assert.Equal("Stop Timer", form.Controls["pauseChoreButton"].Text);
            Click("pauseChoreButton");
            Assert.Equal("Stopped|Sweep", Rows[0]);
            Assert.Equal("Chore Reminders [0 running]", tray.Text);
            Assert.Equal(Properties.Resources.clock_ico.ToBitmap().GetPixel(8, 8), tray.Icon.ToBitmap().GetPixel(8, 8));
        }

        [Fact]
        public void Remind_RunningChoreGoesBackToStoppedWhenItsIntervalRunsOut()
        {
            // A 300 ms interval lets the reminder fire well within PumpUntil's five seconds.
            Start("Dishes,300\n");
            Select(0);
            Click("pauseChoreButton");
            Assert.Equal("Running|Dishes", Rows[0]);
            PumpUntil(() => Rows[0] == "Stopped|Dishes");
            Assert.Equal("Stopped|Dishes", Rows[0]);
        }

        [Fact]
        public void Hover_ShowsTheIntervalAsHoursAndMinutes()
        {
            Start("Sweep,5400000\nLaundry,90000\nIron,7200000\n");
            ToolTip tip = (ToolTip)Field("toolTip");
            // The private window field holds the text the tip shows. The protected
            // OnItemMouseHover raises a hover without a mouse.
            Control window = (Control)typeof(ToolTip).GetField("tooltip_window", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tip);
            MethodInfo hover = typeof(ListView).GetMethod("OnItemMouseHover", BindingFlags.NonPublic | BindingFlags.Instance);
            string[] texts = List.Items.Cast<ListViewItem>().Select(item =>
            {
                hover.Invoke(List, new object[] { new ListViewItemMouseHoverEventArgs(item) });
                return window.Text;
            }).ToArray();
            // 5400000 ms gives "1h 30m". 90000 ms is under an hour, so 90000 / 60000 gives "1.5m".
            // 7200000 ms gives "2h " with no minutes part.
            Assert.Equal(new[] { "Reminder interval: 1h 30m", "Reminder interval: 1.5m", "Reminder interval: 2h " }, texts);
        }

        [Fact]
        public void Keep_ClosingSavesTheListAndTheNextStartReadsItBack()
        {
            Start(Saved("Sweep, mop,5400000", "Dishes,1200000"));
            Assert.Equal(Saved("Sweep, mop,5400000", "Dishes,1200000"), CloseAndRead());
            Start();
            Assert.Equal(new[] { "Stopped|Sweep, mop", "Stopped|Dishes" }, Rows);
        }

        [Fact]
        public void Keep_MalformedSaveFileGivesAnErrorAndIsReset()
        {
            string title = null;
            // Armed before Start, because the read error appears while the form is being built and
            // shown.
            Answer(box => { title = box.Text; box.DialogResult = DialogResult.OK; });
            Start("Sweep\n");
            Assert.Equal("Data Read Error", title);
            Assert.Empty(Rows);
            Assert.Equal("", File.ReadAllText("chores.save"));
        }

        [Fact]
        public void Help_F12OpensTheHelpWindow()
        {
            Start();
            // ProcessDialogKey is protected, so the key press is made by reflection.
            typeof(MainForm).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { Keys.F12 });
            HelpForm help = Application.OpenForms.OfType<HelpForm>().Single();
            Assert.True(help.Visible);
            help.Close();
        }

        [Fact]
        public void Tray_RestoreIsOfferedWhenNotNormalAndBringsTheWindowBack()
        {
            Start("Sweep,5400000\n");
            ContextMenuStrip menu = ((NotifyIcon)Field("systemTrayIcon")).ContextMenuStrip;
            menu.Show();
            // Item 0, Restore Window, is disabled while the window is normal.
            Assert.False(menu.Items[0].Enabled);
            menu.Close();
            form.WindowState = FormWindowState.Minimized;
            // The state change can need messages before it shows, so the loop is pumped until it
            // does.
            PumpUntil(() => form.WindowState == FormWindowState.Minimized);
            form.Hide();
            menu.Show();
            Assert.True(menu.Items[0].Enabled);
            menu.Items[0].PerformClick();
            PumpUntil(() => form.WindowState == FormWindowState.Normal);
            Assert.True(form.Visible);
            Assert.Equal(FormWindowState.Normal, form.WindowState);
            // Item 1 closes the application; the form is then disposed and the list saved.
            menu.Items[1].PerformClick();
            Assert.True(form.IsDisposed);
            Assert.Equal(Saved("Sweep,5400000"), File.ReadAllText("chores.save"));
        }

        [Fact]
        public void Settings_DisplayStyleAndTextImageSwitchHowRowsShow()
        {
            Start("Sweep,5400000\n");
            // No pumping follows, so the list view must change within the combo box's
            // SelectionChanged.
            Settings.displayStyleComboBox.SelectedItem = View.List;
            Assert.Equal(View.List, List.View);
            // In List view the status and chore share one text, "Stopped | Sweep".
            Assert.Equal("Stopped | Sweep", List.Items[0].Text);
            // Image 0 is the Stopped image, the value of Status.Stopped.
            Assert.Equal(0, List.Items[0].ImageIndex);
            Settings.textAndImageComboBox.SelectedItem = TextImageRelation.Text;
            // -1 means the row shows no image.
            Assert.Equal(-1, List.Items[0].ImageIndex);
        }

        [Fact]
        public void Settings_ExpandingGrowsTheWindowAndCollapsingShrinksIt()
        {
            Start();
            int height = form.Height;
            Settings.expander.IsExpanded = true;
            // Expanding adds 80 to both the height and the minimum height: 365 becomes 445.
            Assert.Equal(height + 80, form.Height);
            Assert.Equal(445, form.MinimumSize.Height);
            Settings.expander.IsExpanded = false;
            Assert.Equal(height, form.Height);
            Assert.Equal(365, form.MinimumSize.Height);
        }

        [Fact]
        public void Settings_AutoResizeColumnsFitsTheChoreColumnToItsText()
        {
            Start("Sweep the floor of every room in the house,5400000\n");
            int width = List.Columns[1].Width;
            // The stub's CheckBox raises no event, so the setting takes effect only when the form
            // next reads it. Starting the timer below causes that.
            Settings.autoResizeColumnsCheckBox.IsChecked = true;
            Select(0);
            Click("pauseChoreButton");
            Assert.True(List.Columns[1].Width > width);
        }

        [Fact]
        public void Settings_HideWindowOnMinimizeHidesIt()
        {
            Start();
            // With no event from the check box, the setting has to be read when the window is
            // minimized.
            Settings.hideWindowOnMinimizeCheckBox.IsChecked = true;
            form.WindowState = FormWindowState.Minimized;
            PumpUntil(() => !form.Visible);
            Assert.False(form.Visible);
        }
    }
}
