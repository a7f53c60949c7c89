// Stand-in for BottomSheetXF's BaseBottomSheet: a ContentView that shows its View while IsOpen is true.
using Xamarin.Forms;

namespace BottomSheet.Core
{
    [ContentProperty(nameof(View))]
    public class BaseBottomSheet : ContentView
    {
        public static readonly BindableProperty ViewProperty =
            BindableProperty.Create(nameof(View), typeof(View), typeof(BaseBottomSheet),
                propertyChanged: (b, o, n) => ((BaseBottomSheet)b).Content = (View)n);

        public static readonly BindableProperty IsOpenProperty =
            BindableProperty.Create(nameof(IsOpen), typeof(bool), typeof(BaseBottomSheet), false,
                propertyChanged: (b, o, n) => ((BaseBottomSheet)b).IsVisible = (bool)n);

        public BaseBottomSheet()
        {
            IsVisible = false;
        }

        public View View
        {
            get => (View)GetValue(ViewProperty);
            set => SetValue(ViewProperty, value);
        }

        public bool IsOpen
        {
            get => (bool)GetValue(IsOpenProperty);
            set => SetValue(IsOpenProperty, value);
        }
    }
}
