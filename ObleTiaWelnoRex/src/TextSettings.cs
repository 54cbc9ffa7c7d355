namespace ObleTia.WelnoRex
{
    /// <summary>
    /// 図面の図形の文字の設定を表します。
    /// </summary>
    public abstract class TextSettings : ShapeSettings
    {
        /// <summary>
        /// フォント名を取得または設定します。
        /// </summary>
        public abstract string FontName { get; set; }

        /// <summary>
        /// 色を取得または設定します。
        /// </summary>
        public abstract ColorItem Color { get; set; }

        /// <summary>
        /// 太字にするかどうかを取得または設定します。
        /// </summary>
        public abstract bool Bold { get; set; }

        /// <summary>
        /// 文字列の傾きを取得または設定します。
        /// </summary>
        public abstract double Slant { get; set; }

        /// <summary>
        /// 文字列の方向を取得または設定します。
        /// </summary>
        public abstract bool DirectionVertical { get; set; }

        /// <summary>
        /// 文字列の高さを取得または設定します。
        /// </summary>
        public abstract double FontHeight { get; set; }

        /// <summary>
        /// ポイント図形から見た文字列図形のレイアウト位置を取得または設定します。
        /// </summary>
        public abstract Alignment Alignment { get; set; }

        /// <summary>
        /// 文字の横方向拡大縮率を取得または設定します。
        /// </summary>
        public abstract double WidthScale { get; set; }

        /// <summary>
        /// 文字の間隔を取得または設定します。
        /// </summary>
        public abstract double Spacing { get; set; }

        /// <summary>
        /// 行の間隔を取得または設定します。
        /// </summary>
        public abstract double LineSpacing { get; set; }

        /// <summary>
        /// アウトライン（文字の中空表示）の指定をするかどうかを取得またはを設定します。
        /// </summary>
        public abstract bool Outline { get; set; }

        /// <summary>
        /// 文字を上下反転するかどうかを取得または設定します。
        /// </summary>
        public abstract bool VerticalReverse { get; set; }

        /// <summary>
        /// 文字を左右反転するかどうかを取得または設定します。
        /// </summary>
        public abstract bool HorizontalReverse { get; set; }

        /// <summary>
        /// 文字の下線表示をするかどうかを取得または設定します。
        /// </summary>
        public abstract bool Underline { get; set; }

        /// <summary>
        /// 文字の上線表示をするかどうかを取得または設定します。
        /// </summary>
        public abstract bool Overline { get; set; }

        /// <summary>
        /// 文字の打ち消し線表示をするかどうかを取得または設定します。
        /// </summary>
        public abstract bool Strikeout { get; set; }
    }
}
