using System;
using System.Windows.Forms;

namespace Reminders
{
    // The help window, opened with F12 or the title bar's help button.
    public partial class HelpForm : Form
    {
        public HelpForm()
        {
            InitializeComponent();
        }
    }
}
