using System;

namespace ObleTia.WelnoRex.UI
{
    /// <summary>
    /// ツールバーを表します。
    /// </summary>
    public abstract class ToolBar
    {
        /// <summary>
        /// このツールバーが持つテキスト情報を取得または設定します。
        /// </summary>
        public abstract string Text { get; set; }

        /// <summary>
        /// ToolBar が標準ツールバーかどうかを取得します。
        /// </summary>
        public abstract bool BuiltIn { get; }

        /// <summary>
        /// ToolBar の表示・非表示を取得・設定します。
        /// </summary>
        public abstract bool Visible { get; set; }

        /// <summary>
        /// ToolBar のインデックス情報を取得します。
        /// </summary>
        public abstract int Index { get; }

        /// <summary>
        /// ツールバーのアイテム情報を取得します。
        /// </summary>
        public abstract ToolBarItemCollection Items { get; }

        /// <summary>
        /// ToolBar をインストール時と同じ状態に戻します。
        /// </summary>
        public abstract void Reset();
    }
}
