/*
 * Toolbar item holding a drop-down list. Items are read and written as whole string arrays, the
 * selection is tracked by SelectedIndex, and four events report selection changes and the opening
 * and closing of the list. Each event is raised through its protected On method, which passes the
 * current delegate and an argument array of this item and e to EventHelper.Invoke.
 */
using System;

namespace ObleTia.WelnoRex.UI
{
    public abstract class ToolBarComboBoxItem : ToolBarItem
    {
        protected ToolBarComboBoxItem()
        {
        }

        public abstract ComboBoxStyle DropDownStyle { get; set; }

        public abstract int SelectedIndex { get; set; }

        public abstract string[] GetItems();

        public abstract void SetItems(string[] items);

        public event EventHandler SelectedIndexChanged;

        public event EventHandler SelectionChangeCommitted;

        public event EventHandler DropDown;

        public event EventHandler DropDownClosed;

        protected virtual void OnSelectedIndexChanged(EventArgs e)
        {
            EventHelper.Invoke(SelectedIndexChanged, new object[] { this, e });
        }

        protected virtual void OnSelectionChangeCommitted(EventArgs e)
        {
            EventHelper.Invoke(SelectionChangeCommitted, new object[] { this, e });
        }

        protected virtual void OnDropDown(EventArgs e)
        {
            EventHelper.Invoke(DropDown, new object[] { this, e });
        }

        protected virtual void OnDropDownClosed(EventArgs e)
        {
            EventHelper.Invoke(DropDownClosed, new object[] { this, e });
        }
    }
}
