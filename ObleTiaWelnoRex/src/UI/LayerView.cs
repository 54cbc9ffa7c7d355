namespace ObleTia.WelnoRex.UI
{
    /// <summary>
    /// タブに表示されているレイヤ管理のビューを表します。
    /// </summary>
    public abstract class LayerView : TabView
    {
    }
}
