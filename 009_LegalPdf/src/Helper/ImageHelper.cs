using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;


namespace LegalPdf.Helper
{
    public class ImageHelper
    {
        /// <summary>
        /// Convert one image format (i.e. TIF) to another (BMP, JPEG, PNG, etc)
        /// </summary>
        /// <param name="input"></param>
        /// <param name="output"></param>
        public static string ConvertImageFileToImageFile(string input, string output)
        {
            // The loaded image is disposed only after a successful save; if Save throws, the image
            // stays undisposed.
            System.Drawing.Image newImage = LoadFileAsImage(input);
            // Extensions not matched below keep this GIF default, so the output can hold GIF data
            // under an unrelated extension.
            ImageFormat format = ImageFormat.Gif;
            // Only the last extension counts and case is ignored, so "Scan.TIFF" selects TIFF.
            string ext = Path.GetExtension(output).ToLower().Replace(".", "");
            if (ext == "bmp")
            {
                format = ImageFormat.Bmp;
            }
            else if (ext == "png")
            {
                format = ImageFormat.Png;
            }
            else if (ext == "gif")
            {
                format = ImageFormat.Gif;
            }
            else if (ext == "jpg" || ext == "jpeg" || ext == "jpe")
            {
                format = ImageFormat.Jpeg;
            }
            else if (ext == "tif" || ext == "tiff")
            {
                format = ImageFormat.Tiff;
            }
            else if (ext == "wmf")
            {
                format = ImageFormat.Wmf;
            }
            newImage.Save(output, format);
            newImage.Dispose();

            // Returns the output path only when the file exists after saving, otherwise an empty
            // string.
            if (File.Exists(output))
            {
                return output;
            }
            return string.Empty;
        }

        /// <summary>
        /// Create an image instance based on a File
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static Image LoadFileAsImage(string fileName)
        {
            // Image.FromFile keeps the file locked until the returned image is disposed, so the
            // caller must dispose it before overwriting or deleting the file.
            return Image.FromFile(fileName);
        }

        /// <summary>
        /// Load file as binary array
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static byte[] LoadFileAsImageBytes(string fileName)
        {
            return File.ReadAllBytes(fileName);
        }

        /// <summary>
        /// Load file with image as base64
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string LoadFileAsImageBase64(string fileName)
        {
            // The image loaded here is disposed once its bytes are read, which releases the file
            // lock.
            using (Image image = Image.FromFile(fileName))
            {
                return Convert.ToBase64String(ImageToByteArray(image));
            }
        }

        /// <summary>
        /// Create an image instance based on a Base64 String
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static Image LoadBase64AsImage(string content)
        {
            return LoadBytesAsImage(Convert.FromBase64String(content));
        }

        /// <summary>
        /// Create an image instance based on binary array
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static Image LoadBytesAsImage(byte[] bytes)
        {
            // the stream must stay open for the lifetime of the image
            MemoryStream ms = new MemoryStream(bytes);
            // The stream is left open because GDI+ may read from it lazily while the image is in
            // use.
            return Image.FromStream(ms);
        }

        /// <summary>
        /// Create an image instance based on stream and close the stream
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public static Image LoadStreamAsImage(Stream stream)
        {
            // The data is copied to a memory stream that stays open for the lifetime of the image,
            // so GDI+ can still read lazily, such as further frames of a multi-page TIFF.
            MemoryStream ms = new MemoryStream();
            stream.CopyTo(ms);
            ms.Position = 0;
            Image image = Image.FromStream(ms);
            stream.Close();
            stream.Dispose();
            stream = null;
            return image;
        }

        public static void ByteArrayToFile(byte[] content, string outPdfFileName)
        {
            using (var fs = new FileStream(outPdfFileName, FileMode.Create, FileAccess.Write))
            {
                fs.Write(content, 0, content.Length);
            }
        }

        /// <summary>
        /// Image to Base64 string
        /// </summary>
        /// <param name="imageIn"></param>
        /// <returns></returns>
        public static string ImageToBase64(Image imageIn)
        {
            return Convert.ToBase64String(ImageToByteArray(imageIn));
        }

        /// <summary>
        /// Image to byte[]
        /// </summary>
        /// <param name="imageIn"></param>
        /// <returns></returns>
        public static byte[] ImageToByteArray(Image imageIn)
        {
            using (var ms = new MemoryStream())
            {
                // RawFormat re-encodes in the format the image was loaded from; a Bitmap created
                // in memory may have no encoder for its RawFormat, and then Save throws.
                imageIn.Save(ms, imageIn.RawFormat);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Image to byte[] to TIF
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public static byte[] ImageToTifBytes(Image image)
        {
            byte[] bytes;
            using (var ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Tiff);
                bytes = ms.ToArray();
            }
            return bytes;
        }

        /// <summary>
        /// Image to byte[] to PNG
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public static byte[] ImageToPngBytes(Image image)
        {
            byte[] bytes;
            using (var ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Png);
                bytes = ms.ToArray();
            }
            return bytes;
        }

        /// <summary>
        /// Image to byte[] to JPEG
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public static byte[] ImageToJpegBytes(Image image)
        {
            byte[] bytes;
            using (var ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Jpeg);
                bytes = ms.ToArray();
            }
            return bytes;
        }

        /// <summary>
        /// Convert an Image to Bytes[] (with optional Jpeg Quality Parameter)
        /// </summary>
        /// <param name="image"></param>
        /// <param name="quality"></param>
        /// <returns></returns>
        public static byte[] ImageToJpegBytes(Image image, long quality = 90)
        {
            byte[] bytes;
            using (var ms = new MemoryStream())
            {
                // Quality runs from 0 to 100; the JPEG encoder scales it, so 30 gives a much
                // smaller file than the default of 90.
                ImageCodecInfo codecInfo = GetEncoder(ImageFormat.Jpeg);
                System.Drawing.Imaging.Encoder encoder = System.Drawing.Imaging.Encoder.Quality;
                EncoderParameters parameters = new EncoderParameters(1);
                EncoderParameter parameter = new EncoderParameter(encoder, quality);
                parameters.Param[0] = parameter;
                image.Save(ms, codecInfo, parameters);
                bytes = ms.ToArray();
            }
            return bytes;
        }

        /// <summary>
        /// Returns the number of pages in a multi-page image such as a TIFF; formats with no page
        /// dimension throw, and they are counted as one page.
        /// </summary>
        public static int GetImagePageCount(Image image)
        {
            try
            {
                return image.GetFrameCount(FrameDimension.Page);
            }
            catch (Exception ex)
            {
                return 1;
            }
        }

        private static ImageCodecInfo GetEncoder(ImageFormat format)
        {
            // The decoder list is searched here, and its entries are matched to the format by
            // FormatID.
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageDecoders();
            foreach (ImageCodecInfo codec in codecs)
            {
                if (codec.FormatID == format.Guid)
                {
                    return codec;
                }
            }
            // Null is returned when no codec matches; passing null to Image.Save then throws.
            return null;
        }

        /// <summary>
        /// Resize image and set image resolution
        /// </summary>
        /// <param name="image"></param>
        /// <param name="destResolution"></param>
        /// <param name="destMinisizeFactor"></param>
        /// <returns></returns>
        public static Bitmap ResizeImageSetResolution(Image image, int destResolution, int destMinisizeFactor = 1)
        {
            // Integer division truncates, so a factor of 3 on a 1000-pixel side gives 333; a
            // factor of 0 throws.
            int new_height = destMinisizeFactor == 1 ? image.Height : image.Height / destMinisizeFactor;
            int new_width = destMinisizeFactor == 1 ? image.Width : image.Width / destMinisizeFactor;
            Rectangle destRectangle = new Rectangle(0, 0, new_width, new_height);
            Bitmap thumb = new Bitmap(new_width, new_height);
            // Sets only the DPI metadata; the pixel count stays new_width by new_height.
            thumb.SetResolution(destResolution, destResolution);


            using (var graphics = Graphics.FromImage(thumb))
            {
                // SourceCopy replaces destination pixels, alpha included, instead of blending them
                // over the blank bitmap.
                graphics.CompositingMode = CompositingMode.SourceCopy;
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;

                using (var wrapMode = new ImageAttributes())
                {
                    // TileFlipXY mirrors the edge pixels during sampling, which stops the bicubic
                    // filter from pulling in dark or transparent pixels along the border.
                    wrapMode.SetWrapMode(WrapMode.TileFlipXY);
                    graphics.DrawImage(image, destRectangle, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, wrapMode);
                }
            }
            return thumb;
        }

        /// <summary>
        /// Resize Image to a New Width and Height and Maintain a Resolution
        /// https://www.codeproject.com/Articles/22629/Resizing-an-Image-using-GDI
        /// </summary>
        /// <param name="image"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static Bitmap ResizeImage(Image image, int width, int height)
        {
            Rectangle destRectangle = new Rectangle(0, 0, width, height);
            Bitmap thumb = new Bitmap(width, height);

            // Copying the source DPI (the screen's 96 where the image gives none) keeps the physical print size in step with the pixel scale.
            thumb.SetResolution(image.HorizontalResolution > 0 ? image.HorizontalResolution : 96, image.VerticalResolution > 0 ? image.VerticalResolution : 96);

            using (var graphics = Graphics.FromImage(thumb))
            {
                graphics.CompositingMode = CompositingMode.SourceCopy;
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;

                using (var wrapMode = new ImageAttributes())
                {
                    wrapMode.SetWrapMode(WrapMode.TileFlipXY);
                    graphics.DrawImage(image, destRectangle, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, wrapMode);
                }
            }
            return thumb;
        }

        public static Bitmap ResizeImageToMaxHeight(Image image, int maxHeight)
        {
            // Scales the width by the same factor as the height, for example 2000x3000 with
            // maxHeight 1000 gives a ratio of 3 and a width of 666; the result can be larger than
            // the source.
            float ratio = (float)image.Height / (float)maxHeight;
            int nuWidth = (int)((float)image.Width / ratio);
            return ResizeImage(image, nuWidth, maxHeight);
        }

        public static Bitmap ResizeImageToMaxWidth(Image image, int maxWidth)
        {
            // For example 3000x2000 with maxWidth 1000 gives a ratio of 3 and a height of 666.
            float ratio = (float)image.Width / (float)maxWidth;
            int nuHeight = (int)((float)image.Height / ratio);
            return ResizeImage(image, maxWidth, nuHeight);
        }

        // https://stackoverflow.com/a/2952101
        public static string ResizeImageKeepAspect(string input, string output, int maxWidth, int maxHeight)
        {
            // With no output path the input file itself is overwritten.
            if (String.IsNullOrEmpty(output))
                output = input;
            using (Image image = Image.FromFile(input))
            {
                using (Image newImage = (maxWidth == 0 && maxHeight == 0) ? ResizeImage(image, image.Width, image.Height) : ResizeImageKeepAspect(image, maxWidth, maxHeight))
                {
                    // The source is disposed before saving so its file lock is released and the
                    // same path can be overwritten; the outer using then disposes it a second
                    // time, which does nothing.
                    image.Dispose();
                    newImage.Save(output);
                    return output;
                }
            }
        }

        public static Image ResizeImageKeepAspect(Image image, int maxWidth, int maxHeight)
        {
            // A value of 0 means no limit on that side; with both at 0 the same instance is
            // returned, not a copy.
            if (maxWidth == 0 && maxHeight == 0) return image;
            if (maxHeight == 0) maxHeight = 999999999;
            if (maxWidth == 0) maxWidth = 999999999;
            int oldWidth = image.Width;
            int oldHeight = image.Height;
            // Get the ratio
            float ratioX = (float)maxWidth / oldWidth;
            // The smaller ratio wins, so 4000x2000 fitted into 1000x1000 gives 1000x500.
            float ratioY = (float)maxHeight / oldHeight;
            // We want to get whichever multiplier is smaller,
            // because one the of dimensions is going to be constrained
            // and we want to know which one it is.
            float ratio = 0;
            // New width and height based on aspect ratio
            int ideal_width = 0;
            int ideal_height = 0;
            // See which one is constrained.
            if (ratioY < ratioX)
            {
                ratio = ratioY;
                ideal_height = maxHeight;
                ideal_width = (int)(oldWidth * ratio);
            }
            else
            {
                ratio = ratioX;
                ideal_height = (int)(oldHeight * ratio);
                ideal_width = maxWidth;
            }
            return ResizeImage(image, ideal_width, ideal_height);
        }

        public static Image ResizeImageScaleToFit(Image image, int Width, int Height, Color fillColor)
        {
            // The same instance is returned if both sizes are 0; if only one is 0, that scale
            // becomes 0 and the drawn size is 0.
            if (Height == 0 && Width == 0) return image;
            // Get current size
            int currWidth = image.Width;
            int currHeight = image.Height;
            int intwidth = 0;
            int intheight = 0;
            int drawwidth = 0;
            int drawheight = 0;
            int intX = 0;
            int intY = 0;
            int intXDest = 0;
            int intYDest = 0;

            // Scaling variables
            float heightScale;
            float widthScale;
            float Scale = 0;
            widthScale = (float)Width / currWidth;
            heightScale = (float)Height / currHeight;
            // Centres the scaled image on the constrained axis, for example 1000x500 in a 400x400
            // box is drawn at 400x200 with a Y offset of 100; Convert.ToInt16 overflows for
            // offsets over 32767.
            if (heightScale < widthScale)
            {
                Scale = heightScale;
                // fit the height
                intXDest = System.Convert.ToInt16((Width - (currWidth * Scale)) / 2);
            }
            else
            {
                Scale = widthScale;
                // fit the width
                intYDest = System.Convert.ToInt16((Height - (currHeight * Scale)) / 2);
            }

            // Size to scale the old image to
            drawwidth = (int)(currWidth * (float)Scale);
            drawheight = (int)(currHeight * (float)Scale);

            // Create the thumbnail
            Bitmap dest;
            // Transparent fills need an alpha channel; any other colour gives an opaque 24-bit
            // canvas.
            if (fillColor != Color.Transparent)
            {
                //use 24-bit if there is a background color
                dest = new Bitmap(Width, Height, PixelFormat.Format24bppRgb);
            }
            else
            {
                //otherwise use 32-bit for transparancy
                dest = new Bitmap(Width, Height, PixelFormat.Format32bppArgb);
            }
            // Make it the same rez, since scaling doesn't change that (for my use)
            dest.SetResolution(image.HorizontalResolution, image.VerticalResolution);
            // Draw the thumbnail from the original
            Graphics gfx = Graphics.FromImage(dest);
            // Set the color (supports transparent shapes)
            gfx.Clear(fillColor);
            // HighQualityBilinear = Fastest, could exhibit aliasing when drawing at this mode)
            gfx.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            // Draw the image
            gfx.DrawImage(image,
                new System.Drawing.Rectangle(intXDest, intYDest, drawwidth, drawheight),
                new System.Drawing.Rectangle(intX, intY, currWidth, currHeight),
                GraphicsUnit.Pixel
                );
            // Release the graphics
            gfx.Dispose();
            return dest;
        }

        public static byte[] ImageToCCITTBytes(Image sourceImage)
        {
            using (var stream = new MemoryStream())
            {
                EncoderParameters parameters = new EncoderParameters(1);

                // The encoder is found by matching the TIFF GUID among the decoders.
                ImageCodecInfo codecInfo = ImageCodecInfo.GetImageDecoders().FirstOrDefault(decoder => decoder.FormatID == ImageFormat.Tiff.Guid);

                // CCITT Group 4 compression is bilevel only; the encoder may reject images that
                // are not 1 bit per pixel.
                parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Compression, (long)EncoderValue.CompressionCCITT4);
                sourceImage.Save(stream, codecInfo, parameters);

                return stream.ToArray();
            }
        }


        /// <summary>
        /// Convert Image to Black And White
        /// https://stackoverflow.com/questions/1115595/how-to-get-a-binary-image-c-sharp
        /// </summary>
        /// <param name="SourceImage"></param>
        public static void MakeBlackWhite(Bitmap SourceImage)
        {
            using (Graphics gfx = Graphics.FromImage(SourceImage))
            {
                // Luminance weights: each output channel is 0.299R+0.587G+0.114B, so the image
                // becomes gray before the threshold is applied.
                float[][] ptsArray = {
                     new float[] {0.299f, 0.299f, 0.299f, 0, 0},
                     new float[] {0.587f, 0.587f, 0.587f, 0, 0},
                     new float[] {0.114f, 0.114f, 0.114f, 0, 0},
                     new float[] {0,      0,      0,      1, 0},
                     new float[] {0,      0,      0,      0, 1}};

                // Channel values above 0.8 become white and the rest become black, which turns
                // most mid-tones black.
                float threshold = 0.8f;

                ColorMatrix clrMatrix = new ColorMatrix(ptsArray);
                ImageAttributes imgAttributes = new ImageAttributes();

                imgAttributes.SetColorMatrix(clrMatrix);
                imgAttributes.SetThreshold(threshold);

                Rectangle rct = new Rectangle(0, 0, SourceImage.Width, SourceImage.Height);

                // The bitmap is drawn onto itself in place, so the caller's bitmap is changed.
                gfx.DrawImage(SourceImage, rct, 0, 0, SourceImage.Width, SourceImage.Height, GraphicsUnit.Pixel, imgAttributes);
            }
        }

        /// <summary>
        /// Turn Color Image to Gray
        /// https://stackoverflow.com/questions/1264534/how-to-convert-an-image-to-grayscale/14630940#14630940
        /// </summary>
        /// <param name="original"></param>
        /// <returns></returns>
        public static Bitmap MakeGrayscale(Bitmap original)
        {
            //create a blank bitmap the same size as original
            Bitmap newBitmap = new Bitmap(original.Width, original.Height);

            //get a graphics object from the new image
            Graphics g = Graphics.FromImage(newBitmap);

            //create the grayscale ColorMatrix
            ColorMatrix colorMatrix = new ColorMatrix(
               new float[][]
               {
                  new float[] {.3f, .3f, .3f, 0, 0},
                  new float[] {.59f, .59f, .59f, 0, 0},
                  new float[] {.11f, .11f, .11f, 0, 0},
                  new float[] {0, 0, 0, 1, 0},
                  new float[] {0, 0, 0, 0, 1}
               });

            //create some image attributes
            ImageAttributes attributes = new ImageAttributes();

            //set the color matrix attribute
            attributes.SetColorMatrix(colorMatrix);

            //draw the original image on the new image
            //using the grayscale color matrix
            g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height),
               0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);

            //dispose the Graphics object
            g.Dispose();
            // The caller owns the result; the original is left unchanged.
            return newBitmap;
        }

        public static void TestImageEdits()
        {
            string inFile = @"C:\Users\demo\Desktop\IN\TEST_IMG\big.jpeg";
            string outFile = @"C:\Users\demo\Desktop\IN\TEST_IMG\out.jpeg";
            ShrinkImageToJpeg(inFile, outFile);
        }

        /// <summary>
        /// https://stackoverflow.com/questions/8790195/how-to-convert-an-image-to-a-jpg-in-c-sharp
        /// C# - Convert an Image to JPEG file
        /// </summary>
        /// <param name="inFile"></param>
        /// <param name="outFile"></param>
        public static void ShrinkImageToJpeg(string inFile, string outFile)
        {
            // The source image is disposed once encoded, which releases the input file lock.
            using (Image image = LoadFileAsImage(inFile))
            {
                ByteArrayToFile(ImageToJpegBytes(image, quality: 30), outFile);
            }
        }

        public static byte[] ShrinkImageToJpeg(byte[] imageBytes, long quality = 30)
        {
            return ImageToJpegBytes(LoadBytesAsImage(imageBytes), quality: quality);
        }

        public static byte[] ShrinkImageSmart(byte[] imageBytes, long smartThresholdInKB = 1500)
        {
            // The threshold uses 1000 bytes per KB, so the default of 1500 means 1,500,000 bytes;
            // data at or under it is returned unchanged.
            if (imageBytes.Length <= 1000 * smartThresholdInKB) return imageBytes;
            // Larger data is re-encoded as JPEG at quality 30 whatever its original format, and
            // any transparency is lost.
            return ShrinkImageToJpeg(imageBytes);
        }
    }
}
