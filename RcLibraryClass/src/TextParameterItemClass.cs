/*
 * Concrete text parameter item that adds nothing to its base class.
 */
using ObleTia.WelnoRex.Command;

namespace RcLibraryClass
{
    class TextParameterItemClass : TextParameterItemBase
    {

    }
}
