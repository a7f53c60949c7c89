/*
 * App indexing hooks: Create, then report when pages appear and disappear, along with their URIs.
 */
namespace NewsApp.Services
{
	public interface IAppIndexingService
	{
		void Create();

		void OnPageAppear(string title, string appUriFragment, string webUri);

		void OnPageDisappear(string appUriFragment);
	}
}
