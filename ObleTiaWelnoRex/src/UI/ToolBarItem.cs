/*
 * Base of the button, combo box and separator items. It holds text, name, tooltip, enabled state,
 * display style, a bound command name and an image taken from a native bitmap handle, with
 * read-only BuiltIn, Index, ID and ItemType. Its Click event is raised when a derived class calls
 * OnClick, which passes the delegate and an array of this item and e to EventHelper.Invoke.
 */
using System;

namespace ObleTia.WelnoRex.UI
{
    public abstract class ToolBarItem
    {
        protected ToolBarItem()
        {
        }

        public abstract string Text { get; set; }

        public abstract string Name { get; set; }

        public abstract string ToolTipText { get; set; }

        public abstract bool BuiltIn { get; }

        public abstract int Index { get; }

        public abstract int ID { get; }

        public abstract ToolBarItemType ItemType { get; }

        public abstract bool Enabled { get; set; }

        public abstract ToolBarItemDisplayStyle DisplayStyle { get; set; }

        public abstract string CommandName { get; set; }

        public abstract void SetHbitmap(IntPtr hbitmap, int transparentColor);

        public event EventHandler Click;

        protected virtual void OnClick(EventArgs e)
        {
            EventHelper.Invoke(Click, new object[] { this, e });
        }
    }
}
