/*
 * Drives a depth-display form on its own, without the main window, and checks its echogram by
 * reading single pixels in the newest, rightmost column. The form gets one envelope of 3200
 * samples, each of value 200, and a depth of 13.00 once. Each later call changes only the graph
 * parameters, and the asserts expect the column to be redrawn from that same data.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using zenvofen;
using static tests.MainWindow;

namespace tests
{
    public class EchogramTests
    {
        [Fact]
        public void Echogram_ThresholdOffsetAndRescale()
        {
            using (echosounderDisplay display = new echosounderDisplay())
            {
                display.Show();
                PictureBox echogram = Field<PictureBox>(display, "pictureBoxEchogram");
                display.UpdateDepth("13.00");
                display.updateEnvelop(new string((char)200, 3200));
                int grey = Color.FromArgb(55, 55, 55).ToArgb();
                // Turns a fraction of the image height into a pixel row in the last column: 0 is
                // the top row and 1 is the bottom row.
                System.Func<double, int> at = part => ((Bitmap)echogram.Image).GetPixel(echogram.Image.Width - 1, (int)(part * (echogram.Image.Height - 1))).ToArgb();

                display.setEchogramGraphParameters(50, 0, 0, 0, false);
                Assert.Equal(grey, at(0.1));

                // Samples below the detection threshold are not drawn.
                display.setEchogramGraphParameters(50, 201, 0, 0, false);
                Assert.Equal(Color.White.ToArgb(), at(0.1));

                // Draft and index (cm) move the envelope down: 10 m of 50.
                display.setEchogramGraphParameters(50, 0, 500, 500, false);
                // 500 cm of draft plus 500 cm of index is 10 m, and 10 of 50 m is 0.2 of the
                // height, so 0.15 lies above the envelope and 0.25 inside it.
                Assert.Equal(Color.White.ToArgb(), at(0.15));
                Assert.Equal(grey, at(0.25));

                // With autoRescale the axis ends at the deepest depth.
                display.setEchogramGraphParameters(50, 0, 0, 0, true);
                Assert.Equal(Color.Red.ToArgb(), at(1));
            }
        }
    }
}
