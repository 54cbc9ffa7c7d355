/*
 * Concrete multiple parameter item that adds a dictionary of parameter items keyed by parameter
 * type.
 */
using System.Collections.Generic;
using ObleTia.WelnoRex.Command;

namespace RcLibraryClass
{
    class MultipleParameterItemClass : MultipleParameterItemBase
    {
        protected Dictionary<ParameterItemType, ParameterItem> paramItems;
    }
}
