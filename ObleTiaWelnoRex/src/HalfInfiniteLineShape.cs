/*
 * Abstract basic shape set by one Point and one Angle, both settable.
 */
using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
	public abstract class HalfInfiniteLineShape : BasicShape
	{
		public abstract ObleTia.WelnoRex.Geometry.Point2d Point { get; set; }

		public abstract double Angle { get; set; }
	}
}
