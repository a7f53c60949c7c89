/*
 * Backs a push-notification settings screen that can be tied to one category. The view raises
 * CategorySubscriptionChangedCommand with the category and its new state, and the handler forwards
 * this to PushManager as a subscribe or unsubscribe call. The menu and landscape are disabled, and
 * the left button navigates back.
 */
using System.Windows.Input;

namespace NewsApp
{
    public class PushCenterInformationViewModel : InformationViewModel
    {
        private int? _categoryId;

        public PushCenterInformationViewModel(
            int? categoryId,
            string title,
            Settings settings,
            Categories categories,
            InformationPage mainPage,
            Navigation.ApplicationNavigation navigation)
            : base(settings, categories, mainPage, navigation)
        {
            _categoryId = categoryId;
            // A null title leaves the navigation bar's existing title in place.
            if (title != null)
            {
                NavigationBar.Title = title;
            }
            NavigationBar.LeftButton.Image = Resources.EmbededImages.BackButtonMask;

            NavigationBar.ShowTitle();

            CategorySubscriptionChangedCommand = new DelegateCommand<PushSubscriptionChangedEventArgs>(OnCategorySubscriptionChanged);
        }

        public override bool MenuEnabled
        {
            get { return false; }
        }

        public override bool IsSupportLandscape
        {
            get { return false; }
        }

        public ICommand CategorySubscriptionChangedCommand { get; set;}

        public override void NavigationBarLeftButtonExecute()
        {
            NavigateBack();
        }

        public override int GetCurrentCategoryId()
        {
            // When no category was given, -1 is reported.
            return _categoryId ?? -1;
        }

        private void OnCategorySubscriptionChanged(PushSubscriptionChangedEventArgs args)
        {
            // Each toggle makes exactly one call: subscribe when the switch is on, unsubscribe
            // when it is off.
            if (args.IsSubscribed)
            {
                NewsApp.PushManager.SubscribeToCategory(args.CategoryId);
            }
            else
            {
                NewsApp.PushManager.UnsubscribeFromCategory(args.CategoryId);
            }
        }
    }
}
