/*
 * Kinds of touch input a control can report, with None meaning no event.
 */
namespace Syrovex.NewsApp.Controls
{
    public enum TouchEvent
    {
        None,
        Down,
        Up,
        Move,
        Cancel,
        Scroll
    }
}
