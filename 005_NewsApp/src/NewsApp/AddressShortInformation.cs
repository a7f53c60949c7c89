namespace NewsApp
{
	/// <summary>
	/// Street, postal code and district of a place, as the geocoder finds them.
	/// </summary>
	public class AddressShortInformation
	{
		public string Name { get; set; }

		public string PostalCode { get; set; }

		public string SubLocality { get; set; }
	}
}
