/*
 * Concrete length parameter item with no members of its own; CreateParameterItem returns it for
 * ParameterItemType.Length.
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
    internal class LengthParameterItemClass : LengthParameterItemBase
    {
        public LengthParameterItemClass()
        {
        }
    }
}
