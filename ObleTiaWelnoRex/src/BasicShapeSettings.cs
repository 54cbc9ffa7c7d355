namespace ObleTia.WelnoRex
{
    /// <summary>
    /// 図面の図形の基本設定を表します。
    /// </summary>
    public abstract class BasicShapeSettings : ShapeSettings
    {
        /// <summary>
        /// 色を取得または設定します。
        /// </summary>
        public abstract ColorItem Color { get; set; }

        /// <summary>
        /// 線種を取得または設定します。
        /// </summary>
        public abstract LinetypeItem Linetype { get; set; }

        /// <summary>
        /// 線の太さを取得または設定します。
        /// </summary>
        public abstract LinewidthItem Linewidth { get; set; }
    }
}
