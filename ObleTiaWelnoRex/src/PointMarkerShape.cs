/*
 * Abstract point marker at a settable Point. It has the same angle, size, color and marker type as
 * PointMarkerSettings, plus an int ColorNumber.
 */
using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
	public abstract class PointMarkerShape : Shape
	{
		public abstract ObleTia.WelnoRex.Geometry.Point2d Point { get; set; }

		public abstract double Angle { get; set; }
		public abstract double Size { get; set; }
		public abstract ColorItem Color { get; set; }
		public abstract PointMarkerType MarkerType { get; set; }


		/// <summary>
		/// OCADファイルの中のデータを扱うとき
		/// </summary>
		public abstract int ColorNumber { get; set; }
	}
}
