/*
 * Gathers the shared enums of the drawing API, covering text and dimension layout, arrows and
 * markers, units, snapping, selection, printing, paper and file formats. Most are plain ordinal
 * lists starting at zero, so the first member is what an unset field holds. Four carry [Flags] and
 * are meant to be combined with bitwise OR. Some of their named composites are fixed sums of the
 * single bits, worked out below.
 */
using System;

namespace ObleTia.WelnoRex
{
    /// <summary>
    /// Numbering runs row by row from the bottom. Value / 3 gives the row (0 bottom, 1 middle, 2
    /// top) and value % 3 gives the column (0 left, 1 middle, 2 right); MiddleRight is 5, so it is
    /// row 1, column 2.
    /// </summary>
    public enum Alignment
    {
        BottomLeft = 0,
        BottomMiddle = 1,
        BottomRight = 2,
        MiddleLeft = 3,
        MiddleMiddle = 4,
        MiddleRight = 5,
        TopLeft = 6,
        TopMiddle = 7,
        TopRight = 8,
    }

    public enum AngleUnitFormatType
    {
        Degrees = 0,
        DegMinSec = 1,
        Radians = 2,
        Grads = 3,
    }

    public enum AngularSnapMode
    {
        SnapToAngleInSnapBox = 0,
        SnapToNearestAngle = 1,
    }

    public enum ArcDimensionProjectionLineRadialMode
    {
        Parallel = 0,
        Radial = 1,
        Auto = 2,
    }

    public enum ArcSymbolPositionType
    {
        None = 0,
        Front = 1,
        Upper = 2,
    }

    /// <summary>
    /// EmptyArrow is zero, so it is what an unset ArrowType holds.
    /// </summary>
    public enum ArrowType
    {
        EmptyArrow = 0,
        BlankedArrow = 1,
        BlankedBox = 2,
        BlankedDot = 3,
        DimensionOrigin = 4,
        FilledBox = 5,
        FilledArrow = 6,
        FilledDot = 7,
        IntegralSymbol = 8,
        OpenArrow = 9,
        Slash = 10,
        UnfilledArrow = 11,
        FilledDatum = 12,
        BlankedDatum = 13,
    }

    public enum BalloonType
    {
        Circle = 0,
        Square = 1,
    }

    public enum DimensionArrowPosition
    {
        Inside = 0,
        Outside = 1,
    }

    public enum DimensionSeparateTextType
    {
        NoText = 0,
        Kanma = 1,
        Space = 2,
    }

    public enum DimensionTextHorizontalPosition
    {
        Center = 0,
        Start = 1,
        End = 2,
        StartOut = 3,
        EndOut = 4,
        OnStartProjectionLine = 5,
        OnEndProjectionLine = 6,
        Free = 7,
    }

    public enum DimensionTextPositionAngleType
    {
        Parallel = 0,
        Horizontal = 1,
        Free = 2,
    }

    public enum DimensionTextPositionFreeMode
    {
        Setting = 0,
        Free = 1,
        AddLead = 2,
    }

    public enum DimensionTextStepType
    {
        One = 0,
        Two = 1,
    }

    public enum DimensionTextVerticalPosition
    {
        Upper = 0,
        Middle = 1,
        Lower = 2,
    }

    /// <summary>
    /// None is zero, so an unset tolerance type reads as None.
    /// </summary>
    public enum DimensionToleranceType
    {
        None = 0,
        PlusMinus = 1,
        Normal = 2,
        Limits = 3,
        Min = 4,
        Max = 5,
        TheoreticallyExact = 6,
    }

    public enum DrawingConvertMode
    {
        ConvertToLayoutAndModel = 0,
        ConvertToModel = 1,
    }

    /// <summary>
    /// Values rise in declaration order from DxfR13 at 0 to Dxf2013 at 6, so comparing two values
    /// with &lt; orders them as listed.
    /// </summary>
    public enum DxfFileVersion
    {
        DxfR13 = 0,
        DxfR14 = 1,
        Dxf2000 = 2,
        Dxf2004 = 3,
        Dxf2007 = 4,
        Dxf2010 = 5,
        Dxf2013 = 6,
    }

    /// <summary>
    /// Values are not sequential and fall in blocks of hundreds. Within each Draw/Template pair the
    /// drawing member is even and its template is the next odd number, as Draw 10 with Template 11,
    /// or Draw6 114 with Template6 115. No member is 0, so default(FileFormat) matches no named
    /// value.
    /// </summary>
    public enum FileFormat
    {
        Draw = 10,
        Template = 11,
        DJDraw = 100,
        DJTemplate = 101,
        Draw3 = 110,
        Template3 = 111,
        Draw4 = 112,
        Template4 = 113,
        Draw6 = 114,
        Template6 = 115,
        Dxf = 1000,
        Dwg = 1001,
        Jww = 1100,
        Jwc = 1101,
        Sfc = 1200,
        P21 = 1201,
        Pdf = 1300,
    }

    public enum GridSnapMode
    {
        SnapToGridInSnapBox = 0,
        SnapToNearestGrid = 1,
    }

    public enum GridType
    {
        Line = 0,
        Point = 1,
        None = 2,
    }

    public enum HatchType
    {
        Solid = 0,
        Pattern = 1,
        Custom = 2,
    }

    public enum LayoutOriginMode
    {
        VisibleShapesBottomLeft = 0,
        AllShapesBottomLeft = 1,
        PartOrigin = 2,
    }

    public enum LeadTextAngleType
    {
        Horizontal = 0,
        Free = 1,
        Parallel = 2,
    }

    public enum LeadTextVerticalPosition
    {
        Over = 0,
        Center = 1,
        Under = 2,
        FirstLineOver = 3,
    }

    public enum LengthUnitFormatType
    {
        Decimal = 0,
        FractionalInch = 1,
        DecimalInch = 2,
        Exponential = 3,
        Fractional = 4,
    }

    public enum LineCapMode
    {
        Flat = 0,
        Square = 1,
        Round = 2,
        Triangle = 3,
    }

    public enum LineDisplayMode
    {
        None = 0,
        Fixed = 1,
        Scaling = 2,
    }

    public enum LineJoinMode
    {
        Miter = 0,
        Bevel = 1,
        Round = 2,
    }

    public enum LinetypeScalingMode
    {
        ProportionalToLinewidth = 0,
        ProportionalToScaleFactor = 1,
    }

    public enum NotSettledArrowPositionMode
    {
        NoChange = 0,
        NonArrow = 1,
        OutsideArrow = 2,
    }

    public enum NudgeMode
    {
        Pixel = 0,
        Drawing = 1,
        Grid = 2,
    }

    public enum OffsetMode
    {
        Centering = 0,
        Offset = 1,
    }

    /// <summary>
    /// A0 through A4 carry the number in their own names, 0 to 4, with Custom after them at 5.
    /// </summary>
    public enum PaperType
    {
        A0 = 0,
        A1 = 1,
        A2 = 2,
        A3 = 3,
        A4 = 4,
        Custom = 5,
    }

    public enum PdfDrawingConvertMode
    {
        ActiveDrawing = 0,
        AllPapers = 1,
        AllDrawings = 2,
    }

    /// <summary>
    /// All is 7, the OR of Print 1, Edit 2 and Copy 4. With [Flags], ToString of 3 gives "Print,
    /// Edit" and ToString of 7 gives "All".
    /// </summary>
    [Flags]
    public enum PdfPermissionFlags
    {
        Print = 1,
        Edit = 2,
        Copy = 4,
        All = 7,
    }

    public enum PointMarkerType
    {
        Asterisk = 0,
        Circle = 1,
        Dot = 2,
        Plus = 3,
        Square = 4,
        Triangle = 5,
        X = 6,
        FilledCircle = 7,
        FilledSquare = 8,
        FilledTriangle = 9,
    }

    public enum PrintRange
    {
        Paper = 0,
        AllShapes = 1,
        Rectangle = 2,
    }

    public enum PrintScaleMode
    {
        FitToPaper = 0,
        Scale = 1,
        FitToPrintableArea = 2,
    }

    public enum ProjectionLineMode
    {
        Offset = 0,
        LineLength = 1,
    }

    public enum SelectionCombineMode
    {
        Replace = 0,
        Add = 1,
    }

    /// <summary>
    /// All is its own bit, 256, not the OR of Rectangle through Polyline, which would be 31;
    /// Default is 0, the empty set.
    /// </summary>
    [Flags]
    public enum SelectionTypes
    {
        Default = 0,
        Rectangle = 1,
        Polygon = 2,
        Point = 4,
        Line = 8,
        Polyline = 16,
        All = 256,
    }

    /// <summary>
    /// All is 8191, which is 2 to the 13th minus one, so it sets every one of the thirteen single
    /// bits from NearPoint 1 to PerpendicularLine 4096.
    /// </summary>
    [Flags]
    public enum ShapeSnapTypes
    {
        None = 0,
        NearPoint = 1,
        EndPoint = 2,
        MiddlePoint = 4,
        IntersectionPoint = 8,
        CenterPoint = 16,
        QuadrantPoint = 32,
        Point = 64,
        DivisionPoint = 128,
        PerpendicularPoint = 256,
        TangentPoint = 512,
        HorizontalVerticalLine = 1024,
        ExtendedLine = 2048,
        PerpendicularLine = 4096,
        All = 8191,
    }

    public enum ShapeState
    {
        Editable = 0,
        Visible = 1,
        NotVisible = 2,
    }

    [Flags]
    public enum ShapeTypeFilters
    {
        PointMarker = 1,
        Line = 2,
        Polyline = 4,
        Circle = 8,
        Arc = 16,
        Ellipse = 32,
        EllipseArc = 64,
        BSplineCurve = 256,
        Text = 512,
        Infiniteline = 1024,
        HalfInfiniteline = 2048,
        BasicShapes = 3454,
        Lead = 8192,
        Balloon = 16384,
        Hatch = 32768,
        LinearDimension = 131072,
        RadiusDimension = 262144,
        DiameterDimension = 524288,
        AngularDimension = 1048576,
        ArcDimension = 2097152,
        ParallelDimension = 4194304,
        /// <summary>
        /// 8257536 is the sum of the six dimension bits, from LinearDimension 131072 through
        /// ParallelDimension 4194304.
        /// </summary>
        Dimension = 8257536,
        DrawGroup = 8388608,
        DrawComponent = 16777216,
        Image = 33554432,
        OleObject = 67108864,
        Tolerance = 134217728,
        AllShapes = 268365183,
    }

    public enum SxfFileVersion
    {
        SxfV2 = 0,
        SxfV3 = 1,
    }

    public enum TextHeightAdjustMode
    {
        None = 0,
        AutoScale = 1,
        Scale = 2,
    }

    public enum TextHorizontalArrangeType
    {
        Left = 0,
        Center = 1,
        Right = 2,
    }

    public enum TextVerticalArrangeType
    {
        Upper = 0,
        Middle = 1,
        Lower = 2,
    }

    public enum WindowSelectionMode
    {
        Window = 0,
        Crossing = 1,
    }
}
