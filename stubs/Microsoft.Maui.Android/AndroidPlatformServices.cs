// Stand-in for the platform services MAUI's Android platform registers: font sizes by name.
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace Microsoft.Maui
{
    /// <summary>
    /// Android's text sizes by name (sp).
    /// </summary>
    public class AndroidFontNamedSizeService : IFontNamedSizeService
    {
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
        {
            NamedSize.Micro => 10,
            NamedSize.Small => 14,
            NamedSize.Medium => 17,
            NamedSize.Large => 22,
            NamedSize.Body => 16,
            NamedSize.Caption => 12,
            NamedSize.Subtitle => 16,
            NamedSize.Title => 24,
            NamedSize.Header => 96,
            _ => 14
        };

        internal static void EnsureRegistered()
        {
            if (DependencyService.Get<IFontNamedSizeService>() == null)
                DependencyService.RegisterSingleton<IFontNamedSizeService>(new AndroidFontNamedSizeService());
        }
    }
}
