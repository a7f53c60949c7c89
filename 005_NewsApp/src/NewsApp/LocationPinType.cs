/*
 * Colors available for map location pins.
 */
namespace NewsApp
{
    public enum LocationPinType
    {
        Green,
        Purple,
        Red,
        Violet
    }
}
