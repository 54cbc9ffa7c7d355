/*
 * Abstract basic shape with a settable Point and Angle, the same members as HalfInfiniteLineShape.
 */
using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
	public abstract class InfiniteLineShape : BasicShape
	{
		public abstract ObleTia.WelnoRex.Geometry.Point2d Point { get; set; }

		public abstract double Angle { get; set; }
	}
}
