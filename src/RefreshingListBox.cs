using System.Windows.Forms;

namespace EditMyBlocks
{
    /// <summary>
    /// A list box whose entry can be redrawn from outside, after the object it shows has changed.
    /// Mono's ListBox.RefreshItem does not repaint, so the entry's area is invalidated as well.
    /// </summary>
    public class RefreshingListBox : ListBox
    {
        public new void RefreshItem(int index)
        {
            base.RefreshItem(index);
            Invalidate(GetItemRectangle(index));
        }
    }
}
