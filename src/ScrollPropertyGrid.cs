using System.Reflection;
using System.Windows.Forms;

namespace EditMyBlocks
{
    /// <summary>
    /// A property grid whose vertical scroll position can be read and restored, so it keeps its
    /// place when the form refills it. The scroll bar is a private field of the grid's inner view,
    /// which Mono does not list among the view's controls, so it is found by reflection.
    /// </summary>
    public class ScrollPropertyGrid : PropertyGrid
    {
        public int GetVScrollPos()
        {
            VScrollBar bar = FindVScrollBar();
            return bar == null ? 0 : bar.Value;
        }

        /// <summary>
        /// The position is kept within the scroll bar's range.
        /// </summary>
        public void SetVScrollPos(int pos)
        {
            VScrollBar bar = FindVScrollBar();
            if (bar == null) return;
            int max = System.Math.Max(bar.Minimum, bar.Maximum - bar.LargeChange + 1);
            bar.Value = System.Math.Min(System.Math.Max(pos, bar.Minimum), max);
        }

        private VScrollBar FindVScrollBar()
        {
            Control view = FindGridView(this);
            if (view == null) return null;
            foreach (FieldInfo field in view.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (field.GetValue(view) is VScrollBar bar) return bar;
            }
            return null;
        }

        private static Control FindGridView(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                if (child.GetType().Name == "PropertyGridView") return child;
                Control found = FindGridView(child);
                if (found != null) return found;
            }
            return null;
        }
    }
}
