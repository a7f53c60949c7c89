// Stand-in for FFImageLoading.Maui's CachedImage, ImageSourceConverter and UseFFImageLoading.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Hosting;

namespace FFImageLoading.Maui
{
    /// <summary>
    /// An image with FFImageLoading's name; it loads like a MAUI Image (no cache of its own).
    /// </summary>
    public class CachedImage : Image
    {
    }

    /// <summary>
    /// "resource://Name" is the embedded image Name of any loaded assembly; other strings are web
    /// addresses or files.
    /// </summary>
    public class ImageSourceConverter : TypeConverter
    {
        const string c_strResource = "resource://";

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string strValue = value as string;
            if (string.IsNullOrEmpty(strValue))
                return null;
            if (strValue.StartsWith(c_strResource, StringComparison.OrdinalIgnoreCase))
            {
                string strName = strValue.Substring(c_strResource.Length);
                var oAssembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => !a.IsDynamic && a.GetManifestResourceNames().Contains(strName));
                return oAssembly == null ? null : ImageSource.FromResource(strName, oAssembly);
            }
            return Uri.TryCreate(strValue, UriKind.Absolute, out Uri oUri) && !oUri.IsFile ? ImageSource.FromUri(oUri) : ImageSource.FromFile(strValue);
        }
    }

    public static class MauiAppBuilderExtensions
    {
        public static MauiAppBuilder UseFFImageLoading(this MauiAppBuilder builder) => builder;
    }
}
