using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace zenvofen
{
    public partial class echosounderDisplay : Form
    {
        /// <summary>
        /// One ping of the echogram: its depth in metres and, for an "e" frame, its 3200-sample
        /// envelope.
        /// </summary>
        class ping
        {
            public float depth;
            public string envelope;
        }

        /// <summary>
        /// Oldest first; at most one ping per column of the echogram.
        /// </summary>
        List<ping> depths = new List<ping>();

        int maxDepth;
        int detectionThreshold;
        int index;
        int draft;
        bool autoRescale;

        public echosounderDisplay()
        {
            InitializeComponent();
            // Made now, on the main form's thread, so that updates from the serial port's thread
            // are invoked onto it even before the window is first shown.
            CreateHandle();
        }

        public void UpdateDepth(string depth)
        {
            onScreen(() =>
            {
                labelDepth.Text = depth + " m";
                depths.Add(new ping { depth = Convert.ToSingle(depth) });
                if (depths.Count > pictureBoxEchogram.ClientSize.Width)
                {
                    depths.RemoveAt(0);
                }
            });
        }

        public void setEchogramGraphParameters(int maxDepth, int detectionThreshold, int index, int draft, bool autoRescale)
        {
            onScreen(() =>
            {
                this.maxDepth = maxDepth;
                this.detectionThreshold = detectionThreshold;
                this.index = index;
                this.draft = draft;
                this.autoRescale = autoRescale;
                drawEchogram();
            });
        }

        public void clearDepths()
        {
            onScreen(() =>
            {
                depths.Clear();
                drawEchogram();
            });
        }

        /// <summary>
        /// Gives the latest ping its envelope: 3200 characters, each one sample's intensity.
        /// </summary>
        public void updateEnvelop(string envelope)
        {
            onScreen(() =>
            {
                if (depths.Count > 0)
                {
                    depths[depths.Count - 1].envelope = envelope;
                }
                drawEchogram();
            });
        }

        /// <summary>
        /// One column per ping, newest at the right. The depth axis runs from 0 at the top to
        /// maxDepth (with autoRescale, or before the settings are known, to the deepest depth).
        /// Sample k of an envelope lies at k/3200 of maxDepth plus draft and index (cm).
        /// </summary>
        private void drawEchogram()
        {
            int width = pictureBoxEchogram.ClientSize.Width;
            int height = pictureBoxEchogram.ClientSize.Height;
            Bitmap echogram = new Bitmap(width, height);

            using (Graphics g = Graphics.FromImage(echogram))
            {
                g.Clear(Color.White);
            }

            float deepest = depths.Count > 0 ? depths.Max(p => p.depth) : 0;
            float axis = (autoRescale || maxDepth <= 0) ? deepest : maxDepth;
            float offset = (draft + index) / 100f;

            for (int i = 0; (i < depths.Count) && (axis > 0); i++)
            {
                int x = width - depths.Count + i;

                if ((depths[i].envelope != null) && (maxDepth > 0))
                {
                    for (int y = 0; y < height; y++)
                    {
                        int k = (int)(((y * axis / height) - offset) / maxDepth * 3200);

                        if ((k >= 0) && (k < depths[i].envelope.Length) && (depths[i].envelope[k] >= detectionThreshold))
                        {
                            int grey = 255 - Math.Min((int)depths[i].envelope[k], 255);
                            echogram.SetPixel(x, y, Color.FromArgb(grey, grey, grey));
                        }
                    }
                }

                int yDepth = (int)(depths[i].depth / axis * (height - 1));

                if ((yDepth >= 0) && (yDepth < height))
                {
                    echogram.SetPixel(x, yDepth, Color.Red);
                }
            }

            Image old = pictureBoxEchogram.Image;
            pictureBoxEchogram.Image = echogram;
            if (old != null)
            {
                old.Dispose();
            }
        }

        private void echosounderDisplay_FormClosing(object sender, FormClosingEventArgs e)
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
