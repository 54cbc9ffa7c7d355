namespace ObleTia.WelnoRex
{
    /// <summary>
    /// 図面の図形の選択状態を管理します。
    /// </summary>
    public abstract class SelectionManager
    {
        /// <summary>
        /// 選択状態にある図形が変更されたときに発生します。
        /// </summary>
        public event SelectionChangedEventHandler SelectionChanged;

        /// <summary>
        /// <see cref="SelectionChanged"/> イベントを発生させます。
        /// </summary>
        /// <param name="e">イベント データを格納している <see cref="SelectionChangedEventArgs"/></param>
        /// <remarks>派生クラス内で <see cref="OnSelectionChanged"/> をオーバーライドしたときは、基本クラスのメソッドを呼び出すようにしてください。</remarks>
        protected virtual void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            // Only this class can raise the field-like event directly, so derived classes must go
            // through this method. An override that skips the base call leaves every
            // SelectionChanged handler unnotified.
            EventHelper.Invoke(SelectionChanged, this, e);
        }

        /// <summary>
        /// 図面内で選択状態にある図形の情報を取得します。
        /// </summary>
        public abstract SelectedShapeCollection SelectedShapes { get; }

        /// <summary>
        /// この選択状態を管理している図面を取得します。
        /// </summary>
        public abstract Document Document { get; }

        /// <summary>
        /// 指定した図形を選択状態にします。
        /// </summary>
        public abstract void SelectShape(Shape shape, SelectionCombineMode mode);

        /// <summary>
        /// 指定した図形を選択状態にします。
        /// </summary>
        public abstract void SelectShape(Shape shape, Layout layout, SelectionCombineMode mode);

        /// <summary>
        /// 指定した図形群を選択状態にします。
        /// </summary>
        public abstract void SelectShapes(Shape[] shape, SelectionCombineMode mode);

        /// <summary>
        /// 指定した図形群を選択状態にします。
        /// </summary>
        public abstract void SelectShapes(Shape[] shape, Layout[] layout, SelectionCombineMode mode);

        /// <summary>
        /// 図面内の全ての図形を、選択状態にします。
        /// </summary>
        public abstract void SelectAll();

        /// <summary>
        /// 図面内の全ての図形の選択状態を、解除します。
        /// </summary>
        public abstract void ClearSelection();

        /// <summary>
        /// 指定した図形の選択状態を、解除します。
        /// </summary>
        public abstract void ClearSelection(Shape shape);

        /// <summary>
        /// 指定した図形群の選択状態を、解除します。
        /// </summary>
        public abstract void ClearSelection(Shape[] shape);
    }

    /// <summary>
    /// 選択図形情報を表します。
    /// </summary>
    public struct SelectedShape
    {
        /// <summary>
        /// These fields are set only in the constructor and have no setters, so a SelectedShape
        /// never changes after it is built. Because this is a struct, default(SelectedShape) and
        /// array elements start with both Shape and Layout null.
        /// </summary>
        private Shape shape;
        private Layout layout;

        /// <summary>
        /// <see cref="SelectedShape"/> 構造体の新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="shape">選択されている図形</param>
        /// <param name="layout">図形が属しているレイアウト</param>
        public SelectedShape(Shape shape, Layout layout)
        {
            // Both arguments are stored without checks, so a null shape or layout is accepted and
            // shows up unchanged through the properties.
            this.shape = shape;
            this.layout = layout;
        }

        /// <summary>
        /// 選択されている図形を取得します。
        /// </summary>
        public Shape Shape
        {
            get { return this.shape; }
        }

        /// <summary>
        /// 図形が属しているレイアウトを取得します。
        /// </summary>
        public Layout Layout
        {
            // This is the layout passed to the constructor, which lets callers tell apart
            // selections of the same shape made in different layouts.
            get { return this.layout; }
        }
    }
}
