namespace ObleTia.WelnoRex
{
    /// <summary>
    /// 領域図形を表します。
    /// </summary>
    public abstract class RegionShape :Shape 
    {
        /// <summary>
        /// リージョンを作る図形のコレクションを取得します。
        /// </summary>
        public abstract RegionShapeItemCollection Shapes { get; }
    }
}
