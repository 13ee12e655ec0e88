using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace ImageTools
{
    public static class Resize
    {
        public static Image ScaleImageByPercent(Image inputImage, float percent,InterpolationMode interpolation)
        {
            if (percent <= 0)
            {
                throw new ArgumentException("percent must be a value greater than 0");
            }
            
            // The cast truncates toward zero. For example, width 1000 at 33.5 percent gives 335,
            // and at 150 percent gives 1500.
            int newWidth = (int) (inputImage.Width * (percent/100));
            int newHeight = (int)(inputImage.Height * (percent/100));

            return ScaleImagePixles(inputImage, newWidth, newHeight, interpolation);
        }

        public static Image ScaleImagePixles(Image inputImage, int newWidth, int newHeight,InterpolationMode interpolation)
        {
            if (newWidth <= 0 || newHeight <= 0)
            {
                throw new ArgumentException("Size arguments must be a value greater than 0");
            }
        
            // The output is always 24-bit RGB, so any alpha channel in the input is dropped.
            Bitmap outputBitmap = new Bitmap(newWidth, newHeight, PixelFormat.Format24bppRgb);
           

            // Copying the input DPI keeps the physical size scaling in step with the pixel size.
            // libgdiplus reports 0 DPI for new bitmaps and JPEGs without a density, and
            // SetResolution refuses 0, so such an input keeps the default resolution.
            if (inputImage.HorizontalResolution > 0 && inputImage.VerticalResolution > 0)
                outputBitmap.SetResolution(inputImage.HorizontalResolution, inputImage.VerticalResolution);
            Graphics g = Graphics.FromImage(outputBitmap);
            g.InterpolationMode = interpolation;
            // The source rectangle covers the whole input, so the full picture is stretched into
            // the new size without cropping.
            g.DrawImage(inputImage, new Rectangle(0, 0, newWidth, newHeight), new Rectangle(0, 0, inputImage.Width, inputImage.Height), GraphicsUnit.Pixel);
            g.Dispose();
            return outputBitmap;
        }
    }
}
