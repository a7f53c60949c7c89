/*
 * Chooses the add-car or remove-car image for a map button, numbered from 1.
 */
namespace NewsApp
{
    public enum MapAddCarButtonImageType
    {
        AddCar = 1,
        RemoveCar = 2,
    }
}
