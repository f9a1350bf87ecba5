namespace zenvofen
{
    partial class settingsES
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
            this.label1 = new System.Windows.Forms.Label();
            this.labelDepth = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelTemperature = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDownRange = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxMode = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDownThreshold = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxOutputFormat = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDownDraft = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.numericUpDownIndex = new System.Windows.Forms.NumericUpDown();
            this.buttonSend = new System.Windows.Forms.Button();
            this.buttonDisconnect = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.labelResponse = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDraft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIndex)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "Depth:";
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            // 
            // labelDepth
            // 
            this.labelDepth.Location = new System.Drawing.Point(150, 12);
            this.labelDepth.AutoSize = true;
            this.labelDepth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDepth.Text = "...";
            this.labelDepth.Name = "labelDepth";
            this.labelDepth.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Text = "Temperature:";
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            // 
            // labelTemperature
            // 
            this.labelTemperature.Location = new System.Drawing.Point(150, 40);
            this.labelTemperature.AutoSize = true;
            this.labelTemperature.Text = "...";
            this.labelTemperature.Name = "labelTemperature";
            this.labelTemperature.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 71);
            this.label3.Text = "Range (m):";
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            // 
            // numericUpDownRange
            // 
            this.numericUpDownRange.Location = new System.Drawing.Point(150, 68);
            this.numericUpDownRange.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownRange.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numericUpDownRange.Name = "numericUpDownRange";
            this.numericUpDownRange.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 99);
            this.label4.Text = "Mode:";
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            // 
            // comboBoxMode
            // 
            this.comboBoxMode.Location = new System.Drawing.Point(150, 96);
            this.comboBoxMode.Size = new System.Drawing.Size(120, 20);
            this.comboBoxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMode.Items.AddRange(new object[] {
            "Auto",
            "Manual"});
            this.comboBoxMode.Name = "comboBoxMode";
            this.comboBoxMode.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 127);
            this.label5.Text = "Detection threshold:";
            this.label5.Name = "label5";
            this.label5.TabIndex = 8;
            // 
            // numericUpDownThreshold
            // 
            this.numericUpDownThreshold.Location = new System.Drawing.Point(150, 124);
            this.numericUpDownThreshold.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownThreshold.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownThreshold.Name = "numericUpDownThreshold";
            this.numericUpDownThreshold.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 155);
            this.label6.Text = "Output format:";
            this.label6.Name = "label6";
            this.label6.TabIndex = 10;
            // 
            // textBoxOutputFormat
            // 
            this.textBoxOutputFormat.Location = new System.Drawing.Point(150, 152);
            this.textBoxOutputFormat.Size = new System.Drawing.Size(120, 20);
            this.textBoxOutputFormat.MaxLength = 1;
            this.textBoxOutputFormat.Name = "textBoxOutputFormat";
            this.textBoxOutputFormat.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 183);
            this.label7.Text = "Draft (cm):";
            this.label7.Name = "label7";
            this.label7.TabIndex = 12;
            // 
            // numericUpDownDraft
            // 
            this.numericUpDownDraft.Location = new System.Drawing.Point(150, 180);
            this.numericUpDownDraft.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownDraft.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownDraft.Name = "numericUpDownDraft";
            this.numericUpDownDraft.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 211);
            this.label8.Text = "Index (cm):";
            this.label8.Name = "label8";
            this.label8.TabIndex = 14;
            // 
            // numericUpDownIndex
            // 
            this.numericUpDownIndex.Location = new System.Drawing.Point(150, 208);
            this.numericUpDownIndex.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownIndex.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownIndex.Name = "numericUpDownIndex";
            this.numericUpDownIndex.TabIndex = 15;
            // 
            // buttonSend
            // 
            this.buttonSend.Location = new System.Drawing.Point(12, 236);
            this.buttonSend.Size = new System.Drawing.Size(120, 30);
            this.buttonSend.Text = "Send";
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.TabIndex = 16;
            // 
            // buttonDisconnect
            // 
            this.buttonDisconnect.Location = new System.Drawing.Point(150, 236);
            this.buttonDisconnect.Size = new System.Drawing.Size(120, 30);
            this.buttonDisconnect.Text = "Disconnect";
            this.buttonDisconnect.Click += new System.EventHandler(this.buttonDisconnect_Click);
            this.buttonDisconnect.Name = "buttonDisconnect";
            this.buttonDisconnect.TabIndex = 17;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 276);
            this.label9.Text = "Response:";
            this.label9.Name = "label9";
            this.label9.TabIndex = 18;
            // 
            // labelResponse
            // 
            this.labelResponse.AutoSize = true;
            this.labelResponse.Location = new System.Drawing.Point(150, 276);
            this.labelResponse.Name = "labelResponse";
            this.labelResponse.TabIndex = 19;
            // 
            // settingsES
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 304);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelDepth);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelTemperature);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericUpDownRange);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboBoxMode);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numericUpDownThreshold);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBoxOutputFormat);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.numericUpDownDraft);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.numericUpDownIndex);
            this.Controls.Add(this.buttonSend);
            this.Controls.Add(this.buttonDisconnect);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.labelResponse);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "settingsES";
            this.Text = "ZENVOFEN Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.settingsES_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.settingsES_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDraft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIndex)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelDepth;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelTemperature;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDownRange;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxMode;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numericUpDownThreshold;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxOutputFormat;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numericUpDownDraft;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numericUpDownIndex;
        private System.Windows.Forms.Button buttonSend;
        private System.Windows.Forms.Button buttonDisconnect;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label labelResponse;
    }
}
