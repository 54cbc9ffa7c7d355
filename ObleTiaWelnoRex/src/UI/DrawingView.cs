using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex.UI
{
    /// <summary>
    /// タブに表示されている２Ｄ図面のビューを表します
    /// </summary>
    public abstract class DrawingView : TabView
    {
        /// <summary>
        /// 表示している２Ｄ図面を取得します。
        /// </summary>
        public abstract Drawing Drawing { get; }

        /// <summary>
        /// ビューの表示倍率を設定または取得します。
        /// </summary>
        public abstract double ZoomScale { get; set; }

        /// <summary>
        /// ビューの現在の左下の座標を返します。
        /// </summary>
        public abstract Point2d ViewBottomLeftPoint { get; }

        /// <summary>
        /// ビューの現在の右上の座標を返します。
        /// </summary>
        public abstract Point2d ViewTopRightPoint { get; }

        /// <summary>
        /// 全図面図形を表示ビューいっぱいに表示する。
        /// </summary>
        public abstract void ZoomAll();

        /// <summary>
        /// 指定した領域が表示ビューいっぱいに表示する。
        /// </summary>
        public abstract void ZoomWindow(Point2d point1, Point2d point2);

        /// <summary>
        /// 指定した座標がビューの中心に表示位置がくるようスクロールする。
        /// </summary>
        public abstract void ScrollTo(Point2d point);

        /// <summary>
        /// 指定されたレイアウトの座標における点座標を、現在の座標に変換する。
        /// </summary>
        public abstract Point2d TransformPointWorldToLocal(Layout layout, Point2d point);

        /// <summary>
        /// 指定されたレイアウトの現在の座標における点座標を、指定された座標に変換する。
        /// </summary>
        public abstract Point2d TransformPointLocalToWorld(Layout layout, Point2d point);

        /// <summary>
        /// 指定されたレイアウトの座標における複数の点座標を、現在の座標の点座標配列に変換する。
        /// </summary>
        public abstract Point2d[] TransformPointsWorldToLocal(Layout layout, Point2d[] points);

        /// <summary>
        /// 指定されたレイアウトの現在の座標における複数の点座標を、指定された座標の点座標に変換する。
        /// </summary>
        public abstract Point2d[] TransformPointsLocalToWorld(Layout layout, Point2d[] points);

        /// <summary>
        /// 図面の座標における点座標を、画面上の点座標に変換する。
        /// </summary>
        public abstract Point2d TransformPointWorldToScreen(Point2d point);

        /// <summary>
        /// ビュー画面上の点座標を、図面の座標に変換する。
        /// </summary>
        public abstract Point2d TransformPointScreenToWorld(Point2d point);

        /// <summary>
        /// 指定されたレイアウトの座標における図形を、現在の座標の図形に変換する。
        /// </summary>
        public abstract Shape TransformShapeWorldToLocal(Layout layout, Shape shape);

        /// <summary>
        /// 指定されたレイアウトの現在の座標における図形を、指定された座標の図形に変換する。
        /// </summary>
        public abstract Shape TransformShapeLocalToWorld(Layout layout, Shape shape);

        /// <summary>
        /// 指定されたレイアウトの座標における複数の図形を、現在の座標の図形に変換する。
        /// </summary>
        public abstract Shape[] TransformShapesWorldToLocal(Layout layout, Shape[] shapes);

        /// <summary>
        /// 指定されたレイアウトの現在の座標における複数の図形を、指定された座標の図形に変換する。
        /// </summary>
        public abstract Shape[] TransformShapesLocalToWorld(Layout layout, Shape[] shapes);
    }
}
