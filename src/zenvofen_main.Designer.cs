namespace zenvofen
{
    partial class zenvofen_main
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(zenvofen_main));
            this.buttonConnect = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxCOMport = new System.Windows.Forms.ComboBox();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.timerMain = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonExit = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonInfo = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSettings = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonESdepth = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonBarCheck = new System.Windows.Forms.ToolStripButton();
            this.labelAck = new System.Windows.Forms.Label();
            this.comboBoxBaud = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBoxComms = new System.Windows.Forms.GroupBox();
            this.pictureBoxTXLED = new System.Windows.Forms.PictureBox();
            this.pictureBoxRXLED = new System.Windows.Forms.PictureBox();
            this.labelTXIndicator = new System.Windows.Forms.Label();
            this.labelRXIndicator = new System.Windows.Forms.Label();
            this.timerRXIndicator = new System.Windows.Forms.Timer(this.components);
            this.timerTXIndicator = new System.Windows.Forms.Timer(this.components);
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.label4 = new System.Windows.Forms.Label();
            this.labelData = new System.Windows.Forms.Label();
            this.timerTXTimeout = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1.SuspendLayout();
            this.groupBoxComms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTXLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRXLED)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonConnect
            // 
            this.buttonConnect.BackColor = System.Drawing.SystemColors.Control;
            this.buttonConnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonConnect.Location = new System.Drawing.Point(139, 119);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(163, 57);
            this.buttonConnect.TabIndex = 2;
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.UseVisualStyleBackColor = false;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(18, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "COM PORT: ";
            // 
            // comboBoxCOMport
            // 
            this.comboBoxCOMport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCOMport.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxCOMport.FormattingEnabled = true;
            this.comboBoxCOMport.Location = new System.Drawing.Point(22, 82);
            this.comboBoxCOMport.Name = "comboBoxCOMport";
            this.comboBoxCOMport.Size = new System.Drawing.Size(96, 28);
            this.comboBoxCOMport.TabIndex = 4;
            this.comboBoxCOMport.Click += new System.EventHandler(this.comboBoxCOMport_Click);
            // 
            // serialPort1
            // 
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // timerMain
            // 
            this.timerMain.Interval = 1200;
            this.timerMain.Tick += new System.EventHandler(this.timerMain_Tick);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonExit,
            this.toolStripButtonInfo,
            this.toolStripButtonSettings,
            this.toolStripButtonESdepth,
            this.toolStripButtonBarCheck});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(314, 47);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.TabStop = true;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonExit
            // 
            this.toolStripButtonExit.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonExit.Image = global::zenvofen.Properties.Resources.Exit_b;
            this.toolStripButtonExit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExit.Name = "toolStripButtonExit";
            this.toolStripButtonExit.Size = new System.Drawing.Size(44, 44);
            this.toolStripButtonExit.Text = "Exit";
            this.toolStripButtonExit.Click += new System.EventHandler(this.toolStripButtonExit_Click);
            // 
            // toolStripButtonInfo
            // 
            this.toolStripButtonInfo.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonInfo.Image = global::zenvofen.Properties.Resources.info_b;
            this.toolStripButtonInfo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonInfo.Name = "toolStripButtonInfo";
            this.toolStripButtonInfo.Size = new System.Drawing.Size(44, 44);
            this.toolStripButtonInfo.Text = "Info";
            this.toolStripButtonInfo.Click += new System.EventHandler(this.toolStripButtonInfo_Click);
            // 
            // toolStripButtonSettings
            // 
            this.toolStripButtonSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSettings.Image = global::zenvofen.Properties.Resources.system_b;
            this.toolStripButtonSettings.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSettings.Name = "toolStripButtonSettings";
            this.toolStripButtonSettings.Size = new System.Drawing.Size(44, 44);
            this.toolStripButtonSettings.Text = "Settings";
            this.toolStripButtonSettings.Click += new System.EventHandler(this.toolStripButtonSetting_Click);
            // 
            // toolStripButtonESdepth
            // 
            this.toolStripButtonESdepth.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonESdepth.Image = global::zenvofen.Properties.Resources.echo_sounder_b;
            this.toolStripButtonESdepth.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonESdepth.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonESdepth.Name = "toolStripButtonESdepth";
            this.toolStripButtonESdepth.Size = new System.Drawing.Size(44, 44);
            this.toolStripButtonESdepth.Text = "Depth";
            this.toolStripButtonESdepth.Click += new System.EventHandler(this.toolStripButtonESdepth_Click);
            // 
            // toolStripButtonBarCheck
            // 
            this.toolStripButtonBarCheck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonBarCheck.Enabled = false;
            this.toolStripButtonBarCheck.Image = global::zenvofen.Properties.Resources.tide_b;
            this.toolStripButtonBarCheck.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonBarCheck.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonBarCheck.Name = "toolStripButtonBarCheck";
            this.toolStripButtonBarCheck.RightToLeftAutoMirrorImage = true;
            this.toolStripButtonBarCheck.Size = new System.Drawing.Size(44, 44);
            this.toolStripButtonBarCheck.Text = "Bar Check";
            this.toolStripButtonBarCheck.Visible = false;
            this.toolStripButtonBarCheck.Click += new System.EventHandler(this.toolStripButtonBarCheck_Click);
            // 
            // labelAck
            // 
            this.labelAck.AutoSize = true;
            this.labelAck.Location = new System.Drawing.Point(83, 184);
            this.labelAck.Name = "labelAck";
            this.labelAck.Size = new System.Drawing.Size(19, 13);
            this.labelAck.TabIndex = 6;
            this.labelAck.Text = "??";
            // 
            // comboBoxBaud
            // 
            this.comboBoxBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBaud.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxBaud.FormattingEnabled = true;
            this.comboBoxBaud.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400",
            "AUTO"});
            this.comboBoxBaud.Location = new System.Drawing.Point(21, 148);
            this.comboBoxBaud.Name = "comboBoxBaud";
            this.comboBoxBaud.Size = new System.Drawing.Size(97, 28);
            this.comboBoxBaud.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(18, 125);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 16);
            this.label2.TabIndex = 7;
            this.label2.Text = "BAUD RATE: ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 184);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Response:";
            // 
            // groupBoxComms
            // 
            this.groupBoxComms.Controls.Add(this.pictureBoxTXLED);
            this.groupBoxComms.Controls.Add(this.pictureBoxRXLED);
            this.groupBoxComms.Controls.Add(this.labelTXIndicator);
            this.groupBoxComms.Controls.Add(this.labelRXIndicator);
            this.groupBoxComms.Location = new System.Drawing.Point(139, 59);
            this.groupBoxComms.Name = "groupBoxComms";
            this.groupBoxComms.Size = new System.Drawing.Size(163, 51);
            this.groupBoxComms.TabIndex = 11;
            this.groupBoxComms.TabStop = false;
            this.groupBoxComms.Text = "Communications Activity";
            // 
            // pictureBoxTXLED
            // 
            this.pictureBoxTXLED.ErrorImage = global::zenvofen.Properties.Resources.LEDOff;
            this.pictureBoxTXLED.Image = global::zenvofen.Properties.Resources.LEDOff;
            this.pictureBoxTXLED.Location = new System.Drawing.Point(86, 25);
            this.pictureBoxTXLED.Name = "pictureBoxTXLED";
            this.pictureBoxTXLED.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxTXLED.TabIndex = 3;
            this.pictureBoxTXLED.TabStop = false;
            // 
            // pictureBoxRXLED
            // 
            this.pictureBoxRXLED.ErrorImage = global::zenvofen.Properties.Resources.LEDOff;
            this.pictureBoxRXLED.Image = global::zenvofen.Properties.Resources.LEDOff;
            this.pictureBoxRXLED.Location = new System.Drawing.Point(6, 25);
            this.pictureBoxRXLED.Name = "pictureBoxRXLED";
            this.pictureBoxRXLED.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxRXLED.TabIndex = 2;
            this.pictureBoxRXLED.TabStop = false;
            // 
            // labelTXIndicator
            // 
            this.labelTXIndicator.AutoSize = true;
            this.labelTXIndicator.Location = new System.Drawing.Point(108, 28);
            this.labelTXIndicator.Name = "labelTXIndicator";
            this.labelTXIndicator.Size = new System.Drawing.Size(47, 13);
            this.labelTXIndicator.TabIndex = 1;
            this.labelTXIndicator.Text = "Transmit";
            // 
            // labelRXIndicator
            // 
            this.labelRXIndicator.AutoSize = true;
            this.labelRXIndicator.Location = new System.Drawing.Point(28, 28);
            this.labelRXIndicator.Name = "labelRXIndicator";
            this.labelRXIndicator.Size = new System.Drawing.Size(47, 13);
            this.labelRXIndicator.TabIndex = 0;
            this.labelRXIndicator.Text = "Receive";
            // 
            // timerRXIndicator
            // 
            this.timerRXIndicator.Interval = 50;
            this.timerRXIndicator.Tick += new System.EventHandler(this.timerRXTick);
            // 
            // timerTXIndicator
            // 
            this.timerTXIndicator.Interval = 50;
            this.timerTXIndicator.Tick += new System.EventHandler(this.timerTXTick);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "toolStripButton1";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 213);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Depth Data:";
            // 
            // labelData
            // 
            this.labelData.AutoSize = true;
            this.labelData.Location = new System.Drawing.Point(83, 213);
            this.labelData.Name = "labelData";
            this.labelData.Size = new System.Drawing.Size(16, 13);
            this.labelData.TabIndex = 6;
            this.labelData.Text = "...";
            // 
            // timerTXTimeout
            // 
            this.timerTXTimeout.Interval = 4000;
            this.timerTXTimeout.Tick += new System.EventHandler(this.txTimeoutTick);
            // 
            // zenvofen_main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 235);
            this.Controls.Add(this.groupBoxComms);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBoxBaud);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelData);
            this.Controls.Add(this.labelAck);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.comboBoxCOMport);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonConnect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "zenvofen_main";
            this.Text = "ZENVOFEN Connect";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.zenvofen_main_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBoxComms.ResumeLayout(false);
            this.groupBoxComms.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTXLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRXLED)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button buttonConnect;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxCOMport;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer timerMain;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonExit;
        private System.Windows.Forms.ToolStripButton toolStripButtonSettings;
        private System.Windows.Forms.ToolStripButton toolStripButtonESdepth;
        private System.Windows.Forms.ToolStripButton toolStripButtonBarCheck;
        private System.Windows.Forms.ToolStripButton toolStripButtonInfo;
        private System.Windows.Forms.Label labelAck;
        private System.Windows.Forms.ComboBox comboBoxBaud;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.GroupBox groupBoxComms;
        private System.Windows.Forms.Label labelRXIndicator;
        private System.Windows.Forms.Timer timerRXIndicator;
        private System.Windows.Forms.Label labelTXIndicator;
        private System.Windows.Forms.Timer timerTXIndicator;
        private System.Windows.Forms.PictureBox pictureBoxTXLED;
        private System.Windows.Forms.PictureBox pictureBoxRXLED;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labelData;
        private System.Windows.Forms.Timer timerTXTimeout;
    }
}
