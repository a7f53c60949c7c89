using Syrovex.NewsApp.Util;
using System;

namespace Syrovex.NewsApp.Interop
{
    /// <summary>
    /// CompressImage has byte-array and file-path forms with the same float size and int quality
    /// parameters. GetImageSize returns a named width/height tuple.
    /// </summary>
    public interface IMediaTool
    {
        /// <summary>
        /// Compresses the image.
        /// </summary>
        byte[] CompressImage(byte[] arrImageData, float dblWidth, float dblHeight, int nQuality);
        /// <summary>
        /// Compresses the image.
        /// </summary>
        byte[] CompressImage(string strImagePath, float dblWidth, float dblHeight, int nQuality);
        /// <summary>
        /// Saves the image.
        /// save as raw-byte-array
        /// </summary>
        string SaveImage(byte[] arrImageData, Boolean bSaveAsJpeg, int nQuality, ImageType eImageType, string strImageName);
        (int nWidth, int nHeight) GetImageSize(string strFullFileName);
    }
}
