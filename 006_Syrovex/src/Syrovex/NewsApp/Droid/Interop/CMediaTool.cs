/*
 * Decodes images from files or byte arrays with BitmapFactory, shrinks them to a target size,
 * re-encodes them, and stores or measures image files under the app's personal folder. Both public
 * CompressImage overloads decode and dispose their bitmap and pass it to the private overload,
 * which scales it and always encodes PNG. SaveImage writes into a per-type subfolder, which
 * GetFullPersonalFolderPath creates when needed, and returns the path relative to the personal
 * folder. Failures in SaveImage, GetImageSize and the scaling step are caught and show up as
 * empty, zero or null results.
 */
using Android.Graphics;
using System;
using System.IO;
using Path = System.IO.Path;
using Syrovex.NewsApp.Interop;
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.Droid.Interop
{
    public class CMediaTool : IMediaTool
    {
        private string PersonalFolder
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.Personal); }
        }

        /// <summary>
        /// CompressImage
        /// </summary>
        /// <param name="strImagePath"></param>
        /// <param name="dblWidth"></param>
        /// <param name="dblHeight"></param>
        /// <param name="nQuality"></param>
        /// <returns></returns>
        public byte[] CompressImage(string strImagePath, float dblWidth, float dblHeight, int nQuality)
        {
            using (Bitmap oOriginalImage = BitmapFactory.DecodeFile(strImagePath))
            {
                return CompressImage(oOriginalImage, dblWidth, dblHeight, nQuality);
            }
        }

        /// <summary>
        /// CompressImage
        /// </summary>
        /// <param name="arrImageData"></param>
        /// <param name="dblWidth"></param>
        /// <param name="dblHeight"></param>
        /// <param name="nQuality"></param>
        /// <returns></returns>
        public byte[] CompressImage(byte[] arrImageData, float dblWidth, float dblHeight, int nQuality)
        {
            using (Bitmap oOriginalImage = BitmapFactory.DecodeByteArray(arrImageData, 0, arrImageData.Length))
            {
                return CompressImage(oOriginalImage, dblWidth, dblHeight, nQuality);
            }
        }

        /// <summary>
        /// SaveImage
        /// </summary>
        /// <param name="arrImageData"></param>
        /// <param name="eImageType"></param>
        /// <param name="strImageName"></param>
        public string SaveImage(byte[] arrImageData, bool bSaveAsJpeg, int nQuality, ImageType eImageType, string strImageName)
        {
            string strRelativeFilePath = string.Empty;

            try
            {
                // With personal folder /p, an image type whose name is T and strImageName a.png,
                // the full name is /p/T/a.png and the relative path is /T/a.png, leading separator
                // included.
                string strFullFileName = Path.Combine(GetFullPersonalFolderPath(eImageType.ToString()), strImageName);
                // The relative path is set before the file is written, so it is returned even when
                // decoding or writing throws later; it stays empty only if building the path
                // fails.
                strRelativeFilePath = strFullFileName.Replace(PersonalFolder, string.Empty);

                using (Bitmap oOriginalImage = BitmapFactory.DecodeByteArray(arrImageData, 0, arrImageData.Length))
                using (var fileStream = new FileStream(strFullFileName, FileMode.Create))
                {
                    // Unlike CompressImage, this method lets the caller choose JPEG or PNG and
                    // writes the image at its decoded size, without scaling.
                    Bitmap.CompressFormat eFormat = bSaveAsJpeg ? Bitmap.CompressFormat.Jpeg : Bitmap.CompressFormat.Png;
                    oOriginalImage.Compress(eFormat, nQuality, fileStream);
                    fileStream.Close();
                }
            }
            catch (Exception) { }

            return strRelativeFilePath;
        }

        /// <summary>
        /// GetImageSize
        /// </summary>
        /// <param name="strFullFileName"></param>
        /// <returns></returns>
        public (int, int) GetImageSize(string strFullFileName)
        {
            int nWidth = 0;
            int nHeight = 0;

            if (File.Exists(strFullFileName))
            {
                try
                {
                    // DecodeFile returns null for data it cannot decode, and the exception that
                    // follows is caught, so unreadable files also report (0, 0).
                    using (Bitmap oOriginalImage = BitmapFactory.DecodeFile(strFullFileName))
                    {
                        nWidth = oOriginalImage.Width;
                        nHeight = oOriginalImage.Height;
                    }
                }
                catch (Exception) { }
            }

            return new(nWidth, nHeight);
        }

        private byte[] CompressImage(Bitmap oBitmap, float dblWidth, float dblHeight, int nQuality)
        {
            try
            {
                float dblOriginalWidth = oBitmap.Width; // original width of image
                float dblOriginalHeight = oBitmap.Height; // original height of image

                // calculate the image scale
                float dblFraction = 0;
                // The longer side sets the scale: landscape images fit the target width, while
                // portrait and square images fit the target height.
                if (dblOriginalWidth > dblOriginalHeight)
                {
                    dblFraction = dblWidth / dblOriginalWidth;
                }
                else
                {
                    dblFraction = dblHeight / dblOriginalHeight;
                }

                float dblNewHeight = dblOriginalHeight;
                float dblNewWidth = dblOriginalWidth;
                // Images are only ever shrunk. For 4000x3000 with a target of 800 by 600, the
                // fraction is 800/4000 = 0.2, which gives 800x600. A 500x400 image gives a
                // fraction of 1.6, so it keeps its size.
                if (dblFraction < 1)
                {
                    // calculate the new hidth and width of the image
                    dblNewHeight = dblOriginalHeight * dblFraction;
                    dblNewWidth = dblOriginalWidth * dblFraction;
                }

                // The casts truncate, so a computed width of 449.9 becomes 449. Filtering is off
                // during scaling.
                using (Bitmap oResizedImage = Bitmap.CreateScaledBitmap(oBitmap, (int)dblNewWidth, (int)dblNewHeight, false))
                using (MemoryStream ms = new MemoryStream())
                {
                    // Android ignores the quality value for PNG, which is lossless, so nQuality
                    // does not change these bytes.
                    oResizedImage.Compress(Bitmap.CompressFormat.Png, nQuality, ms);

                    return ms.ToArray();
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// GetFullPersonalFolderPath
        /// </summary>
        /// <param name="strFolder"></param>
        /// <returns></returns>
        public string GetFullPersonalFolderPath(string strFolder)
        {
            string strFullFolderName = Path.Combine(PersonalFolder, strFolder);

            if (!Directory.Exists(strFullFolderName))
            {
                // The folder is created on first use so callers can write into the returned path
                // straight away.
                Directory.CreateDirectory(strFullFolderName);
            }

            return strFullFolderName;
        }
    }
}
