// Stand-in for the Universal Image Loader binding: ImageLoader loads an image URI through the configured downloader, decodes it (BitmapFactory) and sets it on the ImageView on the main queue, with the listener's callbacks; a memory cache when the options ask for one.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using UniversalImageLoader.Core.Assist;
using UniversalImageLoader.Core.Download;
using UniversalImageLoader.Core.Listener;

namespace UniversalImageLoader.Core
{
    public partial class DisplayImageOptions : Java.Lang.Object
    {
        internal bool InMemory, OnDisk;
        public static DisplayImageOptions CreateSimple() => new DisplayImageOptions();

        public partial class Builder : Java.Lang.Object
        {
            readonly DisplayImageOptions _o = new DisplayImageOptions();
            public Builder CacheInMemory(bool cacheInMemory) { _o.InMemory = cacheInMemory; return this; }
            public Builder CacheOnDisk(bool cacheOnDisk) { _o.OnDisk = cacheOnDisk; return this; }
            /// <summary>
            /// Ignored here: nothing is shown while loading, whereas the library puts this drawable
            /// on the view until the image arrives.
            /// </summary>
            public Builder ShowImageOnLoading(int imageRes) => this;
            /// <summary>
            /// Ignored here: a failed load leaves the view as it was, whereas the library shows
            /// this drawable on failure.
            /// </summary>
            public Builder ShowImageOnFail(int imageRes) => this;
            public DisplayImageOptions Build() => _o;
        }
    }

    public partial class ImageLoaderConfiguration : Java.Lang.Object
    {
        internal DisplayImageOptions Options;
        internal BaseImageDownloader Downloader;

        public static ImageLoaderConfiguration CreateDefault(Context context) => new Builder(context).Build();

        public partial class Builder : Java.Lang.Object
        {
            readonly Context _context;
            readonly ImageLoaderConfiguration _c = new ImageLoaderConfiguration();
            public Builder(Context context) { _context = context; }
            public Builder DefaultDisplayImageOptions(DisplayImageOptions options) { _c.Options = options; return this; }
            public Builder ImageDownloader(BaseImageDownloader downloader) { _c.Downloader = downloader; return this; }
            public Builder ThreadPoolSize(int size) => this;
            public Builder WriteDebugLogs() => this;
            public ImageLoaderConfiguration Build()
            {
                _c.Options ??= new DisplayImageOptions();
                _c.Downloader ??= new BaseImageDownloader(_context);
                return _c;
            }
        }
    }

    public partial class ImageLoader : Java.Lang.Object
    {
        /// <summary>
        /// This cache has no size limit and is keyed by URI only, whereas the library's default
        /// memory cache evicts least-recently-used entries to stay within a size limit and keys by
        /// URI plus target size.
        /// </summary>
        readonly Dictionary<string, Bitmap> _memory = new Dictionary<string, Bitmap>();
        ImageLoaderConfiguration _config;

        public static ImageLoader Instance { get; } = new ImageLoader();

        public bool IsInited => _config != null;

        public void Init(ImageLoaderConfiguration configuration)
        {
            if (configuration == null) throw new Java.Lang.IllegalArgumentException("ImageLoader configuration can not be initialized with null");
            _config ??= configuration;
        }

        ImageLoaderConfiguration Config => _config ?? throw new Java.Lang.IllegalStateException("ImageLoader must be init with configuration before using");

        public void ClearMemoryCache() { lock (_memory) _memory.Clear(); }

        /// <summary>Loads the image (blocking); null if it cannot be loaded or decoded.</summary>
        public Bitmap LoadImageSync(string uri) => LoadImageSync(uri, null);

        public Bitmap LoadImageSync(string uri, DisplayImageOptions options)
        {
            try { return Load(uri, options ?? Config.Options); }
            catch (Exception) { return null; }
        }

        Bitmap Load(string uri, DisplayImageOptions options)
        {
            lock (_memory) if (_memory.TryGetValue(uri, out var cached)) return cached;
            Bitmap bitmap;
            using (var stream = Config.Downloader.GetStream(uri, null)) bitmap = BitmapFactory.DecodeStream(stream);
            if (bitmap == null) throw new InvalidDataException("Image can't be decoded [" + uri + "]");
            // OnDisk is never read, so nothing goes to a disk cache even after CacheOnDisk(true),
            // unlike the library.
            if (options.InMemory) lock (_memory) _memory[uri] = bitmap;
            return bitmap;
        }

        public void DisplayImage(string uri, ImageView imageView) => DisplayImage(uri, imageView, null, null, null);
        public void DisplayImage(string uri, ImageView imageView, DisplayImageOptions options) => DisplayImage(uri, imageView, options, null, null);
        public void DisplayImage(string uri, ImageView imageView, IImageLoadingListener listener) => DisplayImage(uri, imageView, null, listener, null);
        public void DisplayImage(string uri, ImageView imageView, DisplayImageOptions options, IImageLoadingListener listener) => DisplayImage(uri, imageView, options, listener, null);

        /// <summary>Started on the main queue, loaded in the background, then set on the view and reported on the main queue.</summary>
        public void DisplayImage(string uri, ImageView imageView, DisplayImageOptions options, IImageLoadingListener listener, IImageLoadingProgressListener progressListener)
        {
            var config = Config;
            var opts = options ?? config.Options;
            var main = new Handler(Looper.MainLooper);
            if (string.IsNullOrEmpty(uri))
            {
                main.Post(() => { listener?.OnLoadingStarted(uri, imageView); imageView?.SetImageDrawable(null); listener?.OnLoadingComplete(uri, imageView, null); });
                return;
            }
            main.Post(() => listener?.OnLoadingStarted(uri, imageView));
            Task.Run(() =>
            {
                try
                {
                    var bitmap = Load(uri, opts);
                    main.Post(() =>
                    {
                        // Progress is reported once, after decoding, with the bitmap's byte count
                        // as both values, not per downloaded chunk as the library does.
                        progressListener?.OnProgressUpdate(uri, imageView, bitmap.ByteCount, bitmap.ByteCount);
                        imageView?.SetImageBitmap(bitmap);
                        listener?.OnLoadingComplete(uri, imageView, bitmap);
                    });
                }
                catch (Exception e)
                {
                    var reason = new FailReason(e is InvalidDataException ? FailReason.FailType.DecodingError : e is IOException || e is HttpRequestException ? FailReason.FailType.IoError : FailReason.FailType.Unknown, e);
                    main.Post(() => listener?.OnLoadingFailed(uri, imageView, reason));
                }
            });
        }

        /// <summary>
        /// Does nothing here, so a load already started still sets its bitmap on the view, while
        /// the library cancels the pending task for this view.
        /// </summary>
        public void CancelDisplayTask(ImageView imageView) { }
    }
}

namespace UniversalImageLoader.Core.Assist
{
    public partial class FailReason : Java.Lang.Object
    {
        public FailReason(FailType type, Exception cause) { Type = type; Cause = cause; }
        public FailType Type { get; }
        public Exception Cause { get; }

        public enum FailType { IoError, DecodingError, NetworkDenied, OutOfMemory, Unknown }
    }
}

namespace UniversalImageLoader.Core.Listener
{
    public partial interface IImageLoadingListener
    {
        void OnLoadingStarted(string imageUri, View view);
        void OnLoadingFailed(string imageUri, View view, FailReason failReason);
        void OnLoadingComplete(string imageUri, View view, Bitmap loadedImage);
        void OnLoadingCancelled(string imageUri, View view);
    }

    public partial interface IImageLoadingProgressListener
    {
        void OnProgressUpdate(string imageUri, View view, int current, int total);
    }

    public partial class ImageLoadingListener : Java.Lang.Object, IImageLoadingListener
    {
        readonly Action<string, View, Bitmap> _complete;
        readonly Action<string, View> _started;
        readonly Action<string, View, FailReason> _failed;
        readonly Action<string, View> _cancelled;

        public ImageLoadingListener(Action<string, View, Bitmap> loadingComplete = null, Action<string, View> loadingStarted = null, Action<string, View, FailReason> loadingFailed = null, Action<string, View> loadingCancelled = null)
        {
            _complete = loadingComplete; _started = loadingStarted; _failed = loadingFailed; _cancelled = loadingCancelled;
        }

        public void OnLoadingStarted(string imageUri, View view) => _started?.Invoke(imageUri, view);
        public void OnLoadingFailed(string imageUri, View view, FailReason failReason) => _failed?.Invoke(imageUri, view, failReason);
        public void OnLoadingComplete(string imageUri, View view, Bitmap loadedImage) => _complete?.Invoke(imageUri, view, loadedImage);
        public void OnLoadingCancelled(string imageUri, View view) => _cancelled?.Invoke(imageUri, view);
    }

    public partial class ImageLoadingProgressListener : Java.Lang.Object, IImageLoadingProgressListener
    {
        readonly Action<string, View, int, int> _progress;
        public ImageLoadingProgressListener(Action<string, View, int, int> progressUpdate) { _progress = progressUpdate; }
        public void OnProgressUpdate(string imageUri, View view, int current, int total) => _progress?.Invoke(imageUri, view, current, total);
    }
}

namespace UniversalImageLoader.Core.Download
{
    /// <summary>Opens image URIs: http(s) through GetStreamFromNetwork, file://, assets:// and drawable:// locally.</summary>
    public partial class BaseImageDownloader : Java.Lang.Object
    {
        public const int DefaultHttpConnectTimeout = 5000;
        public const int DefaultHttpReadTimeout = 20000;
        static readonly HttpClient s_http = new HttpClient();

        protected readonly Context Context;
        /// <summary>
        /// Stored but never applied here, since the shared HttpClient keeps its own timeout, unlike
        /// the library, which sets these on each connection.
        /// </summary>
        protected readonly int ConnectTimeout;
        protected readonly int ReadTimeout;

        public BaseImageDownloader(Context context) : this(context, DefaultHttpConnectTimeout, DefaultHttpReadTimeout) { }
        public BaseImageDownloader(Context context, int connectTimeout, int readTimeout) { Context = context; ConnectTimeout = connectTimeout; ReadTimeout = readTimeout; }

        public virtual Stream GetStream(string imageUri, Java.Lang.Object extra)
        {
            var scheme = imageUri.Contains("://") ? imageUri.Substring(0, imageUri.IndexOf("://")).ToLowerInvariant() : "";
            switch (scheme)
            {
                case "http": case "https": return GetStreamFromNetwork(imageUri, extra);
                case "file": return File.OpenRead(imageUri.Substring(7));
                case "assets": return (Context ?? Android.App.Application.Context).Assets.Open(imageUri.Substring(9));
                case "drawable":
                    var file = Android.Content.Res.Resources.ResourceFile(int.Parse(imageUri.Substring(11)));
                    return file != null ? File.OpenRead(file) : throw new FileNotFoundException(imageUri);
                default: throw new NotSupportedException("UIL doesn't support scheme(protocol) by default [" + imageUri + "]");
            }
        }

        protected virtual Stream GetStreamFromNetwork(string imageUri, Java.Lang.Object extra)
        {
            var ms = new MemoryStream();
            using (var s = s_http.GetStreamAsync(imageUri).GetAwaiter().GetResult()) s.CopyTo(ms);
            ms.Position = 0;
            return ms;
        }
    }
}
