/*
 * Supplies a DeviceAppInfo describing the device and the app.
 */
namespace NewsApp
{
	public interface IDeviceAppInfoProvider
	{
		DeviceAppInfo GetInfo();
	}
}
