namespace NewsApp
{
	public enum CustomEntryInputType
	{
		Default,
		Url,
	}

	public enum CustomEntryReturnButtonType
	{
		Default,
		Done,
		Next,
	}

	public enum CustomEntryTextAligment
	{
		Left,
		Right,
	}

}
