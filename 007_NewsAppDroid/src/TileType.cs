/*
 * Kinds of tiles, including placeholder, header and waiting variants.
 */
namespace NewsApp.Droid
{
    internal enum TileType
    {
        Tile,
        Fake,
        HeaderFake,
        Waiting,
        HeaderSpaced,
        HeaderTitled
    }
}
