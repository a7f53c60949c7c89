/*
 * Puts text on the system clipboard.
 */
namespace NewsApp
{
	public interface IClipboardService
	{
		void SetText(string text);
	}
}
