/*
 * Maps a small set of font choices to the font family names the app uses, and gives one text size
 * that depends on the device type. Callers pick a value from the Typefaces enum and pass it to
 * GetFontNameByType to get the matching name string.
 */
using Xamarin.Forms;

namespace NewsApp
{
    public static class ApplicationFonts
    {
        public enum Typefaces
        {
            RobotoCondensedLight,
            RobotoCondensedRegular,
            RobotoCondensedBold,
            RobotoBold
        }

        public static class Sizes
        {
            /// <summary>
            /// Set once when the class is first used: 17 on a phone and 34 on any other idiom, such
            /// as a tablet.
            /// </summary>
            public static int Size17 = Device.Idiom == TargetIdiom.Phone ? 17 : 34;
        }

        public static string RobotoCondensedLight = "RobotoCondensed-Light";

        public static string RobotoCondensedRegular = "RobotoCondensed-Regular";

        public static string RobotoCondensedBold = "RobotoCondensed-Bold";
     

        public static string RobotoBold = "Roboto-Bold";

        /// <summary>
        /// Any value outside the four named members, for example (Typefaces)7, falls to the default
        /// and returns the condensed regular name.
        /// </summary>
        public static string GetFontNameByType (ApplicationFonts.Typefaces font) 
        {
            switch (font) 
            {
            case ApplicationFonts.Typefaces.RobotoCondensedLight:
                return RobotoCondensedLight;
            case ApplicationFonts.Typefaces.RobotoCondensedRegular:
                return RobotoCondensedRegular;
            case ApplicationFonts.Typefaces.RobotoCondensedBold:
                return RobotoCondensedBold;
            case ApplicationFonts.Typefaces.RobotoBold:
                return RobotoBold;
            default:
                return RobotoCondensedRegular;
            }
        }
    }
}
