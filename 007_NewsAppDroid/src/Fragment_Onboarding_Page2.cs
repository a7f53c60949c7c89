/*
 * Shows the onboarding page where the user views and edits name, first name, email and phone,
 * filled from the stored profile when the view is built. The Edit/Done button and the four fields'
 * focus handlers share the editModeOn flag. Focusing a field or pressing Edit enters edit mode,
 * and pressing Done runs hideKeyboard, which clears focus. Losing focus is what saves: each
 * field's handler copies its text into the captured profile object and assigns that object back to
 * App.Storage.profileStorage.profile. Email is saved only if it is non-empty and accepted by
 * checkEmail.
 */
using System;

using Android.OS;
using Android.App;
using Android.Views;
using Android.Widget;
using Android.Views.InputMethods;
using Android.Graphics;
using System.Text.RegularExpressions;

namespace NewsApp.Droid
{
    public class Fragment_Onboarding_Page2 : Fragment
    {
        /// <summary>
        /// True while the button reads Done. It is set by the button or by any field gaining focus,
        /// and reset only by hideKeyboard; the button's click handler reads it to choose between
        /// entering and leaving edit mode.
        /// </summary>
        private bool editModeOn = false;
        private EditText _edittext_name;
        private EditText _edittext_firstname;
        private EditText _edittext_email;
        private EditText _edittext_tel;
        /// <summary>
        /// The Edit/Done toggle, kept as a field because hideKeyboard resets its label.
        /// </summary>
        private Button buttonX;

        /// <summary>
        /// The dealer info supplies only the headline text; the field values come from the stored
        /// profile.
        /// </summary>
        public Fragment_Onboarding_Page2 (DealerInfo dealerInfo)
        {
            this._dealerInfo = dealerInfo;
        }

        private DealerInfo _dealerInfo { get; set; }

        public override void OnCreate (Bundle savedInstanceState)
        {
            base.OnCreate (savedInstanceState);
        }

        public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // One profile instance is read here and captured by every focus handler below. Each
            // field's save sets its own property on this same object and assigns the whole object
            // back to storage.
            Profile profile = App.Storage.profileStorage.profile;

            View view = inflater.Inflate (Resource.Layout.fragment_onboarding_page2, container, false);

            // The row containers are captured by the focus handlers, which paint the focused row
            // white and reset it to transparent on blur.
            LinearLayout ll_name = (LinearLayout)view.FindViewById (Resource.Id.ll_name);
            LinearLayout ll_firstname = (LinearLayout)view.FindViewById (Resource.Id.ll_firstname);
            LinearLayout ll_email = (LinearLayout)view.FindViewById (Resource.Id.ll_email);
            LinearLayout ll_tel = (LinearLayout)view.FindViewById (Resource.Id.ll_tel);

            TextView textview_headline = (TextView)view.FindViewById (Resource.Id.textview_headline);
            textview_headline.Typeface = TypefaceLoader.Instance.Load ("RobotoCondensed_Regular.ttf");
            textview_headline.SetTextColor (Color.White);
            textview_headline.Text = _dealerInfo.Onboarding.UserdataText;

            TextView textview_name = (TextView)view.FindViewById (Resource.Id.textview_name);
            textview_name.Typeface = TypefaceLoader.Instance.Load ("RobotoCondensed_Regular.ttf");
            textview_name.SetTextColor (Color.White);
            textview_name.Text = NewsApp.Resources.ApplicationLanguage.Name;

            TextView textview_firstname = (TextView)view.FindViewById (Resource.Id.textview_firstname);
            textview_firstname.Typeface = TypefaceLoader.Instance.Load ("RobotoCondensed_Regular.ttf");
            textview_firstname.SetTextColor (Color.White);
            textview_firstname.Text = NewsApp.Resources.ApplicationLanguage.Firstname;

            TextView textview_email = (TextView)view.FindViewById (Resource.Id.textview_email);
            textview_email.Typeface = TypefaceLoader.Instance.Load ("RobotoCondensed_Regular.ttf");
            textview_email.SetTextColor (Color.White);
            textview_email.Text = NewsApp.Resources.ApplicationLanguage.Email;

            TextView textview_tel = (TextView)view.FindViewById (Resource.Id.textview_tel);
            textview_tel.Typeface = TypefaceLoader.Instance.Load ("RobotoCondensed_Regular.ttf");
            textview_tel.SetTextColor (Color.White);
            textview_tel.Text = NewsApp.Resources.ApplicationLanguage.Tel;

            buttonX = (Button)view.FindViewById (Resource.Id.button_edit);
            buttonX.Typeface = TypefaceLoader.Instance.Load ("RobotoCondensed_Regular.ttf");
            buttonX.SetTextColor (Color.White);
            buttonX.Text = NewsApp.Resources.ApplicationLanguage.Edit;

            _edittext_name = (EditText)view.FindViewById (Resource.Id.edittext_name);
            _edittext_name.Hint = NewsApp.Resources.ApplicationLanguage.Your_Name;
            _edittext_name.Text = profile.Name;

            _edittext_firstname = (EditText)view.FindViewById (Resource.Id.edittext_firstname);
            _edittext_firstname.Hint = NewsApp.Resources.ApplicationLanguage.Your_FirstName;
            _edittext_firstname.Text = profile.Firstname;

            _edittext_email = (EditText)view.FindViewById (Resource.Id.edittext_email);
            _edittext_email.Hint = NewsApp.Resources.ApplicationLanguage.Your_Email;
            _edittext_email.Text = profile.Email;

            _edittext_tel = (EditText)view.FindViewById (Resource.Id.edittext_tel);
            _edittext_tel.Hint = NewsApp.Resources.ApplicationLanguage.Your_Tel;
            _edittext_tel.Text = profile.Tel;

            // Toggles edit mode. In edit mode, the press leaves it through hideKeyboard, whose
            // ClearFocus calls fire the focused field's FocusChange with HasFocus false and so
            // save that field.
            buttonX.Click += (object sender, EventArgs e) =>
            {
                if (editModeOn)
                {
                    hideKeyboard ();
                } else {
                    // Entering edit mode focuses the first name field, not the name field, and
                    // asks the input method service to show the keyboard for it. The focus change
                    // also runs that field's handler, which sets the same flag and label again.
                    editModeOn = true;
                    buttonX.Text = NewsApp.Resources.ApplicationLanguage.Done;
                    _edittext_firstname.RequestFocus(); 
                    InputMethodManager imm = (InputMethodManager) Application.Context.GetSystemService (Android.Content.Context.InputMethodService);
                    imm.ShowSoftInput (_edittext_firstname, 0);
                }
            };

            // Each field's handler has the same shape. On focus it inverts the row's colors (white
            // background, black text) and enters edit mode; on blur it restores white on
            // transparent and stores the field's text in the profile.
            _edittext_name.FocusChange += (object sender, View.FocusChangeEventArgs args) => {
                if (args.HasFocus)
                {
                    ll_name.SetBackgroundColor (Color.White);
                    textview_name.SetTextColor (Color.Black);
                    _edittext_name.SetTextColor (Color.Black);
                    editModeOn = true;
                    buttonX.Text = NewsApp.Resources.ApplicationLanguage.Done;
                }
                else
                {
                    ll_name.SetBackgroundColor (Color.Transparent);
                    textview_name.SetTextColor (Color.White);
                    _edittext_name.SetTextColor (Color.White);
                    // The text is stored as it stands, including an empty string when the field
                    // was cleared.
                    profile.Name = _edittext_name.Text;
                    App.Storage.profileStorage.profile = profile;
                }
            };

            _edittext_firstname.FocusChange += (object sender, View.FocusChangeEventArgs args) => {
                if (args.HasFocus)
                {
                    ll_firstname.SetBackgroundColor (Color.White);
                    textview_firstname.SetTextColor (Color.Black);
                    _edittext_firstname.SetTextColor (Color.Black);
                    editModeOn = true;
                    buttonX.Text = NewsApp.Resources.ApplicationLanguage.Done;
                }
                else
                {
                    ll_firstname.SetBackgroundColor (Color.Transparent);
                    textview_firstname.SetTextColor (Color.White);
                    _edittext_firstname.SetTextColor (Color.White);
                    profile.Firstname = _edittext_firstname.Text;
                    App.Storage.profileStorage.profile = profile;
                }
            };

            _edittext_email.FocusChange += (object sender, View.FocusChangeEventArgs args) => {
                if (args.HasFocus)
                {
                    ll_email.SetBackgroundColor (Color.White);
                    textview_email.SetTextColor (Color.Black);
                    _edittext_email.SetTextColor (Color.Black);
                    editModeOn = true;
                    buttonX.Text = NewsApp.Resources.ApplicationLanguage.Done;
                }
                else
                {
                    ll_email.SetBackgroundColor (Color.Transparent);
                    textview_email.SetTextColor (Color.White);
                    _edittext_email.SetTextColor (Color.White);
                    // An empty email is skipped entirely, so clearing the field leaves the
                    // previously stored address in the profile, unlike name, first name and phone.
                    if (!string.IsNullOrEmpty(_edittext_email.Text))   
                    {
                        if (checkEmail(_edittext_email.Text))
                        {  
                            profile.Email = _edittext_email.Text; 
                            App.Storage.profileStorage.profile = profile;
                        }  
                        else
                        {
                            // An address rejected by checkEmail is not stored. The dialog only
                            // informs and its OK handler does nothing, so the field keeps the
                            // rejected text while the profile keeps the old value. The dialog is
                            // built on the Xamarin.Forms context.
                            AlertDialog.Builder alert = new AlertDialog.Builder(Xamarin.Forms.Forms.Context);
                            alert.SetTitle(NewsApp.Resources.ApplicationLanguage.Tip);
                            alert.SetMessage(NewsApp.Resources.ApplicationLanguage.TheEmailAddressIsNotCorrect);
                            alert.SetNegativeButton("OK", (s, ev) => 
                                {
                                });
                            alert.Create().Show();
                        }  
                    }  
                }
            };

            _edittext_tel.FocusChange += (object sender, View.FocusChangeEventArgs args) => {
                if (args.HasFocus)
                {
                    ll_tel.SetBackgroundColor (Color.White);
                    textview_tel.SetTextColor (Color.Black);
                    _edittext_tel.SetTextColor (Color.Black);
                    editModeOn = true;
                    buttonX.Text = NewsApp.Resources.ApplicationLanguage.Done;
                }
                else
                {
                    ll_tel.SetBackgroundColor (Color.Transparent);
                    textview_tel.SetTextColor (Color.White);
                    _edittext_tel.SetTextColor (Color.White);
                    profile.Tel = _edittext_tel.Text;
                    App.Storage.profileStorage.profile = profile;
                }
            };

            return view;
        }

        //call this method whenever you want to hide keyboard
        public void hideKeyboard()
        {
            // Resets the button to Edit, then clears focus from all four fields. The field that
            // held focus runs its blur handler and saves its value before the keyboard is hidden.
            editModeOn = false;
            buttonX.Text = NewsApp.Resources.ApplicationLanguage.Edit;

            _edittext_name.ClearFocus ();
            _edittext_firstname.ClearFocus ();
            _edittext_email.ClearFocus ();
            _edittext_tel.ClearFocus ();
            // Asks the input method service to hide the keyboard once per field's window token.
            // NotAlways does not hide a keyboard shown with the forced flag; the button shows it
            // with flags 0, so that keyboard can be hidden here.
            InputMethodManager inputManager = (InputMethodManager) Android.App.Application.Context.GetSystemService(Android.Content.Context.InputMethodService);            inputManager.HideSoftInputFromWindow(_edittext_name.WindowToken, HideSoftInputFlags.NotAlways);            
            inputManager.HideSoftInputFromWindow(_edittext_email.WindowToken, HideSoftInputFlags.NotAlways);
            inputManager.HideSoftInputFromWindow(_edittext_firstname.WindowToken, HideSoftInputFlags.NotAlways);
            inputManager.HideSoftInputFromWindow(_edittext_tel.WindowToken, HideSoftInputFlags.NotAlways);
        }

        public bool checkEmail(string email)
        {
            string expression = "[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?";
            return Regex.IsMatch(email, expression, RegexOptions.None);
        }
    }
}
