namespace ObleTia.WelnoRex.Geometry
{
    /// <summary>
    /// A point in two dimensions.
    /// </summary>
    public struct Point2d
    {
        public Point2d(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; }

        public double Y { get; }
    }

    /// <summary>
    /// Geometry services of the application.
    /// </summary>
    public abstract class Geometry
    {
    }
}
