/*
 * Hides a short text in the red channel of an image and reads it back. Open File puts the chosen
 * path in the read-only path box, and both Write and Read use that box as their source. Write
 * stores each character code as the red value of a pixel down the first column and the message
 * length as the red value of the bottom-right pixel. It then saves a copy and makes that copy the
 * current file. Read takes the length from the bottom-right pixel and rebuilds the text from the
 * first column. Green and blue are kept.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace SteganografiaCshirp
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }
        private void buttonOpenFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Image Files(*.png)|*.png";
            ofd.InitialDirectory = "";
            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                textBoxForFile.Text = ofd.FileName;
                pictureBoxImage.ImageLocation = textBoxForFile.Text;
                textBoxMessage.Text = "";
            }
        }
        private void buttonWrite_Click(object sender, EventArgs e)
        {
            if (textBoxForFile.Text == "")
            {
                return;
            }
            // Each character code and the length must each fit in one red byte, so both are
            // limited to 255.
            if (textBoxMessage.TextLength > 255 || textBoxMessage.Text.Any(c => c > 255))
            {
                MessageBox.Show("The message can hold at most 255 characters, each with a code from 0 to 255.");
                return;
            }
            // A 32-bit copy: the opened file stays unlocked, so it can be the save target, and
            // SetPixel also works for palette images.
            Bitmap bitmap;
            using (Bitmap file = new Bitmap(textBoxForFile.Text))
            {
                bitmap = new Bitmap(file);
            }
            // odczyt wszystkich pikseli
            for (int i = 0; i < bitmap.Width; i++)
            {
                for (int j = 0; j < bitmap.Height; j++)
                {
                    Color firstColor = bitmap.GetPixel(i, j);
                    // Only column 0 is used, and row j holds character j, so "Hi" puts 72 into the
                    // red of (0,0) and 105 into the red of (0,1).
                    if (i < 1 && j < textBoxMessage.TextLength)
                    {
                        char ch = Convert.ToChar(textBoxMessage.Text.Substring(j, 1));
                        int value = Convert.ToInt32(ch);
                        Console.WriteLine("letter :" + ch.ToString() + "value : " + value.ToString());
                        // This overload sets alpha to 255, so any transparency in the pixel is
                        // lost.
                        Color newColor = Color.FromArgb(value, firstColor.G, firstColor.B);
                        bitmap.SetPixel(i, j, newColor);
                    }
                    // The bottom-right pixel carries the length, so for "Hi" its red becomes 2.
                    if (i == bitmap.Width - 1 && j == bitmap.Height - 1)
                    {
                        Color newColor = Color.FromArgb(textBoxMessage.TextLength, firstColor.G, firstColor.B);
                        bitmap.SetPixel(i, j, newColor);
                    }
                }
            }
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = "Image Files(*.bmp; *.png)|*.bmp; *.png";
            save.InitialDirectory = "";
            // Zapis obrazu ze zmianami do nowego pliku
            if (save.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The saved file becomes the current path, so a later Read decodes the new image
                // and not the original.
                textBoxForFile.Text = save.FileName;

                bitmap.Save(textBoxForFile.Text);
                pictureBoxImage.ImageLocation = textBoxForFile.Text;
                textBoxMessage.Text = "";
            }
            // If the save dialog is cancelled, the bitmap is disposed and nothing is written.
            bitmap.Dispose();
        }
        private void buttonRead_Click(object sender, EventArgs e)
        {
            if (textBoxForFile.Text == "")
            {
                return;
            }
            Bitmap bitmap = new Bitmap(textBoxForFile.Text);
            string message = "";
            // Odczyt dlugosci wiadomosci 
            Color lastPixel = bitmap.GetPixel(bitmap.Width - 1, bitmap.Height - 1);
            // Any image gives a value here, even one that was never written to, and that many
            // pixels from column 0 are then decoded.
            int countLenghtText = lastPixel.R;

            for (int i = 0; i < bitmap.Width; i++)
            {
                for (int j = 0; j < bitmap.Height; j++)
                {
                    Color firstColor = bitmap.GetPixel(i, j);
                    // Row j of column 0 is read only while j is below the stored length, which
                    // matches the layout that Write uses.
                    if (i < 1 && j < countLenghtText)
                    {
                        int value = firstColor.R;
                        char ch = Convert.ToChar(value);
                        // Latin-1 gives back each code 0–255 as the character that Write stored.
                        string newCh = Encoding.GetEncoding("ISO-8859-1").GetString(new byte[] { Convert.ToByte(ch) });
                        message = message + newCh;
                    }
                }
            }
            bitmap.Dispose();
            textBoxMessage.Text = message;
        }
        
    }
}
