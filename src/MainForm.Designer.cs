using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows;
using System.Drawing;

namespace Reminders
{
    // The main form of the program.
    public partial class MainForm : Form
    {
     
      #region UI STUFF DO NOT TOUCH! OR DO, IT'S YOUR COMPUTER.

        // Forms
        private ImageList imgList;
        private NotifyIcon systemTrayIcon;
        private System.ComponentModel.IContainer components = null;
        private ContextMenuStrip notifyIconContextMenu;
        private ToolStripMenuItem restoreWindowToolStripMenuItem;
        private ToolStripMenuItem closeApplicationToolStripMenuItem;
        private Button pauseChoreButton;
        private Button removeChoreButton;
        private Button addChoreButton;
        private Button editChoreButton;
        private ListView choreListView;
        private ColumnHeader statusColumnHeader;
        private ColumnHeader choreColumnHeader;
        private System.Windows.Forms.Integration.ElementHost settingsElementHost;
        private SettingsExpander settingsExpander;
        private ToolTip toolTip;
        private Label helpLabel;
        private PictureBox removeDisabledPB;
        private PictureBox editDisabledPB;
        private PictureBox pauseDisabledPB;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                // Mono's NotifyIcon does not join the container; undisposed, its finalizer hangs or
                // crashes the program's exit.
                systemTrayIcon.Dispose();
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.systemTrayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.notifyIconContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.restoreWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeApplicationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pauseChoreButton = new System.Windows.Forms.Button();
            this.removeChoreButton = new System.Windows.Forms.Button();
            this.addChoreButton = new System.Windows.Forms.Button();
            this.editChoreButton = new System.Windows.Forms.Button();
            this.choreListView = new System.Windows.Forms.ListView();
            this.statusColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.choreColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.helpLabel = new System.Windows.Forms.Label();
            this.settingsElementHost = new System.Windows.Forms.Integration.ElementHost();
            this.settingsExpander = new Reminders.SettingsExpander();
            this.removeDisabledPB = new System.Windows.Forms.PictureBox();
            this.editDisabledPB = new System.Windows.Forms.PictureBox();
            this.pauseDisabledPB = new System.Windows.Forms.PictureBox();
            this.notifyIconContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.removeDisabledPB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editDisabledPB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pauseDisabledPB)).BeginInit();
            this.SuspendLayout();
            // 
            // systemTrayIcon
            // 
            this.systemTrayIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
            this.systemTrayIcon.ContextMenuStrip = this.notifyIconContextMenu;
            this.systemTrayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("systemTrayIcon.Icon")));
            this.systemTrayIcon.Text = "Chore Reminders";
            this.systemTrayIcon.Visible = true;
            this.systemTrayIcon.DoubleClick += new System.EventHandler(this.systemTrayIcon_DoubleClick);
            // 
            // notifyIconContextMenu
            // 
            this.notifyIconContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.restoreWindowToolStripMenuItem,
            this.closeApplicationToolStripMenuItem});
            this.notifyIconContextMenu.Name = "contextMenuStrip1";
            this.notifyIconContextMenu.Size = new System.Drawing.Size(168, 48);
            this.notifyIconContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.notifyIconContextMenu_Opening);
            // 
            // restoreWindowToolStripMenuItem
            // 
            this.restoreWindowToolStripMenuItem.Name = "restoreWindowToolStripMenuItem";
            this.restoreWindowToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.restoreWindowToolStripMenuItem.Text = "Restore Window";
            this.restoreWindowToolStripMenuItem.Click += new System.EventHandler(this.systemTrayIcon_DoubleClick);
            // 
            // closeApplicationToolStripMenuItem
            // 
            this.closeApplicationToolStripMenuItem.Name = "closeApplicationToolStripMenuItem";
            this.closeApplicationToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.closeApplicationToolStripMenuItem.Text = "Close Application";
            this.closeApplicationToolStripMenuItem.Click += new System.EventHandler(this.closeApplicationToolStripMenuItem_Click);
            // 
            // pauseChoreButton
            // 
            this.pauseChoreButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pauseChoreButton.Enabled = false;
            this.pauseChoreButton.Location = new System.Drawing.Point(228, 25);
            this.pauseChoreButton.Name = "pauseChoreButton";
            this.pauseChoreButton.Size = new System.Drawing.Size(88, 34);
            this.pauseChoreButton.TabIndex = 0;
            this.pauseChoreButton.Text = "&Start\r\nTimer";
            this.toolTip.SetToolTip(this.pauseChoreButton, "You must select an item to start/stop its timer.");
            this.pauseChoreButton.UseVisualStyleBackColor = true;
            this.pauseChoreButton.Click += new System.EventHandler(this.pauseChoreButton_Click);
            // 
            // removeChoreButton
            // 
            this.removeChoreButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.removeChoreButton.Enabled = false;
            this.removeChoreButton.Location = new System.Drawing.Point(228, 145);
            this.removeChoreButton.Name = "removeChoreButton";
            this.removeChoreButton.Size = new System.Drawing.Size(88, 34);
            this.removeChoreButton.TabIndex = 4;
            this.removeChoreButton.Text = "&Remove\r\nReminder";
            this.toolTip.SetToolTip(this.removeChoreButton, "You must select an item to remove it.");
            this.removeChoreButton.UseVisualStyleBackColor = true;
            this.removeChoreButton.Click += new System.EventHandler(this.removeChoreButton_Click);
            // 
            // addChoreButton
            // 
            this.addChoreButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.addChoreButton.Location = new System.Drawing.Point(228, 65);
            this.addChoreButton.Name = "addChoreButton";
            this.addChoreButton.Size = new System.Drawing.Size(88, 34);
            this.addChoreButton.TabIndex = 1;
            this.addChoreButton.Text = "&Add\r\nReminder";
            this.toolTip.SetToolTip(this.addChoreButton, "Add a reminder");
            this.addChoreButton.UseVisualStyleBackColor = true;
            this.addChoreButton.Click += new System.EventHandler(this.addChoreButton_Click);
            // 
            // editChoreButton
            // 
            this.editChoreButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.editChoreButton.Enabled = false;
            this.editChoreButton.Location = new System.Drawing.Point(228, 105);
            this.editChoreButton.Name = "editChoreButton";
            this.editChoreButton.Size = new System.Drawing.Size(88, 34);
            this.editChoreButton.TabIndex = 2;
            this.editChoreButton.Text = "&Edit\r\nReminder";
            this.toolTip.SetToolTip(this.editChoreButton, "You must select an item to edit it.");
            this.editChoreButton.UseVisualStyleBackColor = true;
            this.editChoreButton.Click += new System.EventHandler(this.editChoreButton_Click);
            // 
            // choreListView
            // 
            this.choreListView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.choreListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.statusColumnHeader,
            this.choreColumnHeader});
            this.choreListView.FullRowSelect = true;
            this.choreListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.choreListView.Location = new System.Drawing.Point(12, 25);
            this.choreListView.MultiSelect = false;
            this.choreListView.Name = "choreListView";
            this.choreListView.Size = new System.Drawing.Size(210, 262);
            this.choreListView.TabIndex = 3;
            this.choreListView.UseCompatibleStateImageBehavior = false;
            this.choreListView.View = System.Windows.Forms.View.Details;
            this.choreListView.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.choreListView_ItemMouseHover);
            this.choreListView.SelectedIndexChanged += new System.EventHandler(this.choreListView_SelectedIndexChanged);
            // 
            // statusColumnHeader
            // 
            this.statusColumnHeader.Text = "Status";
            this.statusColumnHeader.Width = 74;
            // 
            // choreColumnHeader
            // 
            this.choreColumnHeader.Text = "Chore";
            this.choreColumnHeader.Width = 124;
            // 
            // helpLabel
            // 
            this.helpLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpLabel.AutoSize = true;
            this.helpLabel.Location = new System.Drawing.Point(263, 9);
            this.helpLabel.Name = "helpLabel";
            this.helpLabel.Size = new System.Drawing.Size(53, 13);
            this.helpLabel.TabIndex = 6;
            this.helpLabel.Text = "Help: F12";
            this.helpLabel.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // settingsElementHost
            // 
            this.settingsElementHost.AutoSize = true;
            this.settingsElementHost.Location = new System.Drawing.Point(12, 293);
            this.settingsElementHost.Name = "settingsElementHost";
            this.settingsElementHost.Size = new System.Drawing.Size(300, 120);
            this.settingsElementHost.TabIndex = 5;
            this.settingsElementHost.Text = "Settings";
            this.settingsElementHost.Child = this.settingsExpander;
            // 
            // removeDisabledPB
            // 
            this.removeDisabledPB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.removeDisabledPB.Image = ((System.Drawing.Image)(resources.GetObject("removeDisabledPB.Image")));
            this.removeDisabledPB.Location = new System.Drawing.Point(229, 146);
            this.removeDisabledPB.Name = "removeDisabledPB";
            this.removeDisabledPB.Size = new System.Drawing.Size(88, 34);
            this.removeDisabledPB.TabIndex = 10;
            this.removeDisabledPB.TabStop = false;
            // 
            // editDisabledPB
            // 
            this.editDisabledPB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.editDisabledPB.Image = ((System.Drawing.Image)(resources.GetObject("editDisabledPB.Image")));
            this.editDisabledPB.Location = new System.Drawing.Point(229, 106);
            this.editDisabledPB.Name = "editDisabledPB";
            this.editDisabledPB.Size = new System.Drawing.Size(88, 34);
            this.editDisabledPB.TabIndex = 10;
            this.editDisabledPB.TabStop = false;
            // 
            // pauseDisabledPB
            // 
            this.pauseDisabledPB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pauseDisabledPB.Image = ((System.Drawing.Image)(resources.GetObject("pauseDisabledPB.Image")));
            this.pauseDisabledPB.Location = new System.Drawing.Point(229, 26);
            this.pauseDisabledPB.Name = "pauseDisabledPB";
            this.pauseDisabledPB.Size = new System.Drawing.Size(88, 34);
            this.pauseDisabledPB.TabIndex = 10;
            this.pauseDisabledPB.TabStop = false;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(328, 327);
            this.Controls.Add(this.removeDisabledPB);
            this.Controls.Add(this.editDisabledPB);
            this.Controls.Add(this.pauseDisabledPB);
            this.Controls.Add(this.addChoreButton);
            this.Controls.Add(this.pauseChoreButton);
            this.Controls.Add(this.settingsElementHost);
            this.Controls.Add(this.editChoreButton);
            this.Controls.Add(this.removeChoreButton);
            this.Controls.Add(this.choreListView);
            this.Controls.Add(this.helpLabel);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1920, 445);
            this.MinimumSize = new System.Drawing.Size(344, 365);
            this.Name = "MainForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reminders";
            this.TransparencyKey = System.Drawing.Color.Coral;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MainForm_HelpRequested);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.notifyIconContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.removeDisabledPB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editDisabledPB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pauseDisabledPB)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
      #endregion
    }
}
