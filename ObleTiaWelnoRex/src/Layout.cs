/*
 * Abstract layout in a Document, placed by an Origin and an Angle and scaled by ScaleX and ScaleY.
 * Each scale is also held as a numerator and a denominator, and a flag enables a separate Y scale.
 * It links to its own Drawing and to a ParentDrawing. It converts points and shapes between world
 * and local coordinates, one at a time or as arrays.
 */
using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
	public abstract class Layout
	{
		public abstract int ID { get; }

		public abstract string Name { get; set; }

		public abstract int Index { get; set; }

		public abstract Document Document { get; }

		public abstract ObleTia.WelnoRex.Geometry.Point2d Origin { get; set; }

		public abstract double ScaleX { get; set; }

		public abstract double ScaleY { get; set; }

		public abstract double ScaleXDenominator { get; set; }

		public abstract double ScaleXNumerator { get; set; }

		public abstract double ScaleYDenominator { get; set; }

		public abstract double ScaleYNumerator { get; set; }

		public abstract bool EnableScaleY { get; set; }

		public abstract double Angle { get; set; }

		public abstract Drawing Drawing { get; }

		public abstract Drawing ParentDrawing { get; }

		public abstract bool IsCurrent { get; }

		public abstract RegionShape Region { get; set; }

		/// <summary>
		/// Each world-to-local method has a local-to-world partner that takes the same argument
		/// type. The array forms take and return arrays instead of single items.
		/// </summary>
		public abstract ObleTia.WelnoRex.Geometry.Point2d TransformPointWorldToLocal(ObleTia.WelnoRex.Geometry.Point2d point);

		public abstract ObleTia.WelnoRex.Geometry.Point2d TransformPointLocalToWorld(ObleTia.WelnoRex.Geometry.Point2d point);

		public abstract ObleTia.WelnoRex.Geometry.Point2d[] TransformPointsWorldToLocal(ObleTia.WelnoRex.Geometry.Point2d[] points);

		public abstract ObleTia.WelnoRex.Geometry.Point2d[] TransformPointsLocalToWorld(ObleTia.WelnoRex.Geometry.Point2d[] points);

		public abstract Shape TransformShapeWorldToLocal(Shape shape);

		public abstract Shape TransformShapeLocalToWorld(Shape shape);

		public abstract Shape[] TransformShapesWorldToLocal(Shape[] shapes);

		public abstract Shape[] TransformShapesLocalToWorld(Shape[] shapes);
	}
}
