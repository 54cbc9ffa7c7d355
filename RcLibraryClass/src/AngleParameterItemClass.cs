/*
 * Concrete angle parameter item whose behaviour all comes from AngleParameterItemBase;
 * ParameterItemClass.CreateParameterItem builds it for ParameterItemType.Angle.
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
	internal class AngleParameterItemClass : AngleParameterItemBase
	{
		public AngleParameterItemClass()
		{
		}
	}
}
