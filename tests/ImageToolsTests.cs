/*
 * Checks the ImageTools resize and JPEG-saving helpers on a generated 200×100 picture made of
 * twenty 10-pixel colour stripes. Both helpers are also checked for the ArgumentException they
 * throw on out-of-range arguments.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using ImageTools;
using Xunit;

public class ImageToolsTests
{
    static Bitmap Picture()
    {
        Bitmap bmp = new Bitmap(200, 100);
        using (Graphics g = Graphics.FromImage(bmp))
        {
            for (int x = 0; x < 200; x += 10)
                g.FillRectangle(new SolidBrush(Color.FromArgb(x, 255 - x, (x * 7) % 255)), x, 0, 10, 100);
        }
        return bmp;
    }

    [Fact]
    public void ScalesByPercentAndToPixels()
    {
        // 33.5% of 200×100 gives 67 by 33.5, and the assertion expects the height to come out as
        // 33.
        Image half = Resize.ScaleImageByPercent(Picture(), 33.5f, InterpolationMode.Bilinear);
        Assert.Equal(new Size(67, 33), half.Size);
        Image exact = Resize.ScaleImagePixles(Picture(), 40, 30, InterpolationMode.Bilinear);
        Assert.Equal(new Size(40, 30), exact.Size);
        Assert.Throws<ArgumentException>(() => Resize.ScaleImageByPercent(Picture(), -1, InterpolationMode.Bilinear));
        Assert.Throws<ArgumentException>(() => Resize.ScaleImagePixles(Picture(), 10, -1, InterpolationMode.Bilinear));
    }

    [Fact]
    public void SavesJpegAtQuality()
    {
        // The extensions do not set the format: the ".png" file must still begin with the JPEG
        // marker FF D8.
        string low = Path.GetTempFileName() + ".png", high = Path.GetTempFileName() + ".bmp";
        ImageTools.File.SaveJpg(Picture(), 5, low);
        ImageTools.File.SaveJpg(Picture(), 100, high);
        byte[] bytes = System.IO.File.ReadAllBytes(low);
        Assert.Equal(new byte[] { 0xFF, 0xD8 }, new[] { bytes[0], bytes[1] });
        // Quality 5 must produce a smaller file than quality 100.
        Assert.True(bytes.Length < new FileInfo(high).Length);
        Assert.Throws<ArgumentException>(() => ImageTools.File.SaveJpg(Picture(), 101, low));
        Assert.Throws<ArgumentException>(() => ImageTools.File.SaveJpg(Picture(), -1, low));
    }
}
