/*
 * Drives Form1 through its named controls, the way a user would, and checks what its reading,
 * writing and opening buttons leave in the text boxes, the picture box and the files. xUnit builds
 * a new instance for each test, so each test gets its own form and temporary folder, and Dispose
 * removes both. Helpers create test images, wait for the picture box to finish loading, answer
 * file dialogs from inside their modal loops, and build images whose red channel carries known
 * codes for the read button to decode.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SteganografiaCshirp;
using Xunit;

// Windows Forms is not thread-safe: the form tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Form1Tests : IDisposable
{
    /// <summary>
    /// A unique folder per test, deleted recursively with everything in it by Dispose.
    /// </summary>
    readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
    readonly Form1 form = new Form1();
    bool pictureLoaded;

    public Form1Tests()
    {
        Directory.CreateDirectory(folder);
        // The handler is attached before Show, so a load finishing early still sets the flag.
        Find<PictureBox>("pictureBoxImage").LoadCompleted += (s, e) => pictureLoaded = true;
        form.Show();
    }

    public void Dispose()
    {
        form.Dispose();
        Directory.Delete(folder, true);
    }

    T Find<T>(string name) where T : Control
    {
        // Searches only the form's top-level controls by name; a missing name gives null, and a
        // control of another type throws on the cast.
        return (T)form.Controls[name];
    }

    // A small image with a colour that differs in every pixel, so any stray change shows.
    string MakeImage(string name, int width, int height)
    {
        string path = Path.Combine(folder, name);
        using (Bitmap bitmap = new Bitmap(width, height))
        {
            // Each colour component stays within 0 to 255 for the small sizes used here: pixel
            // (2,1) gets red 21, green 22 and blue 31, and a 5×4 image reaches at most red 43.
            for (int i = 0; i < width; i++)
                for (int j = 0; j < height; j++)
                    bitmap.SetPixel(i, j, Color.FromArgb(10 * i + j, 20 + i, 30 + j));
            bitmap.Save(path);
        }
        return path;
    }

    // The picture box loads its ImageLocation in the background: waits for it, then gives what it shows.
    Size ShownImageSize()
    {
        // Waits at most 250 × 20 ms, about 5 seconds, pumping messages so the completion event can
        // run. The flag is never reset, so only the first load in a test is awaited.
        for (int n = 0; !pictureLoaded && n < 250; n++)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        return Find<PictureBox>("pictureBoxImage").Image.Size;
    }

    // Answers the next file dialog from inside its modal loop: types the file name, then clicks the button.
    void AnswerDialog(string fileName, string button)
    {
        // This timer ticks on the UI thread, so it fires inside the modal loop started by the
        // later button click, and it must be started before that click, which blocks.
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            // Until another form is open, the tick just returns and tries again 200 ms later.
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
            if (dialog == null)
                return;
            timer.Stop();
            if (fileName != null)
                dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = fileName;
            // Ampersands mark mnemonic keys, so "&Save" still matches "Save".
            dialog.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
        };
        timer.Start();
    }

    // Hides the given codes in column 0 of a new image, their count in the bottom-right pixel, and reads them.
    string ReadHidden(params int[] codes)
    {
        string path = Path.Combine(folder, "hidden.png");
        // For two codes the image is 3×3: codes at (0,0) and (0,1), and the count 2 at (2,2).
        using (Bitmap bitmap = new Bitmap(3, codes.Length + 1))
        {
            for (int j = 0; j < codes.Length; j++)
                bitmap.SetPixel(0, j, Color.FromArgb(codes[j], 0, 0));
            bitmap.SetPixel(2, codes.Length, Color.FromArgb(codes.Length, 0, 0));
            bitmap.Save(path);
        }
        Find<TextBox>("textBoxForFile").Text = path;
        Find<Button>("buttonRead").PerformClick();
        return Find<TextBox>("textBoxMessage").Text;
    }

    [Fact]
    public void ReadShowsTheHiddenMessageWithCodesUpTo255()
    {
        Assert.Equal("Hi", ReadHidden('H', 'i'));
        // Code 200 reads back as U+00C8, so each red value becomes one char.
        Assert.Equal("\u00C8", ReadHidden(200));
    }

    [Fact]
    public void WriteAndReadDoNothingBeforeAFileIsOpened()
    {
        Find<TextBox>("textBoxMessage").Text = "Hi";
        Find<Button>("buttonWrite").PerformClick();
        // With no file path set, neither button changes the message.
        Find<Button>("buttonRead").PerformClick();
        Assert.Equal("Hi", Find<TextBox>("textBoxMessage").Text);
    }

    [Fact]
    public void OpenFileShowsThePickedImageAndItsPath()
    {
        string path = MakeImage("open.png", 5, 4);
        Find<TextBox>("textBoxMessage").Text = "old";
        AnswerDialog(path, "Open");
        Find<Button>("buttonOpenFile").PerformClick();
        Assert.Equal(path, Find<TextBox>("textBoxForFile").Text);
        Assert.Equal(new Size(5, 4), ShownImageSize());
        Assert.Equal("", Find<TextBox>("textBoxMessage").Text);
    }

    [Fact]
    public void WriteSavesAndShowsTheImageWithOnlyTheRedOfColumnZeroAndOfTheLastPixelChanged()
    {
        string plain = MakeImage("plain.png", 5, 4);
        string saved = Path.Combine(folder, "saved.png");
        Find<TextBox>("textBoxForFile").Text = plain;
        Find<TextBox>("textBoxMessage").Text = "Hi";
        AnswerDialog(saved, "Save");
        Find<Button>("buttonWrite").PerformClick();
        Assert.Equal(saved, Find<TextBox>("textBoxForFile").Text);
        Assert.Equal("", Find<TextBox>("textBoxMessage").Text);
        Assert.Equal(new Size(5, 4), ShownImageSize());
        using (Bitmap before = new Bitmap(plain))
        using (Bitmap after = new Bitmap(saved))
        {
            for (int i = 0; i < 5; i++)
                for (int j = 0; j < 4; j++)
                {
                    Color old = before.GetPixel(i, j);
                    // Expected red: 'H' (72) and 'i' (105) in column 0, the length 2 at (4,3);
                    // everything else keeps its old value.
                    int red = i == 0 && j < 2 ? "Hi"[j] : i == 4 && j == 3 ? 2 : old.R;
                    Assert.Equal(Color.FromArgb(red, old.G, old.B), after.GetPixel(i, j));
                }
        }

        // A palette image, whose pixels SetPixel cannot change in place.
        string palette = Path.Combine(folder, "palette.png");
        // A new 8-bit indexed bitmap, so Write has to produce an image it can draw on.
        using (Bitmap bitmap = new Bitmap(3, 3, PixelFormat.Format8bppIndexed))
            bitmap.Save(palette);
        Find<TextBox>("textBoxForFile").Text = palette;
        Find<TextBox>("textBoxMessage").Text = "Hi";
        AnswerDialog(Path.Combine(folder, "saved2.png"), "Save");
        Find<Button>("buttonWrite").PerformClick();
        Find<Button>("buttonRead").PerformClick();
        Assert.Equal("Hi", Find<TextBox>("textBoxMessage").Text);
    }

    [Fact]
    public void CancelledSaveOrRefusedMessageWritesNoFileAndKeepsTheMessage()
    {
        string plain = MakeImage("plain.png", 3, 3);
        Find<TextBox>("textBoxForFile").Text = plain;
        // A cancelled save, a character code above 255 and a length above 255.
        foreach (string[] message in new[] { new[] { "Hi", "Cancel" }, new[] { "Łódź", "OK" }, new[] { new string('a', 256), "OK" } })
        {
            Find<TextBox>("textBoxMessage").Text = message[0];
            AnswerDialog(null, message[1]);
            Find<Button>("buttonWrite").PerformClick();
            // Only the source image is left in the folder, so no output file was written.
            Assert.Equal(new[] { plain }, Directory.GetFiles(folder));
            Assert.Equal(plain, Find<TextBox>("textBoxForFile").Text);
            Assert.Equal(message[0], Find<TextBox>("textBoxMessage").Text);
        }
    }
}
