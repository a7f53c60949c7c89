/*
 * Styles for related posts; Kilimanjaro is set to 3, so Text is 4 and the value 2 has no name.
 */
namespace NewsApp
{
    public enum RelatedPostsStyle
    {
        Everest,
        Nebelhorn,
        Kilimanjaro = 3,
        Text
    }
}
