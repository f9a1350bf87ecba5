using System;
using System.Windows.Forms;

namespace zenvofen
{
    public partial class settingsES : Form
    {
        public delegate void requestSettingsReply();
        public delegate bool requestSendCommand(string command, bool isAckRequired);
        public delegate void requestDisconnect();

        public event requestSettingsReply onSettingReplyRequired;
        public event requestSendCommand onRequestSendCommand;
        public event requestDisconnect onRequestDisconnect;

        public int esVersionInt;
        public int queuedESCommandsCount;

        /// <summary>
        /// The device's copy: the settings it last reported, or was last sent. Until the first
        /// reply every getter answers zero.
        /// </summary>
        echosounderBoardSetting esSettings = new echosounderBoardSetting();

        public settingsES()
        {
            InitializeComponent();
            // Made now, on the main form's thread, so that updates from the serial port's thread
            // are invoked onto it even before the window is first shown.
            CreateHandle();
        }

        public void UpdateDepth(string depth)
        {
            onScreen(() => labelDepth.Text = depth);
        }

        public void UpdateTemperature(string temperature)
        {
            onScreen(() => labelTemperature.Text = temperature);
        }

        public void updateWaitingForResponse(string response)
        {
            onScreen(() => labelResponse.Text = response);
        }

        /// <summary>
        /// Decodes an "s" reply into a fresh set, so a bad reply leaves the device's copy as it was.
        /// </summary>
        public bool updateSettings(string settings)
        {
            echosounderBoardSetting fromES = new echosounderBoardSetting();

            if (fromES.updateSettingsFromES(settings) == false)
            {
                return false;
            }

            esSettings = fromES;
            onScreen(showSettings);
            return true;
        }

        public bool isESModeManual()
        {
            return esSettings.autoManual == '1';
        }

        public int getDetectionThreshold()
        {
            return esSettings.detLvl;
        }

        public char getOutputFormat()
        {
            return esSettings.outputFormat;
        }

        public int getDraft()
        {
            return esSettings.draft;
        }

        public int getMaxDepth()
        {
            return esSettings.maxDepth;
        }

        public int getIndex()
        {
            return esSettings.index;
        }

        private void showSettings()
        {
            numericUpDownRange.Value = esSettings.maxDepth;
            comboBoxMode.SelectedIndex = isESModeManual() ? 1 : 0;
            numericUpDownThreshold.Value = esSettings.detLvl;
            textBoxOutputFormat.Text = esSettings.outputFormat.ToString();
            numericUpDownDraft.Value = esSettings.draft;
            numericUpDownIndex.Value = esSettings.index;
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            echosounderBoardSetting toSend = echosounderBoardSetting.DeepClone(esSettings);
            toSend.maxDepth = (int)numericUpDownRange.Value;
            toSend.autoManual = (UInt16)(comboBoxMode.SelectedIndex == 1 ? '1' : '0');
            toSend.detLvl = (UInt16)numericUpDownThreshold.Value;
            // An emptied box keeps the format the device has.
            toSend.outputFormat = (textBoxOutputFormat.Text == "") ? esSettings.outputFormat : textBoxOutputFormat.Text[0];
            toSend.draft = (UInt16)numericUpDownDraft.Value;
            toSend.index = (UInt16)numericUpDownIndex.Value;

            if (toSend.compareSettings(esSettings) == true)
            {
                return;
            }

            // Each command is "*", its letter and six characters: a number zero-padded, or a
            // character after five zeros.
            if (toSend.maxDepth != esSettings.maxDepth)
                sendCommand('R', toSend.maxDepth.ToString("D6"));
            if (toSend.autoManual != esSettings.autoManual)
                sendCommand('M', "00000" + (char)toSend.autoManual);
            if (toSend.detLvl != esSettings.detLvl)
                sendCommand('T', toSend.detLvl.ToString("D6"));
            if (toSend.outputFormat != esSettings.outputFormat)
                sendCommand('F', "00000" + toSend.outputFormat);
            if (toSend.draft != esSettings.draft)
                sendCommand('D', toSend.draft.ToString("D6"));
            if (toSend.index != esSettings.index)
                sendCommand('I', toSend.index.ToString("D6"));

            esSettings = toSend;
        }

        private void sendCommand(char letter, string value)
        {
            onRequestSendCommand("*" + letter + value, true);
        }

        private void buttonDisconnect_Click(object sender, EventArgs e)
        {
            onRequestDisconnect();
        }

        private void settingsES_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                onSettingReplyRequired();
            }
        }

        private void settingsES_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The main form keeps this one window: closing it only hides it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        private void onScreen(Action update)
        {
            // Check cross-thread access
            if (this.InvokeRequired)
            {
                this.Invoke(update);
            }
            else
            {
                update();
            }
        }
    }
}
