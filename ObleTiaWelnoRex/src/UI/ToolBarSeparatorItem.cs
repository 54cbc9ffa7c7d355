/*
 * Separator toolbar item that adds nothing to ToolBarItem but its own type.
 */
namespace ObleTia.WelnoRex.UI
{
    public abstract class ToolBarSeparatorItem : ToolBarItem
    {
        protected ToolBarSeparatorItem()
        {
        }
    }
}
