/*
 * Abstract embedded-object shape placed by a Point with a Width and Height. It has a background
 * color, a FillBackground flag and a separate int background color number.
 */
using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
	public abstract class OleObjectShape : Shape
	{
		public abstract ObleTia.WelnoRex.Geometry.Point2d Point { get; set; }

		public abstract double Width { get; set; }

		public abstract double Height { get; set; }

		public abstract ColorItem BackgroundColor { get; set; }

		public abstract bool FillBackground { get; set; }

		public abstract int BackgroundColorNumber { get; set; }
	}
}
