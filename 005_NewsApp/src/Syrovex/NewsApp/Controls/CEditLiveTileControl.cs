using System.Collections;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.Model;

namespace Syrovex.NewsApp.Controls
{
	/// <summary>
	/// A live tile in edit mode: the module's name above a picker of what its tile shows, from ModuleInfoList.
	/// </summary>
	public class CEditLiveTileControl : CLiveTileBaseControl
	{
		public static readonly BindableProperty ModuleInfoListProperty = BindableProperty.Create(nameof(ModuleInfoList), typeof(IList), typeof(CEditLiveTileControl), null);
		public static readonly BindableProperty SelectedModuleInfoProperty = BindableProperty.Create(nameof(SelectedModuleInfo), typeof(object), typeof(CEditLiveTileControl), null, BindingMode.TwoWay);

		public IList ModuleInfoList { get => (IList)GetValue(ModuleInfoListProperty); set => SetValue(ModuleInfoListProperty, value); }
		public object SelectedModuleInfo { get => GetValue(SelectedModuleInfoProperty); set => SetValue(SelectedModuleInfoProperty, value); }

		public CEditLiveTileControl(CLiveNewsModule oModule) : base(oModule)
		{
			var oPicker = new Picker { ItemDisplayBinding = new Binding("Name"), Margin = new Thickness(10) };
			oPicker.SetBinding(Picker.ItemsSourceProperty, new Binding(nameof(ModuleInfoList), source: this));
			// A pick goes out to SelectedModuleInfo and to this tile's module; picks in other tiles do not come in.
			oPicker.SetBinding(Picker.SelectedItemProperty, new Binding(nameof(SelectedModuleInfo), BindingMode.OneWayToSource, source: this));
			oPicker.SelectedIndexChanged += (oSender, oArgs) => Module.Section = oPicker.SelectedItem as CLiveTileSection;
			var oName = new Label { Text = oModule.Name, Margin = new Thickness(10, 10, 10, 0) };
			Content = new VerticalStackLayout { Children = { oName, oPicker } };
		}
	}
}
