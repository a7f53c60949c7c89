/*
 * Android renderer for CustomEntry that maps its extra properties (font, border, return key,
 * placeholder alignment, input type) onto the native EditText and attaches a focus listener and an
 * editor-action handler. On focus the placeholder is blanked, the text is left-aligned and the
 * keyboard is requested; on losing focus with no text, the original placeholder and its alignment
 * come back. Pressing Done or an unspecified action runs CompletedCommand, clears focus and hides
 * the keyboard.
 */
using System;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using NewsApp.Resources;

[assembly: Xamarin.Forms.ExportRenderer(typeof(NewsApp.CustomEntry), typeof(NewsApp.Droid.CustomEntryRenderer))]
namespace NewsApp.Droid
{
    public class CustomEntryRenderer : EntryRenderer
    {
        public CustomEntryRenderer()
        {
        }

        CustomEntry customEntry
        {
            get { return (CustomEntry)Element; }
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            // Detaches the listener and handler before the base rebinds, so a renderer reused for
            // a new entry does not end up with the editor-action handler subscribed twice.
            if (e.OldElement != null)
            {
                Control.OnFocusChangeListener = null;
                Control.EditorAction -= HandleEditorAction;
            }

            base.OnElementChanged(e);

            if (customEntry != null)
            {
                Control.Gravity = GravityFlags.CenterVertical;
                Control.SetHintTextColor(customEntry.PlaceholderColor.ToAndroid());
                if (customEntry.FontName != null)
                {
                    string fonType = customEntry.FontName.Replace("-", "_") + ".ttf";
                    Control.Typeface = TypefaceLoader.Instance.Load(fonType);
                    // A FontSize of exactly 10 is turned into 18; any other size is used as given,
                    // e.g. 14 stays 14. This only happens when a FontName is set.
                    Control.TextSize = (float)(customEntry.FontSize == 10 ? 18 : customEntry.FontSize);
                }

                // Runs after the vertical-centre gravity above so ChangeAligment can override it
                // with right alignment.
                ChangeBorder();
                ChangeReturnButton();
                ChangeAligment();
                ChangeInputType();

                // The listener keeps the placeholder captured at bind time and restores that value
                // on blur, not any placeholder set later.
                Control.OnFocusChangeListener = new Listener(customEntry, Control, customEntry.Placeholder);

                Control.EditorAction += HandleEditorAction;
            }
        }

        void HandleEditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            if (e.ActionId == Android.Views.InputMethods.ImeAction.Done || e.ActionId == Android.Views.InputMethods.ImeAction.Unspecified)
            {
                var view = (sender as Android.Views.View);

                if (customEntry.CompletedCommand != null)
                {
                    customEntry.CompletedCommand.Execute(null);
                }

                view.ClearFocus();
                InputMethodManager imm = (InputMethodManager)view.Context.GetSystemService(global::Android.Content.Context.InputMethodService);
                imm.HideSoftInputFromWindow(view.WindowToken, HideSoftInputFlags.None);
            }
            // Handled stays false for every action, so the platform still performs its own default
            // handling, such as moving focus on Next.
            e.Handled = false;


        }
        /// <summary>
        /// Change the border from the input
        /// </summary>
        void ChangeBorder()
        {
            if (!customEntry.HasBorder)
            {
                Control.SetBackgroundColor(Android.Graphics.Color.Transparent);
            }


        }

        /// <summary>
        /// Change de label from the button that is clickable when the user put information on the input of keyboard
        /// </summary>
        void ChangeReturnButton()
        {
            // Only Next and Send change ImeOptions; any other type keeps the control's current
            // option. Send maps to Done so it reaches HandleEditorAction.
            if (customEntry.ReturnButtonType == CustomEntryReturnButtonType.Next)
            {
                Control.ImeOptions = Android.Views.InputMethods.ImeAction.Next;
            }

            if (customEntry.ReturnButtonType == CustomEntryReturnButtonType.Send)
            {
                Control.ImeOptions = Android.Views.InputMethods.ImeAction.Done;
            }
        }
        /// <summary>
        /// Change the aligment inside the Input
        /// </summary>
        void ChangeAligment()
        {
            // A centred placeholder is shown right-aligned, and only while the entry is empty; the
            // focus listener switches back to left on focus.
            if (String.IsNullOrEmpty(customEntry.Text) && customEntry.PlaceholderAligment == CustomEntryTextAligment.Center)
            {
                Control.Gravity = GravityFlags.Right | GravityFlags.CenterVertical;
            }
        }
        /// <summary>
        /// Change the input type of the Input
        /// </summary>
        void ChangeInputType()
        {
            if (customEntry.InputType == CustomEntryInputType.VehicleLicensePlate)
            {
                Control.InputType = Android.Text.InputTypes.ClassText | Android.Text.InputTypes.TextVariationUri;
            }
        }

        /// <summary>
        /// Focus listener that swaps between typing layout and placeholder layout on the native
        /// control.
        /// </summary>
        private class Listener : Java.Lang.Object, Android.Views.View.IOnFocusChangeListener
        {
            readonly CustomEntry _customEntry;
            readonly EntryEditText _entryEditText;
            readonly string _placeholder;
            InputMethodManager _inputMethodService;


            public Listener(CustomEntry customEntry, EntryEditText entryEditText, string placehodler)
            {
                _customEntry = customEntry;
                _entryEditText = entryEditText;
                _placeholder = placehodler;
            }


            public void OnFocusChange(Android.Views.View v, bool hasFocus)
            {
                if (hasFocus)
                {
                    _customEntry.Placeholder = string.Empty;
                    _entryEditText.Gravity = GravityFlags.Left | GravityFlags.CenterVertical;
                    _inputMethodService = (InputMethodManager)_entryEditText.Context.GetSystemService(global::Android.Content.Context.InputMethodService);
                    _inputMethodService.ShowSoftInput(_entryEditText, ShowFlags.Implicit);
                }
                else
                {
                    // The placeholder returns only when nothing was typed, so entered text stays
                    // left-aligned after focus leaves.
                    if (string.IsNullOrEmpty(_customEntry.Text))
                    {
                        _customEntry.Placeholder = _placeholder;
                        _entryEditText.Gravity = _customEntry.PlaceholderAligment == CustomEntryTextAligment.Center ? GravityFlags.Right | GravityFlags.CenterVertical : GravityFlags.Left | GravityFlags.CenterVertical;
                    }
                }
            }
        }
    }
}
