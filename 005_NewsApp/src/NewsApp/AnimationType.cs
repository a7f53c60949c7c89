/*
 * Names six kinds of animation that other code can choose between.
 */
using Xamarin.Forms;

namespace NewsApp
{
    public enum AnimationType
    {
        Scale,
        Opacity,
        TranslationX,
        TranslationY,
        Rotation,
        Layout
    }
}
