namespace SolneLia.Utilities.Silverlight
{
	/// <summary>
	/// Represents the calculation of an MD5 128-bit hash value.
	/// </summary>
	public class MD5CryptoServiceProvider : MD5
	{
	}
}
