/*
 * Writes an image to a file as JPEG at a caller-chosen quality by finding the installed JPEG
 * encoder and passing it one quality parameter.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;

namespace ImageTools
{
    public static class File
    {
        public static void SaveJpg(Image inputImage, int quality, string filePath)
        {
            // Quality 0 and 100 are both accepted; only values outside that range throw.
            if (quality < 0 || quality > 100)
            {
                throw new ArgumentException("Quality arguments must be between 0 and 100");
            }

            ImageCodecInfo jpgEncoder = null;

            // The cast selects the EncoderParameter overload that stores a long value.
            EncoderParameter qualityParam = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)quality);
            ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
            EncoderParameters encoderParams = new EncoderParameters(1);
            encoderParams.Param[0] = qualityParam;
            // Takes the first encoder whose MIME type matches and stops searching there.
            for (int i = 0; i < encoders.Length; i++)
            {
                if (encoders[i].MimeType == "image/jpeg")
                {
                    jpgEncoder = encoders[i];
                    break;  
                }
            }

            // The chosen encoder sets the output format, whatever extension filePath has.
            inputImage.Save(filePath, jpgEncoder, encoderParams); 
        }   
    }
}
