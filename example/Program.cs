/*
 * Counts every pixel of the image at args[0] into one of 256 brightness bins, then hands the
 * counts to the histogram form, which Application.Run keeps open as the main window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Image_Segmentation_on_GPU;

namespace Example
{
    /// <summary>
    /// Plays the main program: shows the About dialog, then the histogram of the image named by
    /// the first argument, or the error dialog when that image cannot be read.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            using (MyFormAbout aboutForm = new MyFormAbout())
            {
                aboutForm.ShowDialog();
            }

            double[] values = new double[256];
            try
            {
                // A missing argument also throws inside this try, so it ends in the same error
                // dialog as an unreadable file.
                using (Bitmap image = new Bitmap(args[0]))
                {
                    for (int y = 0; y < image.Height; y++)
                    {
                        for (int x = 0; x < image.Width; x++)
                        {
                            Color c = image.GetPixel(x, y);
                            // The weights sum to 1000, so the index stays within 0..255. White
                            // gives 255000/1000 = 255, and pure red gives 255*299/1000 = 76 after
                            // integer truncation.
                            values[(299 * c.R + 587 * c.G + 114 * c.B) / 1000] += 1.0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                using (MyFormError errForm = new MyFormError())
                {
                    errForm.titleText = "ERROR!";
                    errForm.descriptionText = "The image could not be read!";
                    errForm.exceptionText = ex.ToString();
                    errForm.dlgIcon = SystemIcons.Error.ToBitmap();
                    errForm.Buttons = MessageBoxButtons.OK;
                    errForm.ShowDialog();
                }
                // Returning here keeps the histogram form from opening with partial counts.
                return;
            }

            MyFormHistogram histogramForm = new MyFormHistogram();
            histogramForm.histogramValues = values;
            Application.Run(histogramForm);
        }
    }
}
