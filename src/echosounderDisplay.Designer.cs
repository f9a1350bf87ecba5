namespace zenvofen
{
    partial class echosounderDisplay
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
            this.labelDepth = new System.Windows.Forms.Label();
            this.pictureBoxEchogram = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEchogram)).BeginInit();
            this.SuspendLayout();
            // 
            // labelDepth
            // 
            this.labelDepth.AutoSize = true;
            this.labelDepth.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDepth.Location = new System.Drawing.Point(12, 9);
            this.labelDepth.Name = "labelDepth";
            this.labelDepth.TabIndex = 0;
            this.labelDepth.Text = "...";
            // 
            // pictureBoxEchogram
            // 
            this.pictureBoxEchogram.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxEchogram.Location = new System.Drawing.Point(12, 75);
            this.pictureBoxEchogram.Name = "pictureBoxEchogram";
            this.pictureBoxEchogram.Size = new System.Drawing.Size(400, 250);
            this.pictureBoxEchogram.TabIndex = 1;
            this.pictureBoxEchogram.TabStop = false;
            // 
            // echosounderDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 337);
            this.Controls.Add(this.labelDepth);
            this.Controls.Add(this.pictureBoxEchogram);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "echosounderDisplay";
            this.Text = "ZENVOFEN Depth";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.echosounderDisplay_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEchogram)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labelDepth;
        private System.Windows.Forms.PictureBox pictureBoxEchogram;
    }
}
