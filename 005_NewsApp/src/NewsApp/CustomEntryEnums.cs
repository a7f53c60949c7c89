/*
 * Options for a custom text entry: input kind, return-key style and text alignment.
 */
namespace NewsApp
{
	public enum CustomEntryInputType
	{
		Default,
		Url,
		VehicleLicensePlate,
	}

	public enum CustomEntryReturnButtonType
	{
		Default,
		Done,
		Next,
		Send,
	}

	public enum CustomEntryTextAligment
	{
		Left,
		Right,
		Center,
	}

}
