using System.Collections.Generic;
using System.Linq;
using Microsoft.Maui.Controls;

namespace Syrovex.NewsApp.Controls
{
	/// <summary>
	/// A stack of screens in one grid cell: only the top view is visible; popping shows the one
	/// below again.
	/// </summary>
	public class CViewStack : Grid
	{
		private readonly List<Microsoft.Maui.Controls.View> m_oViews = new List<Microsoft.Maui.Controls.View>();

		public IReadOnlyList<Microsoft.Maui.Controls.View> Views => m_oViews;

		public int Count => m_oViews.Count;

		public Microsoft.Maui.Controls.View Top => m_oViews.LastOrDefault();

		public void Push(Microsoft.Maui.Controls.View oView)
		{
			if (Top != null)
				Top.IsVisible = false;
			m_oViews.Add(oView);
			oView.IsVisible = true;
			Add(oView);
		}

		/// <summary>
		/// Removes the top view and returns it; the view below becomes visible. Null when empty.
		/// </summary>
		public Microsoft.Maui.Controls.View Pop()
		{
			Microsoft.Maui.Controls.View oTop = Top;
			if (oTop == null)
				return null;
			m_oViews.RemoveAt(m_oViews.Count - 1);
			Remove(oTop);
			if (Top != null)
				Top.IsVisible = true;
			return oTop;
		}

		/// <summary>
		/// Removes all views and returns them, top first.
		/// </summary>
		public List<Microsoft.Maui.Controls.View> PopAll()
		{
			var oRemoved = new List<Microsoft.Maui.Controls.View>();
			while (Top != null)
				oRemoved.Add(Pop());
			return oRemoved;
		}
	}
}
