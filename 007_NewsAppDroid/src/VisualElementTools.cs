/*
 * Reaches the Android Platform type by reflection, found by full name in the assembly holding
 * RendererFactory, to read or assign the renderer tied to a VisualElement.
 */
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Views;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace NewsApp.Droid
{
    public static class VisualElementTools
    {
        public static IVisualElementRenderer GetRenderer(this VisualElement element)
        {
            // Scans every type on each call; if none matches, type is null and GetMethod throws.
            var type = typeof(RendererFactory).Assembly.GetTypes().Where(t => t.FullName == "Xamarin.Forms.Platform.Android.Platform").FirstOrDefault();
            var method = type.GetMethod("GetRenderer");

            // Null target invokes the method as static.
            return (IVisualElementRenderer)method.Invoke(null, new[] { element });
        }

        public static void SetRenderer(this VisualElement element, IVisualElementRenderer renderer)
        {
            var type = typeof(RendererFactory).Assembly.GetTypes().Where(t => t.FullName == "Xamarin.Forms.Platform.Android.Platform").FirstOrDefault();
            var method = type.GetMethod("SetRenderer");

            method.Invoke(null, new object[] { element, renderer });
        }
    }
}
