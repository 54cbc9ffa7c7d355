/*
 * Empty abstract collection types for the host's windows, tool bars, tool bar items and tab views.
 */
namespace ObleTia.WelnoRex.UI
{
    public abstract class WindowCollection
    {
    }

    public abstract class ToolBarCollection
    {
    }

    public abstract class ToolBarItemCollection
    {
    }

    public abstract class TabViewCollection
    {
    }
}
