/*
 * Declares the event-handler delegates for colors, documents, drawings, layers, layouts,
 * linetypes, linewidths, master draw components, selection, shapes and shape settings. Every one
 * returns void and takes an object sender plus its own argument class, so each event gets a typed
 * payload while keeping the standard .NET handler shape. Being delegates, each can hold several
 * handlers, which are called in the order they were added.
 */
namespace ObleTia.WelnoRex
{
    /// <summary>
    /// Delegate types are distinct even when their signatures match. An instance of one handler
    /// type here cannot be assigned to a variable of another; a new delegate must be built from the
    /// same method.
    /// </summary>
    public delegate void ColorItemEventHandler(object sender, ColorItemEventArgs e);

    public delegate void ColorsChangedEventHandler(object sender, ColorsChangedEventArgs e);

    public delegate void CurrentDrawingChangedEventHandler(object sender, CurrentDrawingChangedEventArgs e);

    public delegate void CurrentLayerChangedEventHandler(object sender, CurrentLayerChangedEventArgs e);

    public delegate void DocumentBeforeSaveEventHandler(object sender, DocumentBeforeSaveEventArgs e);

    public delegate void DocumentEventHandler(object sender, DocumentEventArgs e);

    /// <summary>
    /// Drawing, Layer and Layout each have three handler types, Changed, Deleting and plain, and
    /// each of these has its own argument class.
    /// </summary>
    public delegate void DrawingChangedEventHandler(object sender, DrawingChangedEventArgs e);

    public delegate void DrawingDeletingEventHandler(object sender, DrawingDeletingEventArgs e);

    public delegate void DrawingEventHandler(object sender, DrawingEventArgs e);

    public delegate void LayerChangedEventHandler(object sender, LayerChangedEventArgs e);

    public delegate void LayerDeletingEventHandler(object sender, LayerDeletingEventArgs e);

    public delegate void LayerEventHandler(object sender, LayerEventArgs e);

    public delegate void LayoutChangedEventHandler(object sender, LayoutChangedEventArgs e);

    public delegate void LayoutDeletingEventHandler(object sender, LayoutDeletingEventArgs e);

    public delegate void LayoutEventHandler(object sender, LayoutEventArgs e);

    public delegate void LinetypeItemDeletingEventHandler(object sender, LinetypeItemDeletingEventArgs e);

    public delegate void LinetypeItemEventHandler(object sender, LinetypeItemEventArgs e);

    public delegate void LinetypesChangedEventHandler(object sender, LinetypesChangedEventArgs e);

    public delegate void LinewidthItemEventHandler(object sender, LinewidthItemEventArgs e);

    public delegate void LinewidthsChangedEventHandler(object sender, LinewidthsChangedEventArgs e);

    public delegate void MasterDrawComponentDeletingEventHandler(object sender, MasterDrawComponentDeletingEventArgs e);

    public delegate void MasterDrawComponentEventHandler(object sender, MasterDrawComponentEventArgs e);

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public delegate void ShapeEventHandler(object sender, ShapeEventArgs e);

    public delegate void ShapeSettingsEventHandler(object sender, ShapeSettingsEventArgs e);

    public delegate void ShapeSettingsStyleDeletingEventHandler(object sender, ShapeSettingsStyleDeletingEventArgs e);

    public delegate void ShapeSettingsStyleEventHandler(object sender, ShapeSettingsStyleEventArgs e);
}
