namespace NewsApp.Resources
{
	/// <summary>
	/// Fixed distances in device-independent pixels.
	/// </summary>
	public static class ApplicationConstants
	{
		public const int Dp0 = 0;
		public const int Dp5 = 5;
		public const int Dp10 = 10;
	}
}
