/*
 * Abstract view of a document window that exposes its caption, document and tab views. The active
 * tab can be read or set either by index or by TabView. It also offers activation, closing,
 * opening a new window, and showing a drawing or the layer view, all implemented by a derived
 * class.
 */
namespace ObleTia.WelnoRex.UI
{
    public abstract class Window
    {
        protected Window()
        {
        }

        public abstract string Caption
        {
            get;
        }

        public abstract Document Document
        {
            get;
        }

        public abstract TabViewCollection TabViews
        {
            get;
        }

        public abstract int ActiveTabIndex
        {
            get;
            set;
        }

        public abstract TabView ActiveTabView
        {
            get;
            set;
        }

        public abstract void Activate();

        public abstract void Close();

        public abstract void NewWindow();

        public abstract void ShowDrawingView(Drawing drawing);

        public abstract void ShowLayerView();
    }
}
