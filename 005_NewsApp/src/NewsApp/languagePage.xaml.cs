/*
 * Lets the user pick one of ten languages from a page of tappable frames, then starts the main
 * screen with that choice. Each of the ten tap handlers highlights its own frame and label, resets
 * the other nine to white with black text, and stores a short code in the shared lang field. The
 * frame colors also serve as the selection state, because the confirm handler treats "every frame
 * white" as nothing chosen. On confirm, the code goes to a platform ILanguageService and to
 * App.lan, the root page is replaced, and the code is sent under "initBroadcast".
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NewsApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class languagePage : ContentPage
    {
        /// <summary>
        /// Code of the last tapped frame. It stays empty until a tap handler runs and is read only
        /// by Button_Clicked, which guards against the empty case through the frame colors rather
        /// than by testing this string.
        /// </summary>
        string lang = "";
        public languagePage()
        {
            // Builds the XAML tree that declares frm1..frm10 and txt1..txt10. Every handler below
            // dereferences those fields, so this must run before any tap or click can be handled.
            InitializeComponent();
        }
        /// <summary>
        /// Selects frame 8. Every tap handler follows the same three steps: highlight its own frame
        /// and label, reset all nine others, then store its code. Because each handler touches all
        /// ten frames, the reset order (which varies between handlers) never changes the end state.
        /// </summary>
        void FrameTapped8(object sender, EventArgs e)
        {
            // The highlight must stay a color other than Color.White, because Button_Clicked
            // detects a selection only by some frame not being white.
            frm8.BackgroundColor = Color.FromHex("#1dd1a1");
            txt8.TextColor = Color.White;


            // Resetting all nine others, rather than only the previously selected one, keeps
            // exactly one frame highlighted without tracking the old choice. Tapping the
            // already-selected frame just re-applies the same state, so there is no way to
            // deselect.
            frm2.BackgroundColor = Color.White;
            txt2.TextColor = Color.Black;

            frm3.BackgroundColor = Color.White;
            txt3.TextColor = Color.Black;

            frm4.BackgroundColor = Color.White;
            txt4.TextColor = Color.Black;

            frm5.BackgroundColor = Color.White;
            txt5.TextColor = Color.Black;

            frm6.BackgroundColor = Color.White;
            txt6.TextColor = Color.Black;

            frm7.BackgroundColor = Color.White;
            txt7.TextColor = Color.Black;

            frm1.BackgroundColor = Color.White;
            txt1.TextColor = Color.Black;

            frm9.BackgroundColor = Color.White;
            txt9.TextColor = Color.Black;

            frm10.BackgroundColor = Color.White;
            txt10.TextColor = Color.Black;

            // This is the value later written and broadcast on confirm. For example, tapping frame
            // 8 and then frame 3 leaves lang as "te" with only frm3 highlighted.
            lang = "ma";
        }
        /// <summary>
        /// Selects frame 7 using the same highlight, reset-nine and store pattern.
        /// </summary>
        void FrameTapped7(object sender, EventArgs e)
        {
            frm7.BackgroundColor = Color.FromHex("#1dd1a1");
            txt7.TextColor = Color.White;


            frm2.BackgroundColor = Color.White;
            txt2.TextColor = Color.Black;

            frm3.BackgroundColor = Color.White;
            txt3.TextColor = Color.Black;

            frm4.BackgroundColor = Color.White;
            txt4.TextColor = Color.Black;

            frm5.BackgroundColor = Color.White;
            txt5.TextColor = Color.Black;

            frm6.BackgroundColor = Color.White;
            txt6.TextColor = Color.Black;

            frm1.BackgroundColor = Color.White;
            txt1.TextColor = Color.Black;

            frm8.BackgroundColor = Color.White;
            txt8.TextColor = Color.Black;

            frm9.BackgroundColor = Color.White;
            txt9.TextColor = Color.Black;

            frm10.BackgroundColor = Color.White;
            txt10.TextColor = Color.Black;

            // Overwrites any earlier code, so only the most recent tap counts.
            lang = "ta";
        }
        /// <summary>
        /// Selects frame 6. The same pattern applies, with frm6 and txt6 as the highlighted pair.
        /// </summary>
        void FrameTapped6(object sender, EventArgs e)
        {
            frm6.BackgroundColor = Color.FromHex("#1dd1a1");
            txt6.TextColor = Color.White;


            frm2.BackgroundColor = Color.White;
            txt2.TextColor = Color.Black;

            frm3.BackgroundColor = Color.White;
            txt3.TextColor = Color.Black;

            frm4.BackgroundColor = Color.White;
            txt4.TextColor = Color.Black;

            frm5.BackgroundColor = Color.White;
            txt5.TextColor = Color.Black;

            frm1.BackgroundColor = Color.White;
            txt1.TextColor = Color.Black;

            frm7.BackgroundColor = Color.White;
            txt7.TextColor = Color.Black;

            frm8.BackgroundColor = Color.White;
            txt8.TextColor = Color.Black;

            frm9.BackgroundColor = Color.White;
            txt9.TextColor = Color.Black;

            frm10.BackgroundColor = Color.White;
            txt10.TextColor = Color.Black;

            // Stored code for frame 6. It is not used until the button is pressed.
            lang = "gu";
        }
        /// <summary>
        /// Selects frame 5. The other nine pairs are reset before the code is stored.
        /// </summary>
        void FrameTapped5(object sender, EventArgs e)
        {
            frm5.BackgroundColor = Color.FromHex("#1dd1a1");
            txt5.TextColor = Color.White;


            frm2.BackgroundColor = Color.White;
            txt2.TextColor = Color.Black;

            frm3.BackgroundColor = Color.White;
            txt3.TextColor = Color.Black;

            frm4.BackgroundColor = Color.White;
            txt4.TextColor = Color.Black;

            frm1.BackgroundColor = Color.White;
            txt1.TextColor = Color.Black;

            frm6.BackgroundColor = Color.White;
            txt6.TextColor = Color.Black;

            frm7.BackgroundColor = Color.White;
            txt7.TextColor = Color.Black;

            frm8.BackgroundColor = Color.White;
            txt8.TextColor = Color.Black;

            frm9.BackgroundColor = Color.White;
            txt9.TextColor = Color.Black;

            frm10.BackgroundColor = Color.White;
            txt10.TextColor = Color.Black;

            // Stored code for frame 5.
            lang = "ba";
        }
        /// <summary>
        /// Selects frame 4. The highlighted pair is frm4 and txt4, and the rest are reset to white
        /// with black text.
        /// </summary>
        void FrameTapped4(object sender, EventArgs e)
        {
            frm4.BackgroundColor = Color.FromHex("#1dd1a1");
            txt4.TextColor = Color.White;


            frm2.BackgroundColor = Color.White;
            txt2.TextColor = Color.Black;

            frm3.BackgroundColor = Color.White;
            txt3.TextColor = Color.Black;

            frm1.BackgroundColor = Color.White;
            txt1.TextColor = Color.Black;

            frm5.BackgroundColor = Color.White;
            txt5.TextColor = Color.Black;

            frm6.BackgroundColor = Color.White;
            txt6.TextColor = Color.Black;

            frm7.BackgroundColor = Color.White;
            txt7.TextColor = Color.Black;

            frm8.BackgroundColor = Color.White;
            txt8.TextColor = Color.Black;

            frm9.BackgroundColor = Color.White;
            txt9.TextColor = Color.Black;

            frm10.BackgroundColor = Color.White;
            txt10.TextColor = Color.Black;

            // Stored code for frame 4.
            lang = "ka";
        }
        /// <summary>
        /// Selects frame 3. The same pattern is used.
        /// </summary>
        void FrameTapped3(object sender, EventArgs e)
        {
            frm3.BackgroundColor = Color.FromHex("#1dd1a1");
            txt3.TextColor = Color.White;


            frm2.BackgroundColor = Color.White;
            txt2.TextColor = Color.Black;

            frm1.BackgroundColor = Color.White;
            txt1.TextColor = Color.Black;

            frm4.BackgroundColor = Color.White;
            txt4.TextColor = Color.Black;

            frm5.BackgroundColor = Color.White;
            txt5.TextColor = Color.Black;

            frm6.BackgroundColor = Color.White;
            txt6.TextColor = Color.Black;

            frm7.BackgroundColor = Color.White;
            txt7.TextColor = Color.Black;

            frm8.BackgroundColor = Color.White;
            txt8.TextColor = Color.Black;

            frm9.BackgroundColor = Color.White;
            txt9.TextColor = Color.Black;

            frm10.BackgroundColor = Color.White;
            txt10.TextColor = Color.Black;

            // Stored code for frame 3.
            lang = "te";
        }
        /// <summary>
        /// Selects frame 2. The same pattern is used.
        /// </summary>
        void FrameTapped2(object sender, EventArgs e)
        {
            frm2.BackgroundColor = Color.FromHex("#1dd1a1");
            txt2.TextColor = Color.White;


            frm1.BackgroundColor = Color.White;
            txt1.TextColor = Color.Black;

            frm3.BackgroundColor = Color.White;
            txt3.TextColor = Color.Black;

            frm4.BackgroundColor = Color.White;
            txt4.TextColor = Color.Black;

            frm5.BackgroundColor = Color.White;
            txt5.TextColor = Color.Black;

            frm6.BackgroundColor = Color.White;
            txt6.TextColor = Color.Black;

            frm7.BackgroundColor = Color.White;
            txt7.TextColor = Color.Black;

            frm8.BackgroundColor = Color.White;
            txt8.TextColor = Color.Black;

            frm9.BackgroundColor = Color.White;
            txt9.TextColor = Color.Black;

            frm10.BackgroundColor = Color.White;
            txt10.TextColor = Color.Black;

            // Stored code for frame 2.
            lang = "hi";
        }

        /// <summary>
        /// Selects frame 1. The same pattern is used, and here the nine resets run in numeric order
        /// from frame 2 to frame 10.
        /// </summary>
        void FrameTapped1(object sender, EventArgs e)
        {
            frm1.BackgroundColor = Color.FromHex("#1dd1a1");
            txt1.TextColor = Color.White;


            frm2.BackgroundColor = Color.White;
            txt2.TextColor = Color.Black;

            frm3.BackgroundColor = Color.White;
            txt3.TextColor = Color.Black;

            frm4.BackgroundColor = Color.White;
            txt4.TextColor = Color.Black;

            frm5.BackgroundColor = Color.White;
            txt5.TextColor = Color.Black;

            frm6.BackgroundColor = Color.White;
            txt6.TextColor = Color.Black;

            frm7.BackgroundColor = Color.White;
            txt7.TextColor = Color.Black;

            frm8.BackgroundColor = Color.White;
            txt8.TextColor = Color.Black;

            frm9.BackgroundColor = Color.White;
            txt9.TextColor = Color.Black;

            frm10.BackgroundColor = Color.White;
            txt10.TextColor = Color.Black;

            // Stored code for frame 1.
            lang = "en";
        }



        /// <summary>
        /// Confirms the choice. It either warns that nothing is selected or commits lang and leaves
        /// this page. As an async void event handler, it returns to the caller at the first await.
        /// </summary>
        private async void Button_Clicked(object sender, EventArgs e)
        {
            // Reads the selection from colors, not from lang, so this test holds only while every
            // unselected frame is exactly Color.White. On a fresh page with no taps, all ten are
            // white, so the alert branch runs and the empty lang is never written.
            if (frm1.BackgroundColor == Color.White &&
                frm2.BackgroundColor == Color.White &&
                frm3.BackgroundColor == Color.White &&
                frm4.BackgroundColor == Color.White &&
                frm5.BackgroundColor == Color.White &&
                frm6.BackgroundColor == Color.White &&
                frm7.BackgroundColor == Color.White &&
                frm8.BackgroundColor == Color.White &&
                frm9.BackgroundColor == Color.White &&
                frm10.BackgroundColor == Color.White
                )
            {
                // After the alert is dismissed the page stays as it was, so the user can tap a
                // frame and press the button again.
                await this.DisplayAlert("Alert", "Please select language", "Ok");
            }
            else
            {
                // Passes the code to the platform implementation of ILanguageService resolved
                // through DependencyService. A platform project must register that implementation,
                // or Get has nothing to return.
                DependencyService.Get<ILanguageService>().WriteFile(lang);
                // Also keeps the code on App.lan for code that reads it through the App type.
                App.lan = lang;
                // Replacing the application's MainPage removes this page from the navigation
                // stack, so back navigation from the new NavigationPage cannot return here.
                Application.Current.MainPage = new NavigationPage(new MainPage());
                // Sent last, after the new MainPage has been constructed. MessagingCenter delivers
                // only to subscribers registered at send time, so a listener set up while building
                // that page receives the code.
                MessagingCenter.Send<object, string>(this, "initBroadcast", lang);
            }
        }

        /// <summary>
        /// Selects frame 9. The same pattern is used, with frame 10 reset first.
        /// </summary>
        void FrameTapped9(object sender, EventArgs e)
        {
            frm9.BackgroundColor = Color.FromHex("#1dd1a1");
            txt9.TextColor = Color.White;


            frm10.BackgroundColor = Color.White;
            txt10.TextColor = Color.Black;

            frm1.BackgroundColor = Color.White;
            txt1.TextColor = Color.Black;

            frm2.BackgroundColor = Color.White;
            txt2.TextColor = Color.Black;

            frm3.BackgroundColor = Color.White;
            txt3.TextColor = Color.Black;

            frm4.BackgroundColor = Color.White;
            txt4.TextColor = Color.Black;

            frm5.BackgroundColor = Color.White;
            txt5.TextColor = Color.Black;

            frm6.BackgroundColor = Color.White;
            txt6.TextColor = Color.Black;

            frm7.BackgroundColor = Color.White;
            txt7.TextColor = Color.Black;

            frm8.BackgroundColor = Color.White;
            txt8.TextColor = Color.Black;

            // Stored code for frame 9.
            lang = "mt";
        }

        /// <summary>
        /// Selects frame 10. The same pattern is used.
        /// </summary>
        void FrameTapped10(object sender, EventArgs e)
        {
            frm10.BackgroundColor = Color.FromHex("#1dd1a1");
            txt10.TextColor = Color.White;

            frm1.BackgroundColor = Color.White;
            txt1.TextColor = Color.Black;

            frm9.BackgroundColor = Color.White;
            txt9.TextColor = Color.Black;

            frm2.BackgroundColor = Color.White;
            txt2.TextColor = Color.Black;

            frm3.BackgroundColor = Color.White;
            txt3.TextColor = Color.Black;

            frm4.BackgroundColor = Color.White;
            txt4.TextColor = Color.Black;

            frm5.BackgroundColor = Color.White;
            txt5.TextColor = Color.Black;

            frm6.BackgroundColor = Color.White;
            txt6.TextColor = Color.Black;

            frm7.BackgroundColor = Color.White;
            txt7.TextColor = Color.Black;

            frm8.BackgroundColor = Color.White;
            txt8.TextColor = Color.Black;

            // Stored code for frame 10, the last of the ten choices handled on this page.
            lang = "od";
        }
    }
}
