/*
 * Declares abstract API types with no members of their own, used as named types in signatures and
 * as bases for the host's classes. The tolerance, image, draw component, balloon and dimension
 * shapes derive straight from the empty Shape class. ArcShape, EllipseShape, EllipseArcShape and
 * BSplineCurveShape derive from BasicShape and so inherit its colour, line type, line width and
 * parameter members.
 */
namespace ObleTia.WelnoRex
{
    // Types the API names; the host program implements them.
    public abstract class Drawing
    {
    }

    public abstract class DocumentCollection
    {
    }

    public abstract class DrawingCollection
    {
    }

    public abstract class LayerCollection
    {
    }

    public abstract class MasterDrawComponent
    {
    }

    public abstract class MasterDrawComponentCollection
    {
    }

    public abstract class RegionShapeItemCollection
    {
    }

    public abstract class HatchInnerRegionShapeCollection
    {
    }

    public abstract class HatchPatternType
    {
    }

    public abstract class SelectedShapeCollection
    {
    }

    public abstract class ApplicationSettings
    {
    }

    public abstract class DxfLoadConverterSettings
    {
    }

    public abstract class DxfSaveConverterSettings
    {
    }

    public abstract class ToleranceShape : Shape
    {
    }

    public abstract class ImageShape : Shape
    {
    }

    public abstract class DrawComponentShape : Shape
    {
    }

    public abstract class BalloonShape : Shape
    {
    }

    public abstract class LinearDimensionShape : Shape
    {
    }

    public abstract class ParallelDimensionShape : Shape
    {
    }

    public abstract class RadiusDimensionShape : Shape
    {
    }

    public abstract class DiameterDimensionShape : Shape
    {
    }

    public abstract class AngularDimensionShape : Shape
    {
    }

    public abstract class ArcDimensionShape : Shape
    {
    }

    /// <summary>
    /// Unlike the shapes above, the curve classes from here on carry BasicShape's table items and
    /// parameter range.
    /// </summary>
    public abstract class ArcShape : BasicShape
    {
    }

    public abstract class EllipseShape : BasicShape
    {
    }

    public abstract class EllipseArcShape : BasicShape
    {
    }

    public abstract class BSplineCurveShape : BasicShape
    {
    }

    /// <summary>
    /// Both settings classes inherit ShapeSettings, so each has a document, a style collection and
    /// the two copy methods.
    /// </summary>
    public abstract class BalloonSettings : ShapeSettings
    {
    }

    public abstract class DimensionSettings : ShapeSettings
    {
    }
}
