namespace NewsApp
{
    /// <summary>
    /// Category-style list of the search settings; the platform renderer draws the rows.
    /// </summary>
    public class SearchListView : CategoryListView
    {
    }
}
