/*
 * Loads the input image, has Resize.ScaleImageByPercent build a scaled copy with high-quality
 * bicubic interpolation, saves that copy through File.SaveJpg at the given quality, and prints
 * both sizes and the byte count of the saved file. Exit code 1 covers a wrong argument count and
 * any argument, format or IO exception; other exceptions propagate.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using ImageTools;

namespace ImageToolsExample
{
    // Scales a picture by a percent and saves it as a JPEG:
    // ImageToolsExample.exe <input image> <percent> <quality 0-100> <output path>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 4)
            {
                Console.Error.WriteLine("Usage: ImageToolsExample <input image> <percent> <quality 0-100> <output path>");
                return 1;
            }
            try
            {
                using (Image input = Image.FromFile(args[0]))
                using (Image output = Resize.ScaleImageByPercent(input, float.Parse(args[1]), InterpolationMode.HighQualityBicubic))
                {
                    File.SaveJpg(output, int.Parse(args[2]), args[3]);
                    Console.WriteLine("Input:  " + input.Width + " x " + input.Height);
                    Console.WriteLine("Output: " + output.Width + " x " + output.Height);
                    // The length is read after SaveJpg has returned, while both images are still
                    // open.
                    Console.WriteLine("Bytes:  " + new System.IO.FileInfo(args[3]).Length);
                }
                return 0;
            }
            catch (Exception ex) when (ex is ArgumentException || ex is FormatException || ex is System.IO.IOException)
            {
                Console.Error.WriteLine(ex.Message);
                return 1;
            }
        }
    }
}
