/*
 * Acts as a slide-up menu whose controls either start speech recognition, send a chosen text
 * elsewhere through MessagingCenter, open a modal page, open an external link, or show a share
 * prompt, and most of them then close the sheet by setting IsOpen to false. The constructor looks
 * up the platform speech service and subscribes this sheet to its messages. Recognized text comes
 * back asynchronously through the "STT" message rather than as a return value. That text is then
 * re-sent as a "pendingOrder" message for other parts of the app to handle.
 */
using System;
using BottomSheet.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NewsApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomBottomSheet : BaseBottomSheet
    {

        /// <summary>
        /// Set only in the constructor; it stays null if the DependencyService lookup throws, so
        /// searchTapped's call then ends in that method's catch.
        /// </summary>
        ISpeechToText _speechRecongnitionInstance;
        public CustomBottomSheet()
        {

            InitializeComponent();


            //This is just a precautionary measure.
            //If any mistakes are there in querying user's device speech engine,
            //the app will not crash.
            try
            {
                _speechRecongnitionInstance = DependencyService.Get<ISpeechToText>();

            }
            catch (Exception ex)
            {

            }


            // The same "STT" message is accepted from both ISpeechToText and IMessageSender
            // senders, and both subscriptions route to one handler, so either source yields
            // identical behaviour.
            MessagingCenter.Subscribe<ISpeechToText, string>(this, "STT", (sender, args) =>
            {
                SpeechToTextFinalResultRecieved(args);

            });

            // When the speech service sends "Final", the control named start is made usable again.
            MessagingCenter.Subscribe<ISpeechToText>(this, "Final", (sender) => {
                start.IsEnabled = true;
            });


            MessagingCenter.Subscribe<IMessageSender, string>(this, "STT", (sender, args) =>
            {
                SpeechToTextFinalResultRecieved(args);
            });




        }

        /// <summary>
        /// Non-empty text is sent as "pendingOrder" with "[" appended, so "weather" becomes
        /// "weather["; null or empty text sends nothing, but the sheet still closes.
        /// </summary>
        async void SpeechToTextFinalResultRecieved(String args)
        {

            try
            {
                if (!String.IsNullOrEmpty(args))
                {
                    MessagingCenter.Send<Object, string>(this, "pendingOrder", args + "[");


                }
                IsOpen = false;


            }
            catch (Exception ex)
            {


            }


        }


        /// <summary>
        /// Expects the tapped Image to sit in a StackLayout whose second child is a Label; that
        /// label's text is sent as "pendingOrder" unchanged, without the "[" suffix added to spoken
        /// text.
        /// </summary>
        void settingsTapped(object sender, EventArgs e)
        {
            var p = sender as Image;
            var q = p.Parent as Layout<View> as StackLayout;

            var label = (q.Children[1] as Label);

            string value = label.Text;



            MessagingCenter.Send<Object, string>(this, "pendingOrder", value);

            IsOpen = false;


        }



        void OnTapGestureRecognizerTapped2(object sender, EventArgs args)
        {
            IsOpen = false;
        }


        void ImageButton_Clicked(object sender, EventArgs e)
        {

        }




        void searchTapped(object sender, EventArgs e)
        {
            try
            {
                // Only starts recognition; the result reaches SpeechToTextFinalResultRecieved
                // later through the "STT" subscription.
                _speechRecongnitionInstance.StartSpeechToText();



            }
            catch (Exception ex)
            {

            }

        }




        async void factsTapped(object sender, EventArgs e)
        {
            Page secondPage = new factsPage("Today's Fact");
            // The sheet is closed only after the modal push has completed, because of the await.
            await Navigation.PushModalAsync(secondPage);
            IsOpen = false;
        }




        async void storyTapped(object sender, EventArgs e)
        {
            Page secondPage = new storyPage("Today's Story");
            await Navigation.PushModalAsync(secondPage);
            IsOpen = false;
        }


        async void puzzleTapped(object sender, EventArgs e)
        {
            Page secondPage = new mainImage();
            await Navigation.PushModalAsync(secondPage);
            IsOpen = false;
        }


        void shareTapped(object sender, EventArgs e)
        {
            // The share prompt gets a title, a message body and an empty third argument.
            Xamarin.Forms.DependencyService.Get<IShare>().Show("NewsApp",
                 "Awesome news app,Get latest updates from local as well as all world corners.Download Shorties app now to get all exciting news headlines https://play.google.com/store/apps/details?id=com.example.newsapp", "");
        }

        async void rateTapped(object sender, EventArgs e)
        {
            await Xamarin.Essentials.
                  Launcher.OpenAsync(new Uri("https://play.google.com/store/apps/details?id=com.example.newsapp"));
            IsOpen = false;

        }
        async void moreTapped(object sender, EventArgs e)
        {
            await Xamarin.Essentials.
                  Launcher.OpenAsync(new Uri("https://play.google.com/store/apps/developer?id=Example+Studio&hl=en"));
            IsOpen = false;

        }

        async void hacksTapped(object sender, EventArgs e)
        {
            Page secondPage = new hackPage("Today's hack");
            await Navigation.PushModalAsync(secondPage);
            IsOpen = false;
        }


        async void privacyTapped(object sender, EventArgs e)
        {
            await Xamarin.Essentials.
                  Launcher.OpenAsync(new Uri("https://apps.example/privacy/news-app"));


        }
    }
}
