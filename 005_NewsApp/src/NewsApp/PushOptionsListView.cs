/*
 * Adds no behavior to CategoryListView; its constructor only calls the base constructor.
 */
namespace NewsApp
{
    public class PushOptionsListView : CategoryListView
    {
        public PushOptionsListView()
            : base()
        {
        }
    }
}
