namespace zenvofen
{
    partial class info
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
            this.labelESVersion = new System.Windows.Forms.Label();
            this.labelCodeVersion = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelESVersion
            // 
            this.labelESVersion.AutoSize = true;
            this.labelESVersion.Location = new System.Drawing.Point(19, 20);
            this.labelESVersion.Name = "labelESVersion";
            this.labelESVersion.TabIndex = 0;
            // 
            // labelCodeVersion
            // 
            this.labelCodeVersion.AutoSize = true;
            this.labelCodeVersion.Location = new System.Drawing.Point(19, 45);
            this.labelCodeVersion.Name = "labelCodeVersion";
            this.labelCodeVersion.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(157, 75);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            // 
            // info
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(250, 110);
            this.Controls.Add(this.labelESVersion);
            this.Controls.Add(this.labelCodeVersion);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "info";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Info";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labelESVersion;
        private System.Windows.Forms.Label labelCodeVersion;
        private System.Windows.Forms.Button buttonOK;
    }
}
