/*
 * Concrete integer parameter item that inherits everything from IntegerParameterItemBase;
 * CreateParameterItem builds it for ParameterItemType.Integer.
 */
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceProcess;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex.VstaIntegration;
using System.Windows.Forms;

namespace RcLibraryClass
{
    internal class IntegerParameterItemClass : IntegerParameterItemBase
    {
        public IntegerParameterItemClass()
        {
        }
    }
}
