/*
 * A settings row that shows a caption label and a value label, plus an overlay used for a hover
 * flash. Value and Enabled are bindable properties. Their change callbacks call the property
 * setters, which store the value and then update the labels, the caption colour and IsEnabled.
 * Caption has only a setter and just writes the label text.
 */
namespace Syrovex.NewsApp.Controls;

public partial class CSettingsControl : ContentView
{
	public static readonly BindableProperty ValueProperty    = BindableProperty.Create(propertyName : "Value"   , returnType : typeof(string), declaringType : typeof(CSettingsControl), defaultValue : "", propertyChanged : ValueChanged);
	public static readonly BindableProperty EnabledProperty  = BindableProperty.Create(propertyName : "Enabled" , returnType : typeof(bool)  , declaringType : typeof(CSettingsControl), defaultValue : true, propertyChanged : EnabledChanged);

	public CSettingsControl()
	{
		InitializeComponent();
		// The default "" does not raise ValueChanged, so the label keeps this single space until a
		// value is set.
		m_ctrlValue.Text = " ";
	}

	public string Caption
	{
        set { SetCaption(value); }
    }

	private void SetCaption(string strCaption)
	{
		m_ctrlCaption.Text     = strCaption;
    }

	public string Value
	{
		get
		{
			return (string)GetValue(ValueProperty);
		}

		set
		{
			// The inner SetValue holds an equal value, so the callback does not fire again and the
			// loop ends.
			SetValue(ValueProperty, value);
			m_ctrlValue.Text    = value;
        }
    }

	public bool Enabled
	{
		get
		{
			return (bool)GetValue(EnabledProperty);
		}

		set
		{
			SetValue(EnabledProperty, value);
			// Reads the value just stored: true gives black, false gives dark gray.
			m_ctrlCaption.TextColor = (Enabled) ? Colors.Black : Colors.DarkGray;
			IsEnabled = value;
        }
    }

	public static void ValueChanged(BindableObject oBindable, object oOldValue, object oNewValue)
	{
		if(oBindable is CSettingsControl)
		{
			// A null value is ignored, so the label keeps its previous text.
			if(oNewValue != null)
			{
				if(oNewValue is string)
				{
					(oBindable as CSettingsControl).Value = oNewValue as string;
				}
			}
		}
	}

	public static void EnabledChanged(BindableObject oBindable, object oOldValue, object oNewValue)
	{
		if(oBindable is CSettingsControl)
		{
			if(oNewValue != null && oNewValue is bool)
			{
				var ocValue       = (bool)oNewValue;
				(oBindable as CSettingsControl).Enabled     = ocValue;
			
			}
		}
	}			
	
	public async Task Hover()
	{ 
		// The overlay fades to 0.3 and back to 0, each step taking 250 ms, so the flash lasts
		// about 500 ms.
		await m_ctrlHover.FadeTo(0.3, 250, Easing.BounceIn);
        await m_ctrlHover.FadeTo(0, 250, Easing.BounceOut);
	}
}
