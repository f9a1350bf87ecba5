using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using zenvofen;
using static tests.MainWindow;

namespace tests
{
    public class ZenvofenMainTests
    {
        /// <summary>
        /// The head of an envelope frame. The tests expect it to show as "e01300" and as a depth of
        /// 13.00 m, with 3200 sample characters after it.
        /// </summary>
        const string eFrame = "e01300,";

        [Fact]
        public void Start_OpensTheWindowWithTheSavedPortAndBaudRate()
        {
            // Properties.Settings.Default is shared and also saved by the Exit test, so this test
            // sets the values it depends on first.
            zenvofen.Properties.Settings.Default.comPort = "COM1";
            zenvofen.Properties.Settings.Default.baudRate = "AUTO";
            using (MainWindow main = new MainWindow())
            {
                Assert.Equal("ZENVOFEN Connect 1.2.0", main.form.Text);
                Assert.Equal(new[] { "COM1" }, main.Field<ComboBox>("comboBoxCOMport").Items.Cast<string>());
                Assert.Equal("COM1", main.Field<ComboBox>("comboBoxCOMport").Text);
                Assert.Equal("AUTO", main.Field<ComboBox>("comboBoxBaud").Text);
            }

            // A saved port that is no longer there is not restored.
            zenvofen.Properties.Settings.Default.comPort = "COM7";
            using (MainWindow main = new MainWindow())
            {
                Assert.Equal("", main.Field<ComboBox>("comboBoxCOMport").Text);
            }
        }

        [Fact]
        public void PortList_ClickingTheBoxListsThePortsAgain()
        {
            using (MainWindow main = new MainWindow())
            {
                ComboBox ports = main.Field<ComboBox>("comboBoxCOMport");
                // The list is emptied first so that only the click can refill it. OnClick is
                // protected, which is why Call reaches it by reflection.
                ports.Items.Clear();
                Call(ports, "OnClick", EventArgs.Empty);
                Assert.Equal(new[] { "COM1" }, ports.Items.Cast<string>());
            }
        }

        [Fact]
        public void Connect_FixedRateConnectsOnTheVersionReply()
        {
            using (MainWindow main = new MainWindow())
            {
                main.Connect("9600");
                Assert.True(WaitFor(() => main.Field<Label>("labelAck").Text == "v2.1.0b"));
            }
        }

        [Fact]
        public void Connect_AsksForAPortAndABaudRate()
        {
            using (MainWindow main = new MainWindow())
            {
                Button connect = main.Field<Button>("buttonConnect");
                // SelectedIndex -1 clears the box, so the click can only show its prompt.
                main.Field<ComboBox>("comboBoxCOMport").SelectedIndex = -1;
                Assert.Equal(new[] { "Select COM Port" }, main.Dialogs(connect.PerformClick));
                main.Field<ComboBox>("comboBoxCOMport").Text = "COM1";
                main.Field<ComboBox>("comboBoxBaud").SelectedIndex = -1;
                Assert.Equal(new[] { "Select Baud Rate" }, main.Dialogs(connect.PerformClick));
            }
        }

        [Fact]
        public void Connect_FixedRateWithoutAnAnswerCannotConnect()
        {
            using (MainWindow main = new MainWindow(baud: "19200"))
            {
                Assert.Equal(new[] { "Cannot connect to ZENVOFEN\r\nPlease try different configuration" }, main.TryConnect("9600"));
                Assert.Equal("Connect", main.Button);
            }
        }

        [Fact]
        public void Connect_AutoTriesTheRatesUntilTheDeviceAnswers()
        {
            using (MainWindow main = new MainWindow(baud: "19200"))
            {
                main.Connect("AUTO");
                Assert.Equal(19200, Property(main.Field<object>("serialPort1"), "BaudRate"));
            }
        }

        [Fact]
        public void Connect_RefusesFirmwareBelow159()
        {
            using (MainWindow main = new MainWindow(firmware: "1.5.8b"))
            {
                // The version reply does arrive, but 1.5.8b is below the lowest accepted firmware,
                // so the form refuses it with a dialog.
                Assert.StartsWith("This Software is not compatible", main.TryConnect("9600").First());
                Assert.Equal("Connect", main.Button);
            }
        }

        [Fact]
        public void Disconnect_ClosesThePortAndHidesBothWindows()
        {
            using (MainWindow main = new MainWindow())
            {
                // The port is kept so that IsOpen can be polled after the disconnect.
                object port = main.Field<object>("serialPort1");
                main.Connect();
                main.Click("toolStripButtonSettings");
                main.Click("toolStripButtonESdepth");
                main.Field<Button>("buttonConnect").PerformClick();
                Assert.Equal("Connect", main.Button);
                Assert.False(main.Settings.Visible);
                Assert.False(main.Depth.Visible);
                Assert.True(WaitFor(() => !(bool)Property(port, "IsOpen")));

                // The Settings window's Disconnect does the same, and no connect tick follows it.
                main.Connect();
                main.Click("toolStripButtonSettings");
                // done never returns true, so Dialogs waits the full 4.5 s and catches any dialog
                // a later timer tick would raise. The empty list shows that none came.
                Assert.Empty(main.Dialogs(Field<Button>(main.Settings, "buttonDisconnect").PerformClick, () => false, 4500));
                Assert.Equal("Connect", main.Button);
                Assert.False(main.Settings.Visible);
            }
        }

        [Fact]
        public void DepthFrames_EachTypePutsItsDepthWhereItBelongs()
        {
            string[] frames = { " et  1242", "DA00012.51*", "$SDDBT,41.3,f,12.60,M,6.89,F", "1 12.72 200 1500 25 0 0 0", " ,1284,0,0", "Temp: 25", eFrame + new string('A', 3200) };
            // Paired with frames by index. A null marks the temperature line, which sets no depth.
            // " ,1284" gives 1284 / 100 = 12.84, and " et  1242" gives 12.42.
            string[] depths = { "12.42", "12.51", "12.60", "12.72", "12.84", null, "13.00" };
            using (MainWindow main = new MainWindow(string.Join("\n", frames)))
            {
                main.Connect();
                Label data = main.Field<Label>("labelData");
                for (int i = 0; i < frames.Length; i++)
                {
                    if (depths[i] == null)
                    {
                        // 25 °C is 25 * 9 / 5 + 32 = 77 °F.
                        Assert.True(WaitFor(() => Field<Label>(main.Settings, "labelTemperature").Text == "25\u00B0 C ( 77\u00B0 F)"));
                        continue;
                    }
                    // For an "e" frame, labelData shows only its six-character head and not the
                    // 3200 samples.
                    string shown = frames[i].StartsWith("e") ? frames[i].Substring(0, 6) : frames[i];
                    Assert.True(WaitFor(() => data.Text == shown), shown);
                    // The depth must reach both the Settings and the Depth window, even though
                    // neither has been opened.
                    Assert.Equal(depths[i] + " m", Field<Label>(main.Settings, "labelDepth").Text);
                    Assert.Equal(depths[i] + " m", Field<Label>(main.Depth, "labelDepth").Text);
                }
            }
        }

        [Fact]
        public void ReceivedData_FrameRules()
        {
            using (MainWindow main = new MainWindow())
            {
                Label data = main.Field<Label>("labelData");

                // Before firmware 210 the " et" depth starts one character earlier.
                main.Settings.esVersionInt = 209;
                // Here only one space comes before the digits, where the frame in the test above
                // has two.
                main.Receive(" et 1242\r");
                Assert.Equal(" et 1242", data.Text);
                Assert.Equal("12.42 m", Field<Label>(main.Settings, "labelDepth").Text);

                // A line without its end waits for the rest.
                main.Receive("$SDDBT,41.3,f,12.60");
                Assert.Equal("$SDDBT,41.3,f,12.60", main.Field<string>("receivedData"));

                // A depth that does not fit drops everything buffered.
                main.Receive(" et 99999\r1 12.72 200 1500 25 0 0 0\r\n");
                Assert.Equal("", main.Field<string>("receivedData"));
                Assert.Equal(" et 1242", data.Text);
            }
        }

        [Fact]
        public void Info_ShowsTheFirmwareAndSoftwareVersions()
        {
            using (MainWindow main = new MainWindow())
            {
                main.Connect();
                // This dialog has no msgbox_text field, so its text is the texts of its controls
                // joined, ending with the button's "OK".
                Assert.Equal(new[] { "Firmware version: 2.1.0b\nSoftware version: 1.2.0\nOK" }, main.Dialogs(() => main.Click("toolStripButtonInfo")));
            }
        }

        [Fact]
        public void SettingsAndDepth_OnlyWhenConnected()
        {
            using (MainWindow main = new MainWindow())
            {
                // Each click must show one dialog and leave its window hidden.
                Assert.Equal(new[] { "ZENVOFEN is not connected" }, main.Dialogs(() => main.Click("toolStripButtonSettings")));
                Assert.False(main.Settings.Visible);
                Assert.Equal(new[] { "ZENVOFEN is not connected" }, main.Dialogs(() => main.Click("toolStripButtonESdepth")));
                Assert.False(main.Depth.Visible);
            }
        }

        [Fact]
        public void Settings_ShowsTheDeviceValuesAndSendsTheChangedOnes()
        {
            using (MainWindow main = new MainWindow())
            {
                main.Connect();
                main.Click("toolStripButtonSettings");
                settingsES settings = main.Settings;
                NumericUpDown range = Field<NumericUpDown>(settings, "numericUpDownRange");
                ComboBox mode = Field<ComboBox>(settings, "comboBoxMode");
                NumericUpDown threshold = Field<NumericUpDown>(settings, "numericUpDownThreshold");
                TextBox format = Field<TextBox>(settings, "textBoxOutputFormat");
                NumericUpDown draft = Field<NumericUpDown>(settings, "numericUpDownDraft");
                NumericUpDown index = Field<NumericUpDown>(settings, "numericUpDownIndex");
                Assert.True(WaitFor(() => range.Value == 50));
                Assert.Equal(new object[] { "Auto", 40m, "1", 0m, 0m }, new object[] { mode.Text, threshold.Value, format.Text, draft.Value, index.Value });

                Button send = Field<Button>(settings, "buttonSend");
                List<esMessage> queue = main.Field<List<esMessage>>("queuedCommandList");
                send.PerformClick();
                // Nothing has changed, so sending queues no command.
                Assert.Empty(queue);

                range.Value = 60;
                mode.SelectedIndex = 1;
                threshold.Value = 30;
                format.Text = "4";
                draft.Value = 120;
                index.Value = 7;
                send.PerformClick();
                Assert.Equal(new[] { "*R000060", "*M000001", "*T000030", "*F000004", "*D000120", "*I000007" }, queue.Select(m => m.command));
                // Once the last acknowledgement is shown, all six have gone through and the queue
                // is empty again.
                Assert.True(WaitFor(() => Field<Label>(settings, "labelResponse").Text == "*I000007 OK"));
                Assert.Empty(queue);

                settings.Close();
                Assert.False(settings.Visible);
                // The range is reset to 0 before reopening, so waiting for 60 proves the values
                // were read back from the device, which now holds the ones sent.
                range.Value = 0;
                main.Click("toolStripButtonSettings");
                Assert.True(WaitFor(() => range.Value == 60));
                Assert.Equal(new object[] { "Manual", 30m, "4", 120m, 7m }, new object[] { mode.Text, threshold.Value, format.Text, draft.Value, index.Value });
            }
        }

        [Fact]
        public void Settings_ABadReplyIsAnErrorAndHidesTheWindow()
        {
            using (MainWindow main = new MainWindow())
            {
                main.Settings.Visible = true;
                // "s12345" is far shorter than a full reply, so two error dialogs appear and the
                // window, made visible by hand, is hidden again.
                Assert.Equal(new[] { "Error reading setting", "Error Reading Settings.\r\nPlease Retry" }, main.Dialogs(() => main.Receive("s12345\r\n")));
                Assert.False(main.Settings.Visible);
            }
        }

        [Fact]
        public void CommandQueue_MovesOnAtTheTimeOutAndAtOK()
        {
            using (MainWindow main = new MainWindow())
            {
                main.Connect();
                IList queue = main.Field<IList>("queuedCommandList");
                // Both commands go through pushCommandToES with true and are queued.
                Call(main.form, "pushCommandToES", "*X000001", true); // the device does not answer it
                Call(main.form, "pushCommandToES", "*R000070", true);
                // Called with false, this returns false and queues nothing, so the queue keeps its
                // two commands.
                Assert.False((bool)Call(main.form, "pushCommandToES", "*n123456", false));
                Assert.Equal(2, queue.Count);

                Stopwatch clock = Stopwatch.StartNew();
                // Both must drain in 1.9 to 4 s: the unanswered command waits out its timeout, and
                // only then is *R000070 sent and answered.
                Assert.True(WaitFor(() => queue.Count == 0 && main.Settings.queuedESCommandsCount == 0, 4000));
                Assert.InRange(clock.ElapsedMilliseconds, 1900, 4000);
                Assert.Equal("*R000070 OK", main.Field<Label>("labelAck").Text);

                // A short acknowledgement moves it on too, and the line after it is still read.
                Call(main.form, "pushCommandToES", "*X000001", true);
                // Receive replaces the buffer, so the acknowledgement and the line after it are
                // parsed in one call.
                main.Receive("OK\r\n1 12.72 200 1500 25 0 0 0\r\n");
                Assert.Empty(queue);
                Assert.Equal("1 12.72 200 1500 25 0 0 0", main.Field<Label>("labelData").Text);
            }
        }

        [Fact]
        public void DepthWindow_DrawsTheEchogramAndANewConnectClearsIt()
        {
            // Every sample is 200, the same envelope as in the echogram unit test, so the same
            // pixel colours are expected.
            using (MainWindow main = new MainWindow(eFrame + new string((char)200, 3200)))
            {
                main.Connect();
                main.Click("toolStripButtonSettings");
                // Waiting for range 50 makes sure the device's settings have arrived before the
                // Depth window opens.
                Assert.True(WaitFor(() => Field<NumericUpDown>(main.Settings, "numericUpDownRange").Value == 50));
                main.Click("toolStripButtonESdepth");
                PictureBox echogram = Field<PictureBox>(main.Depth, "pictureBoxEchogram");
                Func<int, Color> newest = y => ((Bitmap)echogram.Image).GetPixel(echogram.Image.Width - 1, y);

                Assert.True(WaitFor(() => newest(10).ToArgb() == Color.FromArgb(55, 55, 55).ToArgb()));
                Assert.Equal("13.00 m", Field<Label>(main.Depth, "labelDepth").Text);
                // Red marks the depth: 13.00 of 50 m is 0.26 of the way down the newest column.
                Assert.Equal(Color.Red.ToArgb(), newest((int)(13.00 / 50 * (echogram.Image.Height - 1))).ToArgb());

                object port = main.Field<object>("serialPort1");
                main.Field<Button>("buttonConnect").PerformClick();
                Assert.True(WaitFor(() => !(bool)Property(port, "IsOpen")));
                Environment.SetEnvironmentVariable("ZENVOFEN_FRAMES", "no frames");
                main.Connect();
                Assert.True(WaitFor(() => Field<IList>(main.Depth, "depths").Count == 0));
            }
        }

        [Fact]
        public void Exit_RefusedWhileAWindowIsOpenAndSavesThePortAndBaudRate()
        {
            using (MainWindow main = new MainWindow())
            {
                main.Field<ComboBox>("comboBoxCOMport").Text = "COM1";
                main.Field<ComboBox>("comboBoxBaud").Text = "38400";
                // Visible is set by hand, so the exit checks can be tested without connecting.
                main.Settings.Visible = true;
                Assert.Equal(new[] { "Please Close Settings Window before Exiting" }, main.Dialogs(() => main.Click("toolStripButtonExit")));
                main.Settings.Visible = false;
                main.Depth.Visible = true;
                Assert.Equal(new[] { "Please Close Depth Display Window before Exiting" }, main.Dialogs(() => main.Click("toolStripButtonExit")));
                Assert.True(main.form.Visible);

                main.Depth.Visible = false;
                main.Click("toolStripButtonExit");
                Assert.True(main.form.IsDisposed);
                // Reload rereads the saved values, so these asserts show that Exit wrote the combo
                // texts out and did not just keep them in memory.
                zenvofen.Properties.Settings.Default.Reload();
                Assert.Equal("COM1", zenvofen.Properties.Settings.Default.comPort);
                Assert.Equal("38400", zenvofen.Properties.Settings.Default.baudRate);
            }
        }
    }
}
