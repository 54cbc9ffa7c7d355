/*
 * Concrete point parameter item that inherits everything from PointParameterItemBase;
 * CreateParameterItem builds it for ParameterItemType.Point.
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
    internal class PointParameterItemClass : PointParameterItemBase
    {
        public PointParameterItemClass()
        {
        }
    }
}
