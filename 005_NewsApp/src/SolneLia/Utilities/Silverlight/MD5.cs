using System;
using System.Text;

namespace SolneLia.Utilities.Silverlight
{
	/// <summary>
	/// Base of the MD5 hash providers, with helpers that give a hash as 32 lower-case hex digits.
	/// </summary>
	public abstract class MD5
	{
		/// <summary>
		/// The MD5 hash of the UTF-8 bytes of value.
		/// </summary>
		public static string GetMd5String(string value)
		{
			using (var md5 = System.Security.Cryptography.MD5.Create())
			{
				var hash = md5.ComputeHash(Encoding.UTF8.GetBytes(value ?? string.Empty));
				var builder = new StringBuilder(hash.Length * 2);
				foreach (var b in hash)
				{
					builder.Append(b.ToString("x2"));
				}
				return builder.ToString();
			}
		}

		/// <summary>
		/// A hash of a new random value, different on every call.
		/// </summary>
		public static string GenerateRandomHash()
		{
			return GetMd5String(Guid.NewGuid().ToString());
		}
	}
}
