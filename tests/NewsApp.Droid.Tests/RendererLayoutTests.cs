// The renderers that inflate the head's layouts find every view they look up, of the class they cast it to.
using Android.App;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace NewsApp.Droid.Tests
{
    public class RendererLayoutTests
    {
        [Fact]
        public void Article_event_and_post_views_build_from_their_layouts()
        {
            var activity = ActivityHost.Launch(typeof(Activity), new Android.Content.Intent());
            Forms.Init(activity, null, typeof(MainActivity).Assembly);

            Assert.IsType<ArticleViewRenderer>(Platform.CreateRendererWithContext(new ArticleView(), Forms.Context));
            Assert.IsType<EventViewRenderer>(Platform.CreateRendererWithContext(new EventView(), Forms.Context));
            Assert.IsType<FacebookItemViewRenderer>(Platform.CreateRendererWithContext(new FacebookItemView(), Forms.Context));
            ActivityHost.Finish(activity);
        }

        [Fact]
        public void A_time_picker_set_to_center_centres_its_native_text()
        {
            var activity = ActivityHost.Launch(typeof(Activity), new Android.Content.Intent());
            Forms.Init(activity, null, typeof(MainActivity).Assembly);

            var renderer = (CustomTimePickerRenderer)Platform.CreateRendererWithContext(new CustomTimePicker { TextAligment = CustomTimePickerTextAligment.Center }, Forms.Context);

            Assert.Equal(Android.Views.TextAlignment.Center, renderer.Control.TextAlignment);
            ActivityHost.Finish(activity);
        }
    }
}
