/*
 * Resolves a location to a short address asynchronously.
 */
using System.Threading.Tasks;

namespace NewsApp
{
	public interface IGeocoderService
	{
		Task<AddressShortInformation> GetAddressAsync(Location location);
	}
}
