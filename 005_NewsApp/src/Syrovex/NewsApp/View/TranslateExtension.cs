using System;
using Syrovex.NewsApp.Resources;

namespace Syrovex.NewsApp.View
{
    /// <summary>
    /// XAML {i18n:Translate Text=Key}: the app's text of the key (the key itself when it has none).
    /// </summary>
    [ContentProperty(nameof(Text))]
    public class TranslateExtension : IMarkupExtension
    {
        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (string.IsNullOrEmpty(Text))
                return string.Empty;
            return Strings.GetString(Text) ?? Text;
        }
    }
}
