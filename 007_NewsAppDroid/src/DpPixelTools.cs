using Android.Views;

namespace NewsApp.Droid
{
    public static class DpPixelTools
	{
	    /// <summary>
	    /// Converts Xamarin Forms DP to device pixels
	    /// </summary>
	    /// <returns>The pixels.</returns>
	    /// <param name="dp">Dp.</param>
	    public static int ToPixels(this int dp)
	    {
	        // The cast truncates toward zero. For example, 3 dp at density 1.5 gives 4.5, which
	        // becomes 4 px.
	        return (int)(dp*Xamarin.Forms.Forms.Context.Resources.DisplayMetrics.Density); 
	    }

	    /// <summary>
	    /// Converts Xamarin Forms DP to device pixels
	    /// </summary>
	    /// <returns>The pixels.</returns>
	    /// <param name="dp">Dp.</param>
	    public static int ToPixels(this float dp)
	    {
	        // Forms.Context must be set before this is called, which normally happens in
	        // Forms.Init.
	        return (int)(dp*Xamarin.Forms.Forms.Context.Resources.DisplayMetrics.Density); 
	    }

	    /// <summary>
	    /// Converts Xamarin Forms DP to device pixels
	    /// </summary>
	    /// <returns>The pixels.</returns>
	    /// <param name="dp">Dp.</param>
	    public static int ToPixels(this double dp)
	    {
	        // The product is computed as a double and then truncated, so 10.7 dp at density 2
	        // gives 21 px.
	        return (int)(dp*Xamarin.Forms.Forms.Context.Resources.DisplayMetrics.Density); 
	    }

	    /// <summary>
	    /// Converts device pixels to Xamarin Forms pixels
	    /// </summary>
	    /// <returns>The dp.</returns>
	    /// <param name="px">Pixels.</param>
	    public static float ToDp(this int px)
	    {
	        // Integer pixels are divided as a float, so the result keeps fractions. For example, 5
	        // px at density 2 gives 2.5 dp.
	        return px / Xamarin.Forms.Forms.Context.Resources.DisplayMetrics.Density; 
	    }

	    /// <summary>
	    /// Converts device pixels to Xamarin Forms pixels
	    /// </summary>
	    /// <returns>The dp.</returns>
	    /// <param name="px">Pixels.</param>
	    public static float ToDp(this float px)
	    {
	        return px / Xamarin.Forms.Forms.Context.Resources.DisplayMetrics.Density; 
	    }

	    /// <summary>
	    /// Converts device pixels to Xamarin Forms pixels
	    /// </summary>
	    /// <returns>The dp.</returns>
	    /// <param name="px">Pixels.</param>
	    public static float ToDp(this double px)
	    {
	        // The pixel value is narrowed to float before dividing, so it can lose precision for
	        // large or fine values.
	        return (float)px / Xamarin.Forms.Forms.Context.Resources.DisplayMetrics.Density; 
	    }		
	}
}
