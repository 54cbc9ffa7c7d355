namespace ObleTia.WelnoRex
{
    /// <summary>
    /// 図面の図形の設定スタイルを表します。
    /// </summary>
    public abstract class ShapeSettingsStyle
    {
        /// <summary>
        /// このスタイルの名前を取得します。
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// このスタイルの設定情報を取得または設定します。
        /// </summary>
        public abstract ShapeSettings Settings { get; set; }

        /// <summary>
        /// このスタイルを持っている図面を取得します。
        /// </summary>
        public abstract Document Document { get; }

        /// <summary>
        /// このスタイルで設定した値を現在の設定値として反映する。
        /// </summary>
        public abstract void Select();
    }
}
