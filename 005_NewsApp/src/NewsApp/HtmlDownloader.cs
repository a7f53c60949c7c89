/*
 * Caches downloaded page text on disk, one file per URL under a subfolder of the IIOService cache
 * folder, named by an MD5 string of the URL. HtmlDownloader checks HtmlContentFileCache first when
 * asked, otherwise fetches through the IHttpClient from DependencyService, then stores every
 * fetched body. Both caches report Ok, Expired or NotFound by comparing the file's last write time
 * with their lifetime.
 */
using Xamarin.Forms;

namespace NewsApp
{
	internal class RequestFileCache
		: IRequestCache
	{
		/// <summary>
		/// Lifetime in milliseconds: a file older than 5000 ms, that is 5 seconds, reports Expired.
		/// </summary>
		private const int CACHE_TIMEOUT = 5000;
		private IIOService _io;
		private object _lock = new object();
		private int _duration;

		public RequestFileCache(IIOService io)
		{
			_duration = CACHE_TIMEOUT;
			_io = io;
		}

		public CacheItem Get(string url)
		{
			var result = new CacheItem();

			var fileName = this.GetCacheFilePath(url);

			if (!_io.FileExists(fileName))
			{
				result.Result = CacheResult.NotFound;
				return result;
			}

			var time = _io.GetLastFileWriteTimeUt(fileName);
			var totalms = (System.DateTime.UtcNow - time).TotalMilliseconds;

            // Expired items still carry the file's text in Content, and the caller decides whether
            // stale text is usable.
            result.Result =
				totalms > _duration ? CacheResult.Expired : CacheResult.Ok;

			lock (_lock)
			{
				result.Content = _io.ReadAllTextFromFile(fileName);
			}

			return result;
		}

		public void Put(string url, string response)
		{
			string fileName = this.GetCacheFilePath(url);

			lock (_lock)
			{
				_io.WriteAllTextToFile(fileName, response);
			}
		}

		private string GetCacheFilePath(string uri)
		{
			string path = GetApiDir();
			_io.CreateDirectoryIfNotExists(path);

			// The same URL always maps to the same file name, so a later Put for it overwrites the
			// earlier file.
			string hash = SolneLia.Utilities.Silverlight.MD5.GetMd5String(uri);

			return System.IO.Path.Combine(path, hash);
		}

		private string GetApiDir()
		{
			var rootPath = _io.GetCacheFolder();
			return System.IO.Path.Combine(rootPath, "api");
		}
	}

	public class HtmlDownloader
	{
		private HtmlContentFileCache _cache;
		private IHttpClient _http;

		public HtmlDownloader(IIOService io)
		{
			_cache = new HtmlContentFileCache(io);
            _http = DependencyService.Get<IHttpClient>();
		}

		public System.Threading.Tasks.Task<string> Download(string url)
		{
			return this.Download(url, false);
		}

		/// <summary>
		/// Only an Ok hit returns early, so NotFound and Expired both go to the network. The
		/// fetched body is cached even when useCache is false, so a later cached call can find it.
		/// </summary>
		async public System.Threading.Tasks.Task<string> Download(string url, bool useCache)
		{
			string result;

			if (useCache)
			{
				var item = _cache.Get(url);
				if (item.Result == CacheResult.Ok)
				{
					return item.Content;
				}
			}
			
			result = await _http.Get(url);
			_cache.Put(url, result);
			
			return result;
		}
	}

	public class HtmlContentFileCache
	{
		/// <summary>
		/// The limit is compared with summed content lengths: 50 * 1024 * 1024 = 52,428,800.
		/// </summary>
		public long MAX_CACHE_SIZE = 50 * 1024 * 1024;

		private IIOService _io;
		private object _lock = new object();
		private readonly double _duration;
		private long _cacheSize;

		public HtmlContentFileCache(IIOService io)
		{
			if (io == null)
			{
				throw new System.ArgumentNullException("io");
			}

			_io = io;
			_duration = System.TimeSpan.FromDays(1d).TotalMilliseconds;

			var dir = GetHtmlDir();
			_io.CreateDirectoryIfNotExists(dir);

			_cacheSize = _io.GetFolderSize(dir);
		}

		public CacheItem Get(string url)
		{
			var result = new CacheItem();

			var fileName = this.GetCacheFilePath(url);

			lock (_lock)
			{
				if (!_io.FileExists(fileName))
				{
					result.Result = CacheResult.NotFound;
					return result;
				}
				
				var time = _io.GetLastFileWriteTimeUt(fileName);
				var totalMs = (System.DateTime.UtcNow - time).TotalMilliseconds;

	            result.Result =
					totalMs > _duration ? CacheResult.Expired : CacheResult.Ok;
			
				result.Content = _io.ReadAllTextFromFile(fileName);
			}

			return result;
		}

		public void Put(string url, string content)
		{
			string fileName = this.GetCacheFilePath(url);

			lock (_lock)
			{
				// Example: a total of 52,000,000 plus 500,000 characters is 52,500,000, which is
				// at or past the limit. The whole folder is wiped and the total restarts at
				// 500,000, counting only this file.
				_cacheSize += content.Length;
				if (_cacheSize >= MAX_CACHE_SIZE)
				{
					RebuildCache();
					_cacheSize = content.Length;
				}

				_io.WriteAllTextToFile(fileName, content);
			}
		}

		private void RebuildCache()
		{
			var dir = GetHtmlDir();

			_io.DeleteFolder(dir);
			_io.CreateDirectoryIfNotExists(dir);
		}

		private string GetCacheFilePath(string uri)
		{
			string path = GetHtmlDir();
			_io.CreateDirectoryIfNotExists(path);

			string hash = SolneLia.Utilities.Silverlight.MD5.GetMd5String(uri);

			return System.IO.Path.Combine(path, hash);
		}

		private string GetHtmlDir()
		{
			var rootPath = _io.GetCacheFolder();
			return System.IO.Path.Combine(rootPath, "html");
		}
	}
}
