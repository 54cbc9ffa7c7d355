using System;

namespace ObleTia.WelnoRex.UI
{
    /// <summary>
    /// タブに表示されている図面のビューを表します
    /// </summary>
    public abstract class TabView
    {
        /// <summary>
        /// 表示している図面を取得します。
        /// </summary>
        public abstract Document Document { get; }

        /// <summary>
        /// ビューのタブのインデックスを取得または設定します。
        /// </summary>
        /// <remarks>タブが無い場合は -1 を返します。</remarks>
        public abstract int TabIndex { get; set; }

        /// <summary>
        /// 全ての図面のビューが属しているウィンドウのウィンドウハンドルを取得します。
        /// </summary>
        public abstract IntPtr WindowHandle { get; }

        /// <summary>
        /// このタブに表示されているビューをアクティブにします。
        /// </summary>
        public abstract void Activate();

        /// <summary>
        /// このタブに表示されているビューを閉じます。
        /// </summary>
        public abstract void Close();
    }
}
