/*
 * Builds a vertical list of check-box rows from ItemSource and rebuilds every row from scratch
 * whenever ItemSource, DisabledItems or AddCheckAll is assigned. Each row's check box and label
 * take one item as their BindingContext, so ticking a box writes straight into that item's Checked
 * property. The optional select-all row drives only the rows that are enabled. Adding or removing
 * items inside the same collection does not rebuild the list, because nothing here listens to the
 * collection itself.
 */
using System.Collections;
using System.Linq;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace Syrovex.NewsApp.Controls
{
	/// <summary>
	/// A list of items with a check box each (item paths Name and Checked, two-way). Items in
	/// DisabledItems cannot be changed; AddCheckAll adds a first row that checks or clears all.
	/// </summary>
	public class CCheckedListControl : ContentView
	{
		/// <summary>
		/// All three properties share this callback, so setting them one after another rebuilds the
		/// list once per assignment, and each rebuild throws away the earlier rows.
		/// </summary>
		public static readonly BindableProperty ItemSourceProperty = BindableProperty.Create(nameof(ItemSource), typeof(IEnumerable), typeof(CCheckedListControl), null, propertyChanged: (b, o, n) => ((CCheckedListControl)b).Rebuild());
		public static readonly BindableProperty DisabledItemsProperty = BindableProperty.Create(nameof(DisabledItems), typeof(IEnumerable), typeof(CCheckedListControl), null, propertyChanged: (b, o, n) => ((CCheckedListControl)b).Rebuild());
		public static readonly BindableProperty AddCheckAllProperty = BindableProperty.Create(nameof(AddCheckAll), typeof(bool), typeof(CCheckedListControl), false, propertyChanged: (b, o, n) => ((CCheckedListControl)b).Rebuild());

		private readonly VerticalStackLayout m_ctrlList = new VerticalStackLayout { Spacing = 5 };

		public IEnumerable ItemSource { get => (IEnumerable)GetValue(ItemSourceProperty); set => SetValue(ItemSourceProperty, value); }
		public IEnumerable DisabledItems { get => (IEnumerable)GetValue(DisabledItemsProperty); set => SetValue(DisabledItemsProperty, value); }
		public bool AddCheckAll { get => (bool)GetValue(AddCheckAllProperty); set => SetValue(AddCheckAllProperty, value); }

		public CCheckedListControl()
		{
			Content = m_ctrlList;
		}

		private void Rebuild()
		{
			// Clearing first means a null ItemSource leaves an empty control rather than the rows
			// of the previous source.
			m_ctrlList.Clear();
			if (ItemSource == null)
				return;

			// Disabled items are matched with Contains, which calls Equals on each item, so they
			// must be the same objects as in ItemSource or equal to them. A null DisabledItems
			// disables nothing.
			object[] aoDisabled = DisabledItems?.Cast<object>().ToArray() ?? new object[0];
			// The select-all handler captures this list before any rows exist, so it still reaches
			// every row that the loop below adds during this rebuild.
			var oBoxes = new System.Collections.Generic.List<CheckBox>();
			if (AddCheckAll)
			{
				var oAll = new CheckBox();
				oAll.CheckedChanged += (s, e) =>
				{
					// Each assignment goes through the two-way binding into the item. The
					// select-all box is not bound, so it does not follow single-row changes;
					// unchecking it clears all enabled rows.
					foreach (CheckBox oBox in oBoxes.Where(oBox => oBox.IsEnabled))
						oBox.IsChecked = e.Value;
				};
				m_ctrlList.Add(Row(oAll, new Label { Text = global::Syrovex.NewsApp.Resources.Strings.SelectAll, VerticalOptions = LayoutOptions.Center, FontAttributes = FontAttributes.Bold }));
			}

			foreach (object oItem in ItemSource)
			{
				var oBox = new CheckBox { BindingContext = oItem, IsEnabled = !aoDisabled.Contains(oItem) };
				// The path is resolved against the item in BindingContext, so every item needs a
				// bindable Checked property for the box to show and store its state.
				oBox.SetBinding(CheckBox.IsCheckedProperty, "Checked", BindingMode.TwoWay);
				var oName = new Label { BindingContext = oItem, VerticalOptions = LayoutOptions.Center };
				oName.SetBinding(Label.TextProperty, "Name");
				oBoxes.Add(oBox);
				m_ctrlList.Add(Row(oBox, oName));
			}
		}

		private static Microsoft.Maui.Controls.View Row(CheckBox oBox, Label oLabel) => new HorizontalStackLayout { Spacing = 5, Children = { oBox, oLabel } };
	}
}
