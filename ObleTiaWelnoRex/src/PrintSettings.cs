using System;

namespace ObleTia.WelnoRex
{
    /// <summary>
    /// 印刷設定クラスを表します。
    /// </summary>
    public abstract class PrintSettings
    {
        /// <summary>
        /// 印刷用紙のサイズの種類の値を取得または設定します。
        /// </summary>
        public abstract int PaperSizeKind { get; set; }

        /// <summary>
        /// 横方向印刷の値を取得または設定します。
        /// true=横方向印刷 / false=縦方向印刷
        /// </summary>
        public abstract bool Landscape { get; set; }

        /// <summary>
        /// 印刷倍率指定モードの値を取得または設定します。
        /// </summary>
        public abstract PrintScaleMode ScaleMode { get; set; }

        /// <summary>
        /// 印刷倍率を取得または設定します。
        /// </summary>
        public abstract double Scale { get; set; }

        /// <summary>
        /// 原点のX方向オフセットの値を取得または設定します。
        /// </summary>
        public abstract double OffsetX { get; set; }

        /// <summary>
        /// 原点のY方向オフセットの値を取得または設定します。
        /// </summary>
        public abstract double OffsetY { get; set; }

        /// <summary>
        /// 印刷範囲の値を取得または設定します。
        /// </summary>
        public abstract PrintRange PrintRange { get; set; }

        /// <summary>
        /// モノクロ印刷の値を取得または設定します。
        /// true=モノクロ印刷 / false=カラー印刷
        /// </summary>
        public abstract bool PrintBlackAndWhite { get; set; }

        /// <summary>
        /// 線の太さ印刷の値を取得または設定します。
        /// true=線の太さ印刷する / false=線の太さ印刷しない
        /// </summary>
        public abstract bool PrintLinewidth { get; set; }

        /// <summary>
        /// 点マーカー印刷の値を取得または設定します。
        /// true=点マーカー印刷する / false=点マーカー印刷しない
        /// </summary>
        public abstract bool PrintPointMarker { get; set; }

        /// <summary>
        /// プリンター名を取得または設定します。
        /// </summary>
        public abstract string PrinterName { get; set; }

        /// <summary>
        /// 線の太さの尺度形状印刷の値を取得または設定します。
        /// </summary>
        public abstract bool LineScaling { get; set; }

        /// <summary>
        /// オフセットモードを取得または設定します。
        /// </summary>
        public abstract OffsetMode OffsetMode { get; set; }

        /// <summary>
        /// ドットのサイズを取得または設定します。
        /// </summary>
        public abstract double DotSize { get; set; }

        /// <summary>
        /// DEVMODE構造体のポインターを取得します。
        /// </summary>
        public abstract IntPtr GetHdevmode();

        /// <summary>
        /// DEVMODE構造体のポインターを設定します。
        /// </summary>
        public abstract void SetHdevmode(IntPtr hdevmode);

        /// <summary>
        /// DEVNAMES構造体のポインターを取得します。
        /// </summary>
        public abstract IntPtr GetHdevnames();

        /// <summary>
        /// DEVNAMES構造体のポインターを設定します。
        /// </summary>
        public abstract void SetHdevnames(IntPtr hdevnames);
    }
}
