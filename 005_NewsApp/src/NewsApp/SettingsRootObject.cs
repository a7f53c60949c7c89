using System.Collections.Generic;
using Newtonsoft.Json;

namespace NewsApp
{
	public class SettingsRootObject
	{
		[JsonProperty("settings")]
		public Settings Settings { get; set; }
	}

	/// <summary>
	/// The blog's own texts ("lang_array"), keyed by the ApplicationLanguage property they replace.
	/// </summary>
	public class LangArray : Dictionary<string, string>
	{
	}
}
