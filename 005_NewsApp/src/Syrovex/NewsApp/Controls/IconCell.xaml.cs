/*
 * A tappable row that shows an optional icon, caption, text and action icon. Each bindable
 * property's change callback passes the new string to an Update method. That method sets the
 * matching view's text and visibility, and for caption and text also redoes the padding and the
 * accessibility name. Setting a Command puts the one tap recognizer on the root and attaches a
 * ButtonAccessibilityEffect once. A tap on an enabled cell runs the command while the background
 * flashes from White to WhiteSmoke and back. Changing IsEnabled dims or restores the four parts
 * through OnPropertyChanged.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using System.Linq;
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Controls;

using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.Controls;

public partial class CIconCell : ContentView
{
	/// <summary>
	/// Created once in the constructor and reused: AddCommandTapGestureRecognizer re-adds this same
	/// instance, so repeated command changes never stack a second Tapped handler.
	/// </summary>
	private TapGestureRecognizer	m_oTapGestureRecognizer;

	// Properties.

	// Commands
	public static readonly BindableProperty CommandProperty =
		BindableProperty.Create(
			propertyName: "Command",
			returnType: typeof(ICommand),
			declaringType: typeof(CIconCell),
			defaultValue: null,
			defaultBindingMode: BindingMode.OneWay,
			propertyChanged: OnCommandChanged
		);
	/// <summary>
	/// Has no change callback; the tap handler reads it at tap time, so the value current at that
	/// moment is passed to the command.
	/// </summary>
	public static readonly BindableProperty CommandParameterProperty =
	   BindableProperty.Create(
		   propertyName: "CommandParameter",
		   returnType: typeof(object),
		   declaringType: typeof(CIconCell),
		   defaultValue: null,
		   defaultBindingMode: BindingMode.OneWay
		);

	// Caption
	public static readonly BindableProperty CaptionProperty =
	   BindableProperty.Create(
		   propertyName: nameof(Caption),
		   returnType: typeof(string),
		   declaringType: typeof(CIconCell),
		   defaultValue: string.Empty,
		   defaultBindingMode: BindingMode.OneWay,
		   propertyChanged: OnCaptionChanged
		);
	public string Caption
	{
		get { return (string)GetValue(CaptionProperty); }
		set { this.SetValue(CaptionProperty, value); }
	}

	// Text
	public static readonly BindableProperty TextProperty =
	   BindableProperty.Create(
		   propertyName: nameof(Text),
		   returnType: typeof(string),
		   declaringType: typeof(CIconCell),
		   defaultValue: string.Empty,
		   defaultBindingMode: BindingMode.OneWay,
		   propertyChanged: OnTextChanged
		);
	public string Text
	{
		get { return (string)GetValue(TextProperty); }
		set { this.SetValue(TextProperty, value); }
	}

	// Icon
	public static readonly BindableProperty IconProperty =
	   BindableProperty.Create(
		   propertyName: nameof(Icon),
		   returnType: typeof(string),
		   declaringType: typeof(CIconCell),
		   defaultValue: string.Empty,
		   defaultBindingMode: BindingMode.OneWay,
		   propertyChanged: OnIconChanged
		);
	public string Icon
	{
		get { return (string)GetValue(IconProperty); }
		set { this.SetValue(IconProperty, value); }
	}

	// ActionIcon
	   public static readonly BindableProperty ActionIconProperty =
	   BindableProperty.Create(
		   propertyName: nameof(ActionIcon),
		   returnType: typeof(string),
		   declaringType: typeof(CIconCell),
		   defaultValue: string.Empty,
		   defaultBindingMode: BindingMode.OneWay,
		   propertyChanged: OnActionIconChanged
		);
	public string ActionIcon
	{
		get { return (string)GetValue(ActionIconProperty); }
		set { this.SetValue(ActionIconProperty, value); }
	}

	/// <summary>
	/// The handler is wired here but only goes onto the root once a command is set.
	/// </summary>
	public CIconCell()
	{
		InitializeComponent();

		this.m_oTapGestureRecognizer = new TapGestureRecognizer();
		this.m_oTapGestureRecognizer.Tapped += async (s, e) =>
		{
			try
			{
				// Disabled cells ignore taps completely: no flash and no command. The first
				// animation is started before Execute and awaited after it, so the flash runs
				// alongside the command, which is not awaited.
				if (this.IsEnabled == true)
				{
                    // Add the animation here
                    var animationTask = this.m_ctrlRoot.ColorTo(Microsoft.Maui.Graphics.Colors.White, Microsoft.Maui.Graphics.Colors.WhiteSmoke, color => { this.m_ctrlRoot.BackgroundColor = color; }, 250, Easing.BounceIn);                    

                    // Fire and forget
                    this.Command?.Execute(this.CommandParameter);

                    // Await animation
                    await animationTask;

                    // Starts only after the first half finishes, giving about 250 + 250 ms for the
                    // full flash back to White.
                    await this.m_ctrlRoot.ColorTo(Microsoft.Maui.Graphics.Colors.WhiteSmoke, Microsoft.Maui.Graphics.Colors.White, color => { this.m_ctrlRoot.BackgroundColor = color; }, 250, Easing.BounceOut);
                }
			}
			catch (Exception exc)
			{
				// Any exception from the command or the animations is logged and swallowed here,
				// so it does not escape the async event handler.
				CNewsTool.WriteLine(exc.ToString(), isDebug: false);
			}
		};

		// Sets the root's padding before any caption or text has been applied, based on whatever
		// visibility the labels have at this point.
		UpdatePadding();
	}

	public ICommand Command
	{
		get { return (ICommand)GetValue(CommandProperty); }
		set { SetValue(CommandProperty, value); }
	}
	public object CommandParameter
	{
		get { return (object)GetValue(CommandParameterProperty); }
		set { SetValue(CommandParameterProperty, value); }
	}

    private static void OnCaptionChanged(BindableObject oBindable, object oOldValue, object oNewValue)
    {
        // The comparison is by reference on object. A null new value fails the string pattern, so
        // the label keeps its previous text and visibility.
        if (oBindable is CIconCell oIconCell
            && oOldValue != oNewValue
            && oNewValue is string strCaption)
        {
            oIconCell.UpdateCaption(strCaption);
        }
    }

    private static void OnTextChanged(BindableObject oBindable, object oOldValue, object oNewValue)
    {
        if (oBindable is CIconCell oIconCell
            && oOldValue != oNewValue
            && oNewValue is string strText)
        {
            oIconCell.UpdateText(strText);
        }
    }

    private static void OnIconChanged(BindableObject oBindable, object oOldValue, object oNewValue)
    {
        if (oBindable is CIconCell oIconCell
            && oOldValue != oNewValue
            && oNewValue is string strIcon)
        {
            oIconCell.UpdateIcon(strIcon);
        }
    }

    private static void OnActionIconChanged(BindableObject oBindable, object oOldValue, object oNewValue)
    {
        if (oBindable is CIconCell oIconCell
            && oOldValue != oNewValue
            && oNewValue is string strActionIcon)
        {
            oIconCell.UpdateActionIcon(strActionIcon);
        }
    }

	/// <summary>
	/// Only a non-null ICommand attaches the recognizer. Setting Command back to null leaves it in
	/// place, and a tap then runs the flash with nothing to execute.
	/// </summary>
	private static void OnCommandChanged(BindableObject oBindable, object oOldValue, object oNewValue)
	{
		if (oBindable is CIconCell oIconCell
			&& oOldValue != oNewValue
			&& oNewValue is ICommand oCommand)
		{
			oIconCell.AddCommandTapGestureRecognizer();

			// Guards against attaching a second accessibility effect when Command is replaced more
			// than once.
			if (!oIconCell.Effects.Where(oEff => oEff is ButtonAccessibilityEffect).Any())
			{
                ButtonAccessibilityEffect.Attach(oIconCell);
			}
		}
	}

	public void UpdateCaption(string strCaption)
	{
		// Whitespace-only text hides the label but is still stored in it.
		this.m_lblCaption.IsVisible = (string.IsNullOrWhiteSpace(strCaption) == false);
		this.m_lblCaption.Text = strCaption;
		// Padding and the accessibility name both depend on caption and text together, so they are
		// recomputed after every change to either.
		UpdatePadding();
		UpdateAccessibilityLabel();
	}

	public void UpdateText(string strText)
	{
		this.m_lblText.IsVisible = (string.IsNullOrWhiteSpace(strText) == false);
		this.m_lblText.Text = strText;
		UpdatePadding();
		UpdateAccessibilityLabel();
	}

	public void UpdateIcon(string strIcon)
	{
		this.m_ctrlIcon.IsVisible = (string.IsNullOrWhiteSpace(strIcon) == false);
		this.m_ctrlIcon.Text = strIcon;
	}

	public void UpdateActionIcon(string strActionIcon)
	{
		this.m_ctrlAction.IsVisible = (string.IsNullOrWhiteSpace(strActionIcon) == false);
		this.m_ctrlAction.Text = strActionIcon;
	}

	public void UpdateEnabledState(bool bEnabled)
	{
		// For example, disabled gives 0.5 on all four parts, and enabling sets them back to 1. The
		// root background is not touched.
		double nOpacity = bEnabled ? 1 : 0.5;
		this.m_lblCaption.Opacity = nOpacity;
		this.m_lblText.Opacity = nOpacity;
		this.m_ctrlIcon.Opacity = nOpacity;
		this.m_ctrlAction.Opacity = nOpacity;
	}

	public void AddCommandTapGestureRecognizer()
	{
		// Clear also removes any other recognizer on the root, leaving only the tap recognizer.
		this.m_ctrlRoot.GestureRecognizers.Clear();
		this.m_ctrlRoot.GestureRecognizers.Add(this.m_oTapGestureRecognizer);
	}

	protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
	{
		base.OnPropertyChanged(propertyName);

		// Reacts only to IsEnabled changes; all other properties just go to the base class.
		if (propertyName.Equals(VisualElement.IsEnabledProperty.PropertyName))
		{
			UpdateEnabledState(this.IsEnabled);
		}
	}

	private void UpdatePadding()
	{
		// Padding order is left, top, right, bottom. With both lines showing, the vertical padding
		// shrinks to 10 so the stacked labels fit. With one line or none, it is 15 on every side.
		if (this.m_lblCaption.IsVisible && this.m_lblText.IsVisible)
		{
			this.m_ctrlRoot.Padding = new Microsoft.Maui.Thickness(15d, 10d, 15d, 10d);
		}
		else 
		{
			this.m_ctrlRoot.Padding = new Microsoft.Maui.Thickness(15d, 15d, 15d, 15d);
		}
	}

	/// <summary>
	/// Builds the screen-reader name from the bound properties, not the label texts. For example,
	/// Caption "Sources" and Text "12" give "Sources: 12", only Text "12" gives "12", and neither
	/// gives an empty name.
	/// </summary>
	private void UpdateAccessibilityLabel()
	{
		string strCaption = string.Empty;
		string strCaptionSep = string.Empty;
		string strLabel = string.Empty;

		if (Caption.IsNullOrEmpty() == false)
		{
			strCaption = this.Caption;		
		}

		if (Caption.IsNullOrEmpty() == false && Text.IsNullOrEmpty() == false)
		{
			strCaptionSep = ": ";
		}

		if (Text.IsNullOrEmpty() == false)
		{
			strLabel = this.Text;
		}

		AutomationProperties.SetName(this, strCaption + strCaptionSep + strLabel);
	}
}
