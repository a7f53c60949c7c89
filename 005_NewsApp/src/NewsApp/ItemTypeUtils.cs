using System;

namespace NewsApp
{
	public static class ItemTypeUtils
	{
		/// <summary>
		/// Maps the backend's type string to an ItemType: the enum name in any case, or the short
		/// forms "cat" and "fb"; anything else is Empty.
		/// </summary>
		public static ItemType GetItemType(string type)
		{
			if (string.IsNullOrEmpty(type))
			{
				return ItemType.Empty;
			}
			switch (type.ToLowerInvariant())
			{
				case "cat":
					return ItemType.Category;
				case "fb":
					return ItemType.FaceBook;
			}
			ItemType result;
			return Enum.TryParse(type, true, out result) && !int.TryParse(type, out _) ? result : ItemType.Empty;
		}
	}
}
