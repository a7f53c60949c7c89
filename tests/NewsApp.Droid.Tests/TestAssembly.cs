// The tests share Xamarin.Forms' and the Android stand-in's global state (current app, main queue), so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
