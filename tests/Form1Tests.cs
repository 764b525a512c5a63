using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SteganografiaCshirp;
using Xunit;

// Windows Forms is not thread-safe: the form tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Form1Tests : IDisposable
{
    readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
    readonly Form1 form = new Form1();

    public Form1Tests()
    {
        Directory.CreateDirectory(folder);
        form.Show();
    }

    public void Dispose()
    {
        form.Dispose();
        Directory.Delete(folder, true);
    }

    T Find<T>(string name) where T : Control
    {
        return (T)form.Controls[name];
    }

    [Fact]
    public void ReadShowsTheHiddenMessage()
    {
        string path = Path.Combine(folder, "hi.png");
        using (Bitmap bitmap = new Bitmap(3, 4))
        {
            bitmap.SetPixel(0, 0, Color.FromArgb('H', 0, 0));
            bitmap.SetPixel(0, 1, Color.FromArgb('i', 0, 0));
            bitmap.SetPixel(2, 3, Color.FromArgb(2, 0, 0));
            bitmap.Save(path);
        }
        Find<TextBox>("textBoxForFile").Text = path;
        Find<Button>("buttonRead").PerformClick();
        Assert.Equal("Hi", Find<TextBox>("textBoxMessage").Text);
    }
}
