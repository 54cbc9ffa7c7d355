/*
 * Concrete real-value parameter item with no members of its own; CreateParameterItem returns it
 * for ParameterItemType.Double.
 */
using System.ServiceModel;
using System.ServiceProcess;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex.VstaIntegration;
using System.Windows.Forms;

namespace RcLibraryClass
{
	internal class DoubleParameterItemClass : DoubleParameterItemBase
	{
		public DoubleParameterItemClass()
		{
		}
	}
}
