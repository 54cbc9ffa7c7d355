/*
 * Enums for combo box style, toolbar item display style and type, and visual style.
 */
namespace ObleTia.WelnoRex.UI
{
    public enum ComboBoxStyle
    {
        DropDown = 0,
        DropDownList = 1,
    }

    public enum ToolBarItemDisplayStyle
    {
        Image = 0,
        Text = 1,
        ImageAndText = 2,
    }

    public enum ToolBarItemType
    {
        Unknown = 0,
        Separator = 1,
        Button = 2,
        ComboBox = 3,
    }

    /// <summary>
    /// No member has value 6, so casting 6 to VisualStyle gives an unnamed value rather than an
    /// error.
    /// </summary>
    public enum VisualStyle
    {
        Blue = 0,
        Black = 1,
        Aqua = 2,
        Silver = 3,
        DJ = 4,
        PearlGray = 5,
        Scenic = 7,
        IronBlue = 8,
        Blue2 = 9,
        Black2 = 10,
        Silver2 = 11,
    }
}
