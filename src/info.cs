/*
 * A fixed-size dialog that shows the firmware and software version strings given to setVersion;
 * its OK button, also the Enter key, returns DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace zenvofen
{
    public partial class info : Form
    {
        public info()
        {
            InitializeComponent();
        }

        public void setVersion(string esVersion, string codeVersion)
        {
            labelESVersion.Text = "Firmware version: " + esVersion;
            labelCodeVersion.Text = "Software version: " + codeVersion;
        }
    }
}
