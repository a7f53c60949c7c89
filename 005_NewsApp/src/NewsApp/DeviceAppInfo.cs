namespace NewsApp
{
	/// <summary>
	/// Device and app facts sent with every backend request and to the statistics server.
	/// </summary>
	public class DeviceAppInfo
	{
		public string DeviceName { get; set; }

		public string DeviceSerial { get; set; }

		public string OsName { get; set; }

		public string OsVersion { get; set; }

		public int ScreenWidth { get; set; }

		public int ScreenHeight { get; set; }

		public string AppVersion { get; set; }

		public string Locale { get; set; }
	}
}
