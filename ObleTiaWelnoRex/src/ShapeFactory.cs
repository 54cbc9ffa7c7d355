using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
    /// <summary>
    /// 図面の図形のファクトリを表します。
    /// </summary>
    public abstract class ShapeFactory
    {
        /// <summary>
        /// 新しい線図形を作成します。
        /// </summary>
        public abstract LineShape CreateLine(Point2d startPoint, Point2d endPoint);

        /// <summary>
        /// 新しいポリライン図形を作成します。
        /// </summary>
        public abstract PolylineShape CreatePolyline(Point2d[] points);

        /// <summary>
        /// 新しい円図形を作成します。
        /// </summary>
        public abstract CircleShape CreateCircle(Point2d center, double radius);

        /// <summary>
        /// 新しい円弧図形を作成します。
        /// </summary>
        public abstract ArcShape CreateArc(Point2d center, double radius, double startAngle, double endAngle);

        /// <summary>
        /// 新しい楕円図形を作成します。
        /// </summary>
        public abstract EllipseShape CreateEllipse(Point2d center, double majorRadius, double minorRadius, double angle);

        /// <summary>
        /// 新しい楕円円弧図形を作成します。
        /// </summary>
        public abstract EllipseArcShape CreateEllipseArc(Point2d center, double majorRadius, double minorRadius, double angle, double startAngle, double endAngle);

        /// <summary>
        /// 新しい無限線図形を作成します。
        /// </summary>
        public abstract InfiniteLineShape CreateInfiniteLine(Point2d point, double angle);

        /// <summary>
        /// 新しい半無限線図形を作成します。
        /// </summary>
        public abstract HalfInfiniteLineShape CreateHalfInfiniteLine(Point2d point, double angle);

        /// <summary>
        /// 新しいＢ−スプライン曲線図形を作成します。
        /// </summary>
        public abstract BSplineCurveShape CreateBSplineCurve(Point2d[] points, bool close);

        /// <summary>
        /// 新しい点マーカー図形を作成します。
        /// </summary>
        public abstract PointMarkerShape CreatePointMarker(Point2d point);

        /// <summary>
        /// 新しいバルーン図形を作成します。
        /// </summary>
        public abstract BalloonShape CreateBalloon(string text, Point2d [] points);

        /// <summary>
        /// 新しい引き出し線図形を作成します。
        /// </summary>
        public abstract LeadShape CreateLead(string text, Point2d[] points);

        /// <summary>
        /// 新しい文字図形を作成します。
        /// </summary>
        public abstract TextShape CreateText(string text, Point2d point, double angle);

        /// <summary>
        /// 新しい直線寸法図形を作成します。
        /// </summary>
        public abstract LinearDimensionShape CreateLinearDimension(Point2d startPoint, Point2d endPoint, double projectionLineLength, bool horizontal);

        /// <summary>
        /// 新しい並列寸法図形を作成します。
        /// </summary>
        public abstract ParallelDimensionShape CreateParallelDimension(Point2d startPoint, Point2d endPoint, double projectionLineLength);

        /// <summary>
        /// 新しい半径寸法図形を作成します。
        /// </summary>
        public abstract RadiusDimensionShape CreateRadiusDimension(Point2d startPoint, Point2d endPoint);

        /// <summary>
        /// 新しい直径寸法図形を作成します。
        /// </summary>
        public abstract DiameterDimensionShape CreateDiameterDimension(Point2d startPoint, Point2d endPoint);

        /// <summary>
        /// 新しい角度寸法図形を作成します。
        /// </summary>
        public abstract AngularDimensionShape CreateAngularDimension(Point2d centerPoint, Point2d startPoint, Point2d endPoint, double radius);

        /// <summary>
        /// 新しい円弧寸法図形を作成します。
        /// </summary>
        public abstract ArcDimensionShape CreateArcDimension(Point2d centerPoint, double radius, double startAngle, double endAngle, double projectionLength);

        /// <summary>
        /// 新しい図面部品図形を作成します。
        /// </summary>
        public abstract DrawComponentShape CreateDrawComponent(int masterID, Point2d point, double scaleX, double scaleY, double angle);

        /// <summary>
        /// 新しい画像図形を作成します。
        /// </summary>
        public abstract ImageShape CreateImage(string filename, Point2d point, Alignment alignment, double angle);

        /// <summary>
        /// 新しいハッチング図形を作成します。
        /// </summary>
        public abstract HatchShape CreateHatch(Shape[] outerShapes);

        /// <summary>
        /// 新しい幾何公差図形を作成します。
        /// </summary>
        public abstract ToleranceShape CreateTolerance(string text, Point2d point);

        /// <summary>
        /// 新しい領域図形を作成します。
        /// </summary>
        public abstract RegionShape CreateRegion(Shape[] shapes);
    }
}
