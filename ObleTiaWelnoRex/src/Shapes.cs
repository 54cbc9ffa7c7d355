/*
 * Shape classes of the API. Shape is an empty root, and BasicShape adds the colour, line type and
 * line width, each both as a table item and as its number, plus the curve's parameter range.
 * CircleShape adds centre, size and area. Every member is abstract, so all values come from the
 * implementing class.
 */
using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
    public abstract class Shape
    {
    }

    /// <summary>
    /// A shape drawn with a colour, a line type and a line width: curves and lines.
    /// </summary>
    public abstract class BasicShape : Shape
    {
        public abstract ColorItem Color { get; }

        public abstract LinetypeItem Linetype { get; }

        public abstract LinewidthItem Linewidth { get; }

        public abstract int ColorNumber { get; }

        public abstract int LinetypeNumber { get; }

        public abstract int LinewidthNumber { get; }

        public abstract double StartParameter { get; }

        public abstract double EndParameter { get; }

        public abstract bool IsPeriodic { get; }

        public abstract double Period { get; }
    }

    public abstract class CircleShape : BasicShape
    {
        public abstract Point2d Center { get; }

        /// <summary>
        /// Radius and Diameter can both be set, while Center and Area are read-only.
        /// </summary>
        public abstract double Radius { get; set; }

        public abstract double Diameter { get; set; }

        public abstract double Area { get; }
    }
}
