/*
 * Abstract straight segment with a settable StartPoint and EndPoint and a read-only Length.
 */
using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
	public abstract class LineShape : BasicShape
	{
		public abstract ObleTia.WelnoRex.Geometry.Point2d StartPoint { get; set; }

		public abstract ObleTia.WelnoRex.Geometry.Point2d EndPoint { get; set; }

		public abstract double Length { get; }
	}
}
