/*
 * Three-way point side result: Left, Right or On, defaulting to Left.
 */
namespace ObleTia.WelnoRex.Geometry
{
    public enum PointSide
    {
        Left = 0,
        Right = 1,
        On = 2,
    }
}
