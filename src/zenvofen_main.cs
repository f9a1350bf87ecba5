/*
 * Runs a serial link to the connected device, shows its depth readings and relays commands from
 * the settings window. Connect starts timerMain, and each tick opens the chosen port at one baud
 * rate and writes a probe; a reply line starting with 'v' sets hardwareConnected, and the next
 * tick stops the timer. Bytes arrive on the serial port's event thread, are added to receivedData
 * and split into frames whose depth goes to publishNewDepth, while UI changes go through Invoke
 * helpers. Commands wait in queuedCommandList, and one that needs an acknowledgement blocks the
 * rest until an "OK" line arrives or the 2 s timeout fires.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;

namespace zenvofen
{
    public partial class zenvofen_main : Form
    {
        /// <summary>
        /// Pending commands for the device. Index 0 is the command being sent or awaiting
        /// acknowledgement, and pushCommandToES keeps at most 10 entries.
        /// </summary>
        List<esMessage> queuedCommandList = new List<esMessage>();
       
        /// <summary>
        /// Creates the settings and depth windows and routes the settings window's requests
        /// (settings reply, send command, disconnect) to methods of this form before restoring the
        /// saved port and baud rate.
        /// </summary>
        public zenvofen_main()
        {
            InitializeComponent();

            setES = new settingsES();
            esDisplay = new echosounderDisplay();

            setES.onSettingReplyRequired += new settingsES.requestSettingsReply(sendRequestToESforSettings);
            setES.onRequestSendCommand += new settingsES.requestSendCommand(pushCommandToES);
            setES.onRequestDisconnect += new settingsES.requestDisconnect(hardwareDisconnect);

            receivedData = "";
            esVersion = "N/A";
            //Update Code version hereVVVVV
            codeVersion = "1.2.0";
            //Update Code version hereVVVVV
            setES.esVersionInt = 0;
            // esVersionInt stays 0 until a 'v' reply, so " et" frames are parsed with the pre-210
            // layout until then.
            setES.queuedESCommandsCount = 0;
            this.Text = "ZENVOFEN Connect " + codeVersion;

            loadCommSettings();
        }

        /// <summary>
        /// Runs on its own thread from hardwareDisconnect and sendVersionInfo, so a failing Close
        /// cannot stop those callers.
        /// </summary>
        void CloseSerialOnExit()
        {
            try
            {
                serialPort1.Close();
            }
            catch (Exception)
            {
                //ignore any error
            }
        }

        /// <summary>
        /// Also called from buttonConnect_Click when already connected; it hides both child windows
        /// and clears hardwareConnected, so the toolbar buttons refuse to open them again.
        /// </summary>
        public void hardwareDisconnect()
        {
            // The Settings window's Disconnect comes here directly, so a pending connect tick is
            // stopped here too.
            timerMain.Enabled = false;
            UpdateButton(buttonConnect, "Disconnecting...", System.Drawing.SystemColors.Control);
            UpdateText(labelAck, "", System.Drawing.Color.Black);
            UpdateText(labelData, "", System.Drawing.Color.Black);

            try
            {
                if (serialPort1.IsOpen)
                {
                    // The close runs in the background and is not waited for here, unlike
                    // sendVersionInfo, which must wait before reusing the port.
                    System.Threading.Thread closeSerial = new System.Threading.Thread(CloseSerialOnExit);

                    closeSerial.Start();
               }
            }
            catch (Exception)
            {
                //ignore
            }
           
            setES.Visible = false;
            esDisplay.Visible = false;
            UpdateButton(buttonConnect, "Connect", System.Drawing.SystemColors.Control);
            hardwareConnected = false;
        }

        private void toolStripButtonInfo_Click(object sender, EventArgs e)
        {
            info infoWindow = new info();
            infoWindow.setVersion(esVersion, codeVersion);
            infoWindow.ShowDialog();
        }

        /// <summary>
        /// Rebuilds the port list each time the box is clicked, so ports plugged in after start-up
        /// appear.
        /// </summary>
        private void comboBoxCOMport_Click(object sender, EventArgs e)
        {
            comboBoxCOMport.Items.Clear();

            string[] ports = SerialPort.GetPortNames();
            string modifiedName;
            foreach (string p in ports)
            {
                modifiedName = p;

                // A port name ending in a letter loses that letter, e.g. "COM3x" is listed as
                // "COM3".
                if (Char.IsLetter(modifiedName, modifiedName.Length - 1))
                {
                    modifiedName = modifiedName.Substring(0, modifiedName.Length - 1);
                }

                comboBoxCOMport.Items.Add(modifiedName);
            }
        }

        /// <summary>
        /// Toggles: when connected it disconnects; otherwise it checks the inputs and hands the
        /// probing to timerMain_Tick.
        /// </summary>
        private void buttonConnect_Click(object sender, EventArgs e)
        {
            try
            {
                if (hardwareConnected == true)
                {
                    timerMain.Enabled = false;
                    hardwareDisconnect();
                    return;
                }

                // The port text must contain "COM", so an empty selection is rejected here.
                if (!comboBoxCOMport.Text.Contains("COM"))
                {
                    MessageBox.Show("Select COM Port");
                    return;
                }

                if (comboBoxBaud.Text == "")
                {
                    MessageBox.Show("Select Baud Rate");
                    return;
                }

                UpdateText(labelAck, "Trying...", System.Drawing.Color.Green);

                // Resets the probe state: index 0 starts the AUTO sweep at 9600, and baudRateTry
                // false lets a manual rate get one attempt.
                baudRateTryIndex = 0;
                baudRateTry = false;
                // The first probe goes out after 500 ms; timerMain_Tick then lengthens the
                // interval to 4 s.
                timerMain.Interval = 500;
                timerMain.Enabled = true;        
            }
            catch (Exception)
            {
                MessageBox.Show("Error connecting to ZENVOFEN");
                return;
            }
        }

        /// <summary>
        /// Formats the depth to two decimals (3.456 gives "3.46"), shows it in both windows and
        /// passes the echogram settings read from the settings window.
        /// </summary>
        private void publishNewDepth(float newDepth_m)
        {
            string s_newDepth = String.Format("{0:f2}",  newDepth_m);
            setES.UpdateDepth(s_newDepth + " m");
            esDisplay.UpdateDepth(s_newDepth);
            
            //--Echogram Environment--
            int dt;

            // The detection threshold goes to the graph only in manual mode; otherwise 0 is
            // passed.
            if (setES.isESModeManual() == true)
            {
                dt = setES.getDetectionThreshold();
            }
            else
            {
                dt = 0;
            }

            int draft;

            bool autoRescale = false;
            // Output format '4' turns on auto-rescale, and format '2' passes a draft of 0 instead
            // of the configured draft.
            if (setES.getOutputFormat() == '4')
            {
                autoRescale = true;
            }

            if (setES.getOutputFormat() == '2')
            {
                draft = 0;
            }
            else
            {
                draft = setES.getDraft();
            }

            esDisplay.setEchogramGraphParameters(setES.getMaxDepth(), dt, setES.getIndex(), draft, autoRescale);
        }

        /// <summary>
        /// Runs on the serial port's event thread, not the UI thread, so every control change
        /// further on goes through an Invoke helper.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // Reads byte by byte until the driver buffer is empty, each byte becoming one
                // char, then parses everything gathered so far.
                while (serialPort1.BytesToRead > 0)
                {
                    receivedData += (char)serialPort1.ReadByte();
                }
                processReceivedData();
            }
            catch (Exception)
            {
                //ignore any error
            }
        }

        //---------------------------------------------Serial Data receive Handler----------------------------------//
        private void processReceivedData()
        {
            try
            {
                do
                {
                    // The frame checks below read up to 5 leading characters, so at most 5
                    // buffered characters means waiting for more data.
                    if (receivedData.Length <= 5)
                    {
                        return;
                    }

                    // " et" frame ending at the first CR: the digits after a 4- or 5-character
                    // prefix are hundredths of a metre, e.g. "1234" gives 12.34 m.
                    if ((receivedData.Substring(0, 3) == " et") && (receivedData.Contains("\r")))
                    {
                        int crPosition = receivedData.IndexOf('\r');

                        string numSubString;

                        // With an esVersionInt of 210 or more the number starts one character
                        // later, at index 5 instead of 4.
                        if (setES.esVersionInt >= 210)
                        {
                            numSubString = receivedData.Substring(5, crPosition - 5);
                        }
                        else
                        {
                            numSubString = receivedData.Substring(4, crPosition - 4);
                        }
                        Int16 dpthAcquired;

                        // A value outside Int16 range throws, and the outer catch then empties the
                        // whole buffer.
                        dpthAcquired = Convert.ToInt16(numSubString);

                        publishNewDepth((float)dpthAcquired / 100) ;

                        UpdateText(labelData, receivedData.Substring(0, crPosition), System.Drawing.Color.Black);
                        // Removes the frame and its CR only; a following LF stays at the front of
                        // the buffer.
                        receivedData = receivedData.Substring(crPosition + 1, receivedData.Length - (crPosition + 1));

                        timerRXIndicatorStart();
                        continue;
                    }

                    // "DA" frame: the 8 characters after "DA" are parsed as metres, e.g.
                    // "0012.345" gives 12.345, and everything up to and including "*\r\n" is then
                    // consumed.
                    if ((receivedData.Substring(0, 2) == "DA") && (receivedData.Contains("*\r\n")))
                    {
                        string numSubString;
                        numSubString = receivedData.Substring(2, 8);

                        int asteriskPosition = receivedData.IndexOf('*');

                        float dpthAcquired;

                        dpthAcquired = Convert.ToSingle(numSubString);

                        publishNewDepth(dpthAcquired);

                        UpdateText(labelData, receivedData.Substring(0, receivedData.IndexOf('\r')), System.Drawing.Color.Black);
                        receivedData = receivedData.Substring(asteriskPosition + 3, receivedData.Length - (asteriskPosition + 3));

                        timerRXIndicatorStart();
                        continue;
                    }

                    // The remaining formats are CRLF-terminated lines; without a full line yet,
                    // the loop waits for more data.
                    int crlfPosition;
                    crlfPosition = receivedData.IndexOf("\r\n");

                    if (crlfPosition < 0)
                        return;

                    string line;
                    line = receivedData.Substring(0, crlfPosition);

                    if (line.StartsWith("$SD", StringComparison.Ordinal))
                    {
                        string[] stringValues = line.Split(',');

                        // Only a 7-field $SD sentence is taken, with field 3 in metres; other
                        // field counts fall through to the switch and are consumed there as
                        // unrecognised lines.
                        if (stringValues.Length == 7)
                        {
                            float dpthAcquired = Convert.ToSingle(stringValues[3]);

                            publishNewDepth(dpthAcquired);

                            UpdateText(labelData, line, System.Drawing.Color.Black);
                            receivedData = receivedData.Substring(crlfPosition + 2, receivedData.Length - (crlfPosition + 2));

                            timerRXIndicatorStart();
                            continue;
                        }
                    }

                    if (line.StartsWith("1 ", StringComparison.Ordinal))
                    {
                        string[] stringValues = line.Split(' ');

                        // Space-separated line with exactly 8 fields; field 1 is the depth in
                        // metres.
                        if (stringValues.Length == 8)
                        {
                            float dpthAcquired = Convert.ToSingle(stringValues[1]);

                            publishNewDepth(dpthAcquired);

                            UpdateText(labelData, line, System.Drawing.Color.Black);
                            receivedData = receivedData.Substring(crlfPosition + 2, receivedData.Length - (crlfPosition + 2));

                            timerRXIndicatorStart();
                            continue;
                        }
                    }

                    if (line.StartsWith(" ,", StringComparison.Ordinal))
                    {
                        string[] stringValues = line.Split(',');

                        // Comma line with exactly 4 fields; field 1 is in hundredths of a metre,
                        // so 1234 gives 12.34.
                        if (stringValues.Length == 4)
                        {
                            float dpthAcquired = Convert.ToSingle(stringValues[1]);
                            
                            publishNewDepth(dpthAcquired/100);

                            UpdateText(labelData, line, System.Drawing.Color.Black);
                            receivedData = receivedData.Substring(crlfPosition + 2, receivedData.Length - (crlfPosition + 2));

                            timerRXIndicatorStart();
                            continue;
                        }
                    }

                    if (line.StartsWith("Temp:", StringComparison.Ordinal))
                    {
                        // The value starts after the 6 characters of "Temp: " and must be a whole
                        // number of degrees Celsius.
                        string temp_C = line.Substring(6, crlfPosition - 6);
                        temp_C = temp_C.Trim('\n');
                        temp_C = temp_C.Trim('\r');
                        Int32 temp_F = Convert.ToInt32(temp_C);
                        // Integer arithmetic truncates: 25 gives 45 + 32 = 77, and 21 gives 37 +
                        // 32 = 69.
                        temp_F = temp_F * 180 / 100;
                        temp_F = temp_F + 32;
                        setES.UpdateTemperature(temp_C + (char)0x00B0 + " C ( " + temp_F.ToString() + (char)0x00B0 + " F)");

                        receivedData = receivedData.Substring(crlfPosition + 2, receivedData.Length - (crlfPosition + 2));

                        timerRXIndicatorStart();
                        continue;
                    }

                    char firstChar;

                    // An empty line, i.e. the buffer starting with CRLF, throws here, and the
                    // catch empties the buffer.
                    firstChar = line[0];

                    switch (firstChar)
                    {
                        case 's':
                            // A failed settings parse hides the settings window on its own thread,
                            // since this code runs on the serial thread, and then reports the
                            // error.
                            if (setES.updateSettings(line) == false)
                            {
                                setES.Invoke(new Action(() => setES.Visible = false));

                                MessageBox.Show("Error Reading Settings.\r\nPlease Retry");
                            }
                            break;

                        case 'v':
                            // A version reply is exactly 7 characters: 'v' followed by six version
                            // characters.
                            if (line.Length == 7)
                            {
                                esVersion = line.Substring(1, 6);

                                try
                                {
                                    // Takes the characters at positions 0, 2 and 4, so a version
                                    // beginning "2.1.0" gives 210, the value tested by the " et"
                                    // parser.
                                    setES.esVersionInt = Convert.ToInt16(esVersion.Substring(0, 1) + esVersion.Substring(2, 1) + esVersion.Substring(4, 1));

                                    // Below 159 the link is not marked as connected, so
                                    // timerMain's next tick acts as if no reply came.
                                    if (setES.esVersionInt < 159)
                                    {
                                        MessageBox.Show("This Software is not compatible with connected ZENVOFEN firmware.\r\nPlease upgrade firmware and try again\r\n Contact support@device-vendor.example");
                                        break;
                                    }

                                    UpdateButton(buttonConnect, "Disconnect", System.Drawing.Color.LightGreen);
                                    UpdateText(labelAck, line, System.Drawing.Color.Black);
                                    // Seen by timerMain_Tick, which stops probing on its next
                                    // tick.
                                    hardwareConnected = true;
                                    esDisplay.clearDepths();
                                }
                                catch (Exception)
                                {
                                    MessageBox.Show("Error reading Hardware version");
                                }
                            }
                            break;

                        case 'e':
                            // Expected length 3207 = 'e' + a 5-digit depth in hundredths + 1
                            // skipped character + 3200 envelope characters; other lengths are
                            // consumed without effect.
                            if (line.Length == 3207)
                            {
                                Int16 dpthAcquired = Convert.ToInt16(line.Substring(1, 5)); //ignore chars 6 xxx,xName
                                publishNewDepth((float)dpthAcquired / 100);

                                esDisplay.updateEnvelop(line.Substring(7, 3200));

                                UpdateText(labelData, line.Substring(0, 6), System.Drawing.Color.Black);
                            }
                            break;

                        default:
                            // Lines containing "OK", "ERR" or "Flash write" are shown as the
                            // device's response.
                            if (line.Contains("OK") == true || line.Contains("ERR") == true || line.Contains("Flash write") == true)
                            {
                                UpdateText(labelAck, line, System.Drawing.Color.Black);
                            }

                            // An OK while a command awaits acknowledgement completes that command
                            // and sends the next one.
                            if ((fWaitingForResponse == true) && (line.Contains("OK") == true))
                            {
                                // On the form's thread, where commands are queued and time out.
                                this.Invoke(new Action(popCommandToES));
                            }

                            // Every unrecognised line is also passed to the settings window.
                            setES.updateWaitingForResponse(line);

                            break;
                    }
                    // Consumes the line and its CRLF whatever the switch did, so an unrecognised
                    // line cannot block the ones after it.
                    receivedData = receivedData.Substring(crlfPosition + 2, receivedData.Length - (crlfPosition + 2));

                    timerRXIndicatorStart();
                } while (receivedData.Length != 0);
            }
            catch (Exception)
            {
                // Any parse error discards the whole buffer, including any complete frames after
                // the bad one.
                receivedData = "";
            }
        }

        /// <summary>
        /// One probe per tick: the port is reopened at a baud rate and the probe is written, and
        /// the 'v' handler in processReceivedData decides success before the next tick.
        /// </summary>
        private void timerMain_Tick(object sender, EventArgs e)
        {
            // Ticks after the first come 4 s apart, giving the device that long to answer each
            // probe.
            timerMain.Interval = 4000;
            
            if(hardwareConnected)
            {
                timerMain.Enabled = false;
                return;
            }
            
            try
            {
                // baudRateTry is set by the first manual attempt, so a second tick still without a
                // connection means no reply within 4 s.
                if ((baudRateTry == true) && (!comboBoxBaud.Text.Contains("AUTO"))) //if manual baud is selected and it fails also
                {
                    timerMain.Enabled = false;
                    MessageBox.Show("Cannot connect to ZENVOFEN\r\nPlease try different configuration");
                    UpdateText(labelAck, "", System.Drawing.Color.Black);
                    return;
                }

                if (!comboBoxBaud.Text.Contains("AUTO"))
                {
                    baudRateTry = true;
                    sendVersionInfo(comboBoxCOMport.Text, Convert.ToInt32(comboBoxBaud.Text));
                    return;
                }

                // AUTO walks the rates in ascending order, one per tick; index 6 comes on the tick
                // at 0.5 + 6 × 4 = 24.5 s after Connect and ends the sweep.
                switch (baudRateTryIndex)
                {
                    case 0:
                        sendVersionInfo(comboBoxCOMport.Text, 9600);
                        break;

                    case 1:
                        sendVersionInfo(comboBoxCOMport.Text, 19200);
                        break;

                    case 2:
                        sendVersionInfo(comboBoxCOMport.Text, 38400);
                        break;

                    case 3:
                        sendVersionInfo(comboBoxCOMport.Text, 57600);
                        break;

                    case 4:
                        sendVersionInfo(comboBoxCOMport.Text, 115200);
                        break;
                        
                    case 5:
                        sendVersionInfo(comboBoxCOMport.Text, 230400);
                        break;
                    
                    case 6:
                        timerMain.Enabled = false;
                        MessageBox.Show("ZENVOFEN Not Detected\r\nCheck COM Ports");
                        break;
                }
                // Also increments after case 6, but by then the timer is off, so no further tick
                // reads it.
                baudRateTryIndex++;
            }
            catch (Exception exceptionData)
            {
                timerMain.Enabled = false;
                MessageBox.Show("Cannot Open Serial Port" + "\r\n" + exceptionData.Message);
            }
        }

        /// <summary>
        /// Reopens the port with the given name and rate, clears old input and writes the probe,
        /// whose reply is handled by the 'v' case in processReceivedData.
        /// </summary>
        private void sendVersionInfo(string comPort, int baudRate)
        {
            try
            {
                if (serialPort1.IsOpen)
                {
                    //Got errors if try to close serial port somewhere along the code
                    //so thread to close serial port was made so it execute in the background
                    System.Threading.Thread closeSerial = new System.Threading.Thread(CloseSerialOnExit);

                    closeSerial.Start();
                    // Waits until the close thread finishes, so the port is closed before its name
                    // and baud rate are changed below. Messages are pumped meanwhile: Close waits
                    // for a receive handler that may itself be waiting in Invoke for this thread.
                    do { Application.DoEvents(); } while (closeSerial.IsAlive == true);
                }

                serialPort1.PortName = comPort;
                serialPort1.BaudRate = baudRate;

                try
                {
                    serialPort1.Open();
                    do { } while (!serialPort1.IsOpen);
                    // Bytes received at the previous rate are dropped from the driver and from
                    // receivedData, so they cannot mix with the reply.
                    serialPort1.DiscardInBuffer();

                    receivedData = "";
                    serialPort1.Write("*n" + "123456");
                    // Shows the attempt, e.g. "Trying COM3 @ 9600".
                    UpdateText(labelAck, "Trying " + comPort + " @ " + baudRate.ToString(), System.Drawing.Color.Green);
                }
                catch (Exception)
                {
                    UpdateText(labelAck, "Failed to open serial port", System.Drawing.Color.Red);
                }
        }
            catch (Exception)
            {
                UpdateText(labelAck, "Fail", System.Drawing.Color.Red);
            }
        }

        //------------------Helper Functions----------------------------//
        private void UpdateText(Label label, string text, System.Drawing.Color clr)
        {
            // Check cross-thread access
            if (label.InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has run the update.
                label.Invoke(new Action(() => this.UpdateText(label, text, clr)));
            }
            else
            {
                label.Text = text;
                label.ForeColor = clr;
            }                
        }

        /// <summary>
        /// Appends coloured text by collapsing the selection to the end, colouring it, appending
        /// and then restoring the box's default colour.
        /// </summary>
        private void AddLineToTextBox(RichTextBox tb, string text, System.Drawing.Color clr)
        {
            // Check cross-thread access
            if (tb.InvokeRequired)
            {
                tb.Invoke(new Action(() => this.AddLineToTextBox(tb, text, clr)));
            }
            else
            {
                tb.SelectionStart = tb.TextLength;
                tb.SelectionLength = 0;

                tb.SelectionColor = clr;
                tb.AppendText(text);
                tb.SelectionColor = tb.ForeColor;
            }
        }

        /// <summary>
        /// Marshals to the UI thread like UpdateText, but only the text changes.
        /// </summary>
        private void UpdateButton(Button btn, string btnString, System.Drawing.Color clr) //clr not used
        {
            // Check cross-thread access
            if (btn.InvokeRequired)
            {
                btn.Invoke(new Action(() => this.UpdateButton(btn, btnString, clr)));
            }
            else
            {
                btn.Text = btnString;
            }
        }

        //---------------------Handle ESSettings Interface----------------------//

        private void toolStripButtonSetting_Click(object sender, EventArgs e)
        {
            // The settings window opens only after a successful version reply.
            if(!hardwareConnected)
            {
                MessageBox.Show("ZENVOFEN is not connected");
                return;
            }

            setES.Show();
            setES.WindowState = FormWindowState.Normal;
            setES.BringToFront();

        }

        /// <summary>
        /// Called by the settings window; the reply arrives later as an 's' line handled by
        /// processReceivedData.
        /// </summary>
        private void sendRequestToESforSettings()
        {
            if(serialPort1.IsOpen)
            {
                serialPort1.Write("*G" + "123456");
                UpdateText(labelAck, "...", System.Drawing.Color.Black);
            }
        }

        /// <summary>
        /// Returns false only when a command that needs no acknowledgement arrives while another
        /// awaits one; that command is dropped, not queued.
        /// </summary>
        private bool pushCommandToES(string command, bool isAckRequired)
        {
            if (fWaitingForResponse == true)
            {
                if (isAckRequired == false) //ignore messages while sending ack required commands
                {
                    return false;
                }
            }

            queuedCommandList.Add(new esMessage(command, isAckRequired));

            //queue type of messages 
            if (queuedCommandList.Count > 10)
            {
                queuedCommandList.RemoveAt(0); //removes element from an index
            }

            // If nothing is awaiting an acknowledgement, the head of the queue goes out at once;
            // otherwise it waits for popCommandToES.
            if (fWaitingForResponse == false)
            {
                sendCommandtoES();
            }

            return true;
        }

        private int getQueuedESCommandsCount()
        {
            return queuedCommandList.Count;
        }

        /// <summary>
        /// Reached from an OK line (via Invoke) or from the timeout tick; removes the command that
        /// was in flight and sends the next.
        /// </summary>
        private void popCommandToES()
        {
            fWaitingForResponse = false;
            timerTXTimeoutStop();

            if (queuedCommandList.Count > 0)
            {
                queuedCommandList.RemoveAt(0);
            }
            sendCommandtoES();
        }

        /// <summary>
        /// Writes at most one command per call, always the head of the queue.
        /// </summary>
        private void sendCommandtoES()
        {
            if ((serialPort1.IsOpen) && (queuedCommandList.Count > 0))
            {
                serialPort1.Write(queuedCommandList[0].command);
                timerTXIndicatorStart();

                // A command needing acknowledgement stays at index 0 until popCommandToES removes
                // it; one that needs none is removed as soon as it is written.
                if (queuedCommandList[0].isAckRequired == true)
                {
                    fWaitingForResponse = true;
                    timerTXTimeoutStart();
                    //wait for response before sending next command.
                    UpdateText(labelAck, "", System.Drawing.Color.Black);
                }
                else
                {
                    queuedCommandList.RemoveAt(0); //removes element from an index
                    fWaitingForResponse = false;
                }

            }

            // Passes the backlog size to the settings window after every send attempt.
            setES.queuedESCommandsCount = queuedCommandList.Count;
        }

        //-------------------------------------------------------------//
        private void toolStripButtonExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// An open settings window cancels the close and returns; an open depth window also cancels
        /// it.
        /// </summary>
        private void zenvofen_main_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool someFormStillOpen;

            someFormStillOpen = setES.Visible;

            if (someFormStillOpen == true)
            {
                e.Cancel = true;
                MessageBox.Show("Please Close Settings Window before Exiting");
                return;
            }

            someFormStillOpen = esDisplay.Visible;

            if (someFormStillOpen == true)
            {
                e.Cancel = true;
                MessageBox.Show("Please Close Depth Display Window before Exiting");
            }

            // Saves the port and baud text so loadCommSettings can restore them at the next start.
            Properties.Settings.Default.baudRate = comboBoxBaud.Text;
            Properties.Settings.Default.comPort = comboBoxCOMport.Text;
            Properties.Settings.Default.Save();
        }

        private void toolStripButtonESdepth_Click(object sender, EventArgs e)
        {
            if (!hardwareConnected)
            {
                MessageBox.Show("ZENVOFEN is not connected");
                return;
            }

            esDisplay.Show();
            esDisplay.WindowState = FormWindowState.Normal;
            esDisplay.BringToFront();
        }

        private void toolStripButtonBarCheck_Click(object sender, EventArgs e)
        {
            if (!hardwareConnected)
            {
                MessageBox.Show("ZENVOFEN is not connected");
                return;
            }
        }

        /// <summary>
        /// Builds the port list as comboBoxCOMport_Click does, then restores the saved port only if
        /// that port is present now.
        /// </summary>
        private void loadCommSettings()
        {
            comboBoxCOMport.Items.Clear();
            string[] ports = SerialPort.GetPortNames();
            string modifiedName;
            foreach (string p in ports)
            {
                modifiedName = p;
                if (Char.IsLetter(modifiedName, modifiedName.Length - 1))
                {
                    modifiedName = modifiedName.Substring(0, modifiedName.Length - 1);
                }

                comboBoxCOMport.Items.Add(modifiedName);
            }

            if (comboBoxCOMport.Items.Contains(Properties.Settings.Default.comPort))
            {
                comboBoxCOMport.Text = Properties.Settings.Default.comPort;
            }
            else
            {
                comboBoxCOMport.Text = "";
            }

            comboBoxBaud.Text = Properties.Settings.Default.baudRate;
        }

        /// <summary>
        /// Lights the receive LED; timerRXTick turns it off after 50 ms.
        /// </summary>
        private void timerRXIndicatorStart()
        {
            // Check cross-thread access
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new Action(() => timerRXIndicatorStart()));
                    return;
                }
                catch(Exception)
                {
                    //fall through and update directly
                }
            }

            //indicate signal reception
            timerRXIndicator.Interval = 50;
            timerRXIndicator.Enabled = true;
            pictureBoxRXLED.Image = Properties.Resources.LEDOn;
            pictureBoxRXLED.Refresh();
        }

        /// <summary>
        /// Lights the transmit LED for 50 ms, marshalled to the UI thread when called from the
        /// serial thread.
        /// </summary>
        private void timerTXIndicatorStart()
        {
            // Check cross-thread access
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => timerTXIndicatorStart()));
            }
            else
            {
                //indicate signal transmission
                timerTXIndicator.Interval = 50;
                timerTXIndicator.Enabled = true;
                pictureBoxTXLED.Image = Properties.Resources.LEDOn;
                pictureBoxTXLED.Refresh();
            }
        }

        /// <summary>
        /// The 2000 ms set here replaces the 4000 ms interval from the designer each time the
        /// timeout starts.
        /// </summary>
        private void timerTXTimeoutStart()
        {
            // Check cross-thread access
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => timerTXTimeoutStart()));
            }
            else
            {
                timerTXTimeout.Interval = 2000;
                timerTXTimeout.Enabled = true;
            }
        }

        private void timerTXTimeoutStop()
        {
            // Check cross-thread access
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => timerTXTimeoutStop()));
            }
            else
            {
                timerTXTimeout.Enabled = false;
            }
        }

        /// <summary>
        /// Turns the receive LED off; if that fails, the Receive label turns yellow.
        /// </summary>
        private void timerRXTick(object sender, EventArgs e)
        {
            try
            {
                timerRXIndicator.Enabled = false;
                pictureBoxRXLED.Image = Properties.Resources.LEDOff;
                pictureBoxRXLED.Refresh();
            }
            catch (Exception)
            {
                labelRXIndicator.ForeColor = System.Drawing.Color.Yellow;
            }
        }

        private void timerTXTick(object sender, EventArgs e)
        {
            try
            {
                timerTXIndicator.Enabled = false;
                pictureBoxTXLED.Image = Properties.Resources.LEDOff;
                pictureBoxTXLED.Refresh();
            }
            catch (Exception)
            {
                labelTXIndicator.ForeColor = System.Drawing.Color.Yellow;
            }
        }

        /// <summary>
        /// No OK arrived within 2 s: the pending command is dropped without a retry, and the queue
        /// moves on.
        /// </summary>
        private void txTimeoutTick(object sender, EventArgs e)
        {
            try
            {
                timerTXTimeout.Enabled = false;
                UpdateText(labelAck, "Timeout", System.Drawing.Color.Red);
                popCommandToES(); //continue with next commands
            }
            catch (Exception)
            {
                labelTXIndicator.ForeColor = System.Drawing.Color.Yellow;
            }
        }

        /// <summary>
        /// True while the head of queuedCommandList awaits an "OK" line; it blocks new sends and
        /// makes commands needing no acknowledgement be dropped.
        /// </summary>
        bool fWaitingForResponse;
        /// <summary>
        /// Characters received but not yet parsed; appended on the serial thread and cleared by
        /// sendVersionInfo on the UI thread.
        /// </summary>
        string receivedData;
        settingsES setES;
        echosounderDisplay esDisplay;
        /// <summary>
        /// Set after the single attempt at a manually chosen baud rate.
        /// </summary>
        bool baudRateTry;
        /// <summary>
        /// Position in the AUTO sweep, from 0 (9600) to 6 (give up).
        /// </summary>
        int baudRateTryIndex;
        /// <summary>
        /// Set only by a valid 'v' reply and cleared by hardwareDisconnect; it gates the toolbar
        /// windows and the Connect toggle.
        /// </summary>
        bool hardwareConnected;
        /// <summary>
        /// "N/A" until a 7-character 'v' reply supplies six version characters; shown in the info
        /// window.
        /// </summary>
        string esVersion;
        String codeVersion;
    }

    //-------------------------------------------class ESMessage--------------------------//
    class esMessage
    {
        /// <summary>
        /// The exact text written to the port, and whether the queue must wait for an "OK" line
        /// before the next command.
        /// </summary>
        public string command;
        public bool isAckRequired;

        public esMessage(string command, bool isAckRequired)
        {
            this.command = command;
            this.isAckRequired = isAckRequired;
        }
    }

}
