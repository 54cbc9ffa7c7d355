/*
 * Exposes a circle feature's geometry after EnsureObject, reading the native feature cast to
 * Circle2dFeature through Module1 calls.
 */
using System.ServiceModel;
using System.ServiceProcess;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex.VstaIntegration;

namespace RcLibraryClass
{
	internal class CircleShapeClass : ShapeClassBase
	{
		public CircleShapeClass()
		{
		}

		public override unsafe Point2d Center
		{
			get
			{
				EnsureObject();
				NativePoint2d* ptr = Module1.akpt((Circle2dFeature*)GetNativeFeature());
				// The two coordinates read from the native point that Module1.akpt returns build a
				// new Point2d.
				return new Point2d(Module1.akih(ptr), Module1.akif(ptr));
			}
		}

		public override unsafe double Radius
		{
			get
			{
				EnsureObject();
				return Module1.akpu((Circle2dFeature*)GetNativeFeature());
			}
		}

		public override double Diameter
		{
			get
			{
				// Derived from Radius: a radius of 2.5 gives 5.0, and setting 5.0 assigns a radius
				// of 2.5.
				return Radius * 2.0;
			}
			set
			{
				Radius = value * 0.5;
			}
		}

		public override unsafe double Area
		{
			get
			{
				EnsureObject();
				return Module1.akzq(GetNativeFeature());
			}
		}
	}
}
