using System;
using System.Windows.Forms;

namespace Reminders
{
    // The help window, opened with F12 or the title bar's help button.
    public partial class HelpForm : Form
    {

      #region UI STUFF

        private System.ComponentModel.IContainer components = null;
        private TextBox helpTextBox;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.helpTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // helpTextBox
            // 
            this.helpTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpTextBox.Location = new System.Drawing.Point(0, 0);
            this.helpTextBox.Multiline = true;
            this.helpTextBox.Name = "helpTextBox";
            this.helpTextBox.ReadOnly = true;
            this.helpTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.helpTextBox.Size = new System.Drawing.Size(424, 361);
            this.helpTextBox.TabIndex = 0;
            this.helpTextBox.TabStop = false;
            this.helpTextBox.Text = "Reminders keeps a list of chores, each with a timer that reminds you when its interval runs out.\r\n\r\n" +
    "Add Reminder: type the chore's name and how often to be reminded, in hours and minutes, then click OK.\r\n\r\n" +
    "Edit Reminder: select a chore, then change its name or interval. Cancel leaves it as it was.\r\n\r\n" +
    "Remove Reminder: select a chore and answer Yes to delete it.\r\n\r\n" +
    "Start Timer / Stop Timer: select a chore to start or stop its timer. When the interval runs out, a balloon in the system tray names the chore and its timer stops; start it again for the next reminder.\r\n\r\n" +
    "Hover over a chore to see its interval.\r\n\r\n" +
    "Tray icon: it shows how many timers are running. Double-click it, or choose Restore Window from its menu, to bring the window back. Close Application saves the list and quits.\r\n\r\n" +
    "Settings, under the list: Details or List display; the status as text, image or both; auto-resize the columns; hide the window when it is minimized.\r\n\r\n" +
    "The list is saved in chores.save when the program closes, and read back when it starts.\r\n\r\n" +
    "F12: this help.";
            // 
            // HelpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 361);
            this.Controls.Add(this.helpTextBox);
            this.Name = "HelpForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Help";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
      #endregion
    }
}
