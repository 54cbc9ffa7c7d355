/*
 * Adds a checked state and a CheckedChanged event to a toolbar item. Derived classes raise the
 * event via OnCheckedChanged, whose overrides must call base for subscribers to be notified.
 */
using System;

namespace ObleTia.WelnoRex.UI
{
    public abstract class ToolBarButtonItem : ToolBarItem
    {
        protected ToolBarButtonItem()
        {
        }

        public abstract bool Checked { get; set; }

        public abstract bool CheckOnClick { get; set; }

        public event EventHandler CheckedChanged;

        protected virtual void OnCheckedChanged(EventArgs e)
        {
            EventHelper.Invoke(CheckedChanged, new object[] { this, e });
        }
    }
}
