/*
 * Abstract basic shape over an ordered point array, with a point count, a length, a read-only
 * closed flag, and methods to insert or remove a point at an index.
 */
using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
	/// <summary>
	/// 点列図形
	/// </summary>
	public abstract class PolylineShape : BasicShape
	{
		public abstract ObleTia.WelnoRex.Geometry.Point2d[] Points { get; set; }

		public abstract int PointCount { get; }

		public abstract double Length { get; }

		public abstract bool IsClosed { get; }

		public abstract void InsertPoint(int index, ObleTia.WelnoRex.Geometry.Point2d point);

		public abstract void RemovePoint(int index);
	}
}
