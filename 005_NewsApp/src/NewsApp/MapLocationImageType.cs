/*
 * Chooses a map marker image for the user or the car, numbered from 1.
 */
namespace NewsApp
{
    public enum MapLocationImageType
    {
        UserLocation = 1,
        CarLocation = 2,
    }
}
