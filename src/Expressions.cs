using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Linq;

namespace EditMyBlocks
{
	public static class Expressions
	{
		public static IList<T> Swap<T>(this IList<T> list, Int32 indexA, Int32 indexB)
		{
			T tmp = list[indexA];
			list[indexA] = list[indexB];
			list[indexB] = tmp;
			return list;
		}

		/// <summary>
		/// Depth-first walk that yields the item before its children.
		/// </summary>
		public static IEnumerable<GridItem> EnumerateAllItems(this GridItem item)
		{
			if (item == null)
				yield break;

			yield return item;
			foreach (GridItem child in item.GridItems)
				foreach (GridItem gc in EnumerateAllItems(child))
					yield return gc;
		}

		public static void SelectGridItem(this PropertyGrid grid, ClassProperty item)
		{
			if (item is null) return;
 
			// Starts from the grid's root, not only from the selected branch.
			var allitems = grid.EnumerateAllItems().ToList();
			allitems.ForEach(t =>
			{
				if (t.Value is ClassProperty v)
				{
					// Matches by Name only, so when several items share a name, the last one
					// visited stays selected.
					if (v.Name == item.Name) t.Select();
				}
			}
				);
		}

		/// <summary>
		/// Returns the text between "#__Start" plus the name and the next "#__End" plus the name,
		/// including any surrounding newlines. It gives "" if either marker is missing. A name that
		/// is a prefix of another, like "A" and "AB", can match the wrong start marker.
		/// </summary>
		public static string GetZone(this string str, string nameZone)
		{
			try
			{
				var ns = "#__Start" + nameZone;
				var pos = str.IndexOf(ns);
				if (pos < 0) return "";
				pos += ns.Length;
				var ne = "#__End" + nameZone;
				var epos = str.IndexOf(ne, pos);
				if (epos < 0) return "";
				return str.Substring(pos, epos - pos);
			}
			catch
			{
				return "";
			}

		}

		/// <summary>
		/// Keeps both markers and replaces only the text between them. The value is trimmed and
		/// then wrapped in newlines, so GetZone afterwards returns newline, value, newline. Missing
		/// markers leave the text unchanged.
		/// </summary>
		public static string SetZone(this string str, string nameZone, string valueZone)
		{
			try
			{
				var ns = "#__Start" + nameZone;
				var pos = str.IndexOf(ns);
				if (pos < 0) return str;
				pos += ns.Length;
				var ne = "#__End" + nameZone;
				var epos = str.IndexOf(ne, pos);
				if (epos < 0) return str;
				str = str.Remove(pos, epos - pos);
				valueZone = valueZone.Trim();
				str = str.Insert(pos, Environment.NewLine + valueZone + Environment.NewLine);
				return str;
			}
			catch
			{
				return str;
			}

		}

		/// <summary>
		/// Enumerates all items in this grid.
		/// </summary>
		/// <remarks>
		/// The implementation will walk up the object model tree until the top level element
		/// is found, and then will enumerate through all items.
		/// 
		/// The enumeration order is:
		///  1. A grid items properties.
		///  2. Each children tree item, in the order the child tree items are returned from PropertyDescriptor.GetChildProperties.
		/// </remarks>
		public static IEnumerable<GridItem> EnumerateAllItems(this PropertyGrid grid)
		{
			if (grid == null)
				yield break;

			//  We actually must start from the root, which is not the currently selected
			//  item that the grid contains, but is instead the parent element in the
			//  tree.
			GridItem start = grid.SelectedGridItem;
			// With no selected item, Parent throws and the enumeration is empty.
			try
			{
				while (start.Parent != null)
					start = start.Parent;
			}
			catch
			{
				yield break;
			}

			//  Walk right down the tree.
			foreach (GridItem item in EnumerateAllItems(start))
				yield return item;
		}


		public static T GetItem<T>(this PropertyGrid grid)
		{
			return GetItem<T>(grid.SelectedGridItem);
		}

		public static T GetParentItem<T>(this PropertyGrid grid)
		{
			return GetParentItem<T>(grid.SelectedGridItem);
		}

		public static T GetItem<T>(this GridItem item)
		{
			// Checks the item itself first, then its ancestors, and returns the nearest match.
			// GetParentItem skips the item itself.
			for (GridItem i = item; i != null; i = i.Parent)
				if (i.Value is T ret)
				{
					return ret;
				}

			//  Default.
			return default(T);
		}

		public static T GetParentItem<T>(this GridItem item)
		{
			if (item is null) return default;
			//  Ok, we've accessed the item, now walk up the object model tree to find
			//  the first value that is assignable from our type.
			for (GridItem i = item.Parent; i != null; i = i.Parent)
				if (i.Value is T result)
                {
					return result;
				}

			//  Default.
			return default(T);
		}

		public static GridItem GetGridItem<T>(this PropertyGrid grid)
		{
			return GetGridItem<T>(grid.SelectedGridItem);
		}

		public static GridItem GetParentGridItem<T>(this PropertyGrid grid)
		{
			return GetParentGridItem<T>(grid.SelectedGridItem);
		}

		public static GridItem GetGridItem<T>(this GridItem item)
		{
			for (GridItem i = item; i != null; i = i.Parent)
				if (i.Value is T)
					return i;

			//  Default.
			return null;
		}

		public static GridItem GetParentGridItem<T>(this GridItem item)
		{
			if (item is null) return null;
			//  Ok, we've accessed the item, now walk up the object model tree to find
			//  the first value that is assignable from our type.
			for (GridItem i = item.Parent; i != null; i = i.Parent)
				if (i.Value is T)
					return i;

			//  Default.
			return null;
		}

		public static void SoftRefresh(this GridItem item)
		{
			try
			{
				// Refresh is looked up by reflection. If it is absent or throws, the call is
				// ignored.
				var refreshMethod = item.GetType().GetMethod("Refresh");
				if (refreshMethod != null)
				{
					refreshMethod.Invoke(item, null);
				}
			}
			catch
			{
			}
		}

		public static void SoftRefresh(this PropertyGrid grid)
		{
			// Refreshes the selected item and every ancestor up to the root.
			for (GridItem g = grid.SelectedGridItem; g != null; g = g.Parent)
				SoftRefresh(g);
		}


		public static void ResizeDescriptionArea(this PropertyGrid grid, int nNumLines)
		{
            // all initialization wrapped in try/catch for partial trust
            try
			{
				PropertyInfo propInfo = grid.GetType().GetProperty("Controls");
				Control.ControlCollection controlCollection = (Control.ControlCollection)propInfo.GetValue(grid, null);
				// Try to find the doccomment control and set the lines to the maximum
				foreach (Control control in controlCollection)
				{
					Type ctlType = control.GetType();
					// The description pane is found by its type name. Setting the private
					// userSized flag stops the grid from restoring the default height. Any
					// reflection failure leaves the pane unchanged.
					if (ctlType.Name == "DocComment")
					{
						// Found it! Let's change the number of lines to show
						propInfo = ctlType.GetProperty("Lines");
						propInfo.SetValue(control, nNumLines, null);

						// Tells the control the user has resized it so it won't
						// change the size back to the default 2 lines
						FieldInfo userSized = ctlType.BaseType.GetField("userSized", BindingFlags.Instance | BindingFlags.NonPublic);
						userSized.SetValue(control, true);
					}
				}
			}
			catch
			{
				//could not adjust description area
			}
		}

	}
}
