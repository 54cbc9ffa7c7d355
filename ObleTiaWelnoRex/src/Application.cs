using System;
using System.Linq;

namespace ObleTia.WelnoRex
{
    /// <summary>
    /// Represents an instance of the application.
    /// </summary>
    public abstract class Application
    {
        /// <summary>
        /// Gets the collection of open documents.
        /// </summary>
        public abstract DocumentCollection Documents { get; }

        /// <summary>
        /// Gets the active document.
        /// </summary>
        public abstract Document ActiveDocument { get; }

        /// <summary>
        /// Gets the command manager.
        /// </summary>
        public abstract Command.CommandManager CommandManager { get; }

        /// <summary>
        /// Gets the geometry services.
        /// </summary>
        public abstract Geometry.Geometry Geometry { get; }

        /// <summary>
        /// Gets the collection of windows.
        /// </summary>
        public abstract UI.WindowCollection Windows { get; }

        /// <summary>
        /// Gets the collection of tool bars.
        /// </summary>
        public abstract UI.ToolBarCollection ToolBars { get; }

        /// <summary>
        /// Gets the active window.
        /// </summary>
        public abstract UI.Window ActiveWindow { get; }

        /// <summary>
        /// Gets the active tab view.
        /// </summary>
        public abstract UI.TabView ActiveTabView { get; }

        /// <summary>
        /// Gets the handle of the main window.
        /// </summary>
        public abstract IntPtr WindowHandle { get; }

        /// <summary>
        /// Gets the product version.
        /// </summary>
        public abstract string ProductVersion { get; }

        /// <summary>
        /// Gets the factory used to create shapes.
        /// </summary>
        public abstract ShapeFactory ShapeFactory { get; }

        /// <summary>
        /// Gets the application settings.
        /// </summary>
        public abstract ApplicationSettings Settings { get; }

        /// <summary>
        /// Gets the settings used when loading DXF files.
        /// </summary>
        public abstract DxfLoadConverterSettings DxfLoadConverterSettings { get; }

        /// <summary>
        /// Gets the settings used when saving DXF files.
        /// </summary>
        public abstract DxfSaveConverterSettings DxfSaveConverterSettings { get; }

        /// <summary>
        /// Gets the settings used when saving SXF files.
        /// </summary>
        public abstract SxfSaveConverterSettings SxfSaveConverterSettings { get; }

        /// <summary>
        /// Gets the settings used when saving PDF files.
        /// </summary>
        public abstract PdfSaveConverterSettings PdfSaveConverterSettings { get; }

        /// <summary>
        /// Gets or sets whether the DXF converter settings dialog is shown.
        /// </summary>
        public abstract bool ShowDxfConverterSettingsDialog { get; set; }

        /// <summary>
        /// Gets or sets whether the SXF converter settings dialog is shown.
        /// </summary>
        public abstract bool ShowSxfConverterSettingsDialog { get; set; }

        /// <summary>
        /// Gets or sets whether the PDF converter settings dialog is shown.
        /// </summary>
        public abstract bool ShowPdfConverterSettingsDialog { get; set; }

        /// <summary>
        /// Quits the application.
        /// </summary>
        public abstract void Quit();

        /// <summary>
        /// Occurs after an new document is created.
        /// </summary>
        public event DocumentEventHandler NewDocument;

        /// <summary>
        /// Raises the <see cref="NewDocument"/> event.
        /// </summary>
        /// <param name="e">A <see cref="DocumentEventArgs"/> that contains the event data.</param>
        /// <remarks>
        /// If is derived from <see cref="Application"/> 
        /// the application must call this method from the implementation of <see cref="OnNewDocument"/>. 
        /// It's also responsible for calling the base class version of this method so its subscribers are notified of the event.
        /// </remarks>
        protected virtual void OnNewDocument(DocumentEventArgs e)
        {
            // The event is a field-like event, so code outside this class, including derived
            // classes, cannot invoke it directly. This protected method is the only route. An
            // override must call the base version, or NewDocument subscribers are silently
            // skipped.
            EventHelper.Invoke(NewDocument, this, e);
        }

        /// <summary>
        /// Occurs after a <see cref="Document"/> is opened.
        /// </summary>
        public event DocumentEventHandler DocumentOpened;

        /// <summary>
        /// Raises the <see cref="DocumentOpened"/> event.
        /// </summary>
        /// <param name="e">A <see cref="DocumentEventArgs"/> that contains the event data.</param>
        /// <remarks>
        /// If is derived from <see cref="Application"/> 
        /// the application must call this method from the implementation of <see cref="OnDocumentOpened"/>. 
        /// It's also responsible for calling the base class version of this method so its subscribers are notified of the event.
        /// </remarks>
        protected virtual void OnDocumentOpened(DocumentEventArgs e)
        {
            // This passes this Application as the sender, so handlers receive the application
            // instance rather than the document. The document travels in the event args.
            EventHelper.Invoke(DocumentOpened, this, e);
        }

        /// <summary>
        /// Occurs after a <see cref="Document"/> is closed.
        /// </summary>
        public event DocumentEventHandler DocumentClosed;

        /// <summary>
        /// Raises the <see cref="DocumentClosed"/> event.
        /// </summary>
        /// <param name="e">A <see cref="DocumentEventArgs"/> that contains the event data.</param>
        /// <remarks>
        /// If is derived from <see cref="Application"/> 
        /// the application must call this method from the implementation of <see cref="OnDocumentClosed"/>. 
        /// It's also responsible for calling the base class version of this method so its subscribers are notified of the event.
        /// </remarks>
        protected virtual void OnDocumentClosed(DocumentEventArgs e)
        {
            // This is raised after the document is closed. Subscribers should rely only on what
            // DocumentEventArgs carries, not on the document still being in Documents.
            EventHelper.Invoke(DocumentClosed, this, e);
        }

        /// <summary>
        /// Occurs after a <see cref="Document"/> is saved.
        /// </summary>
        public event DocumentEventHandler DocumentAfterSave;

        /// <summary>
        /// Raises the <see cref="DocumentAfterSave"/> event.
        /// </summary>
        /// <param name="e">A <see cref="DocumentEventArgs"/> that contains the event data.</param>
        /// <remarks>
        /// If is derived from <see cref="Application"/> 
        /// the application must call this method from the implementation of <see cref="OnDocumentAfterSave"/>. 
        /// It's also responsible for calling the base class version of this method so its subscribers are notified of the event.
        /// </remarks>
        protected virtual void OnDocumentAfterSave(DocumentEventArgs e)
        {
            // This is the after-save counterpart of OnDocumentBeforeSave. It is raised once the
            // save has completed, with a plain DocumentEventArgs and not the before-save args.
            EventHelper.Invoke(DocumentAfterSave, this, e);
        }

        /// <summary>
        /// Occurs before a <see cref="Document"/> is saved.
        /// </summary>
        public event DocumentBeforeSaveEventHandler DocumentBeforeSave;

        /// <summary>
        /// Raises the <see cref="DocumentBeforeSave"/> event.
        /// </summary>
        /// <param name="e">A <see cref="DocumentBeforeSaveEventArgs"/> that contains the event data.</param>
        /// <remarks>
        /// If is derived from <see cref="Application"/> 
        /// the application must call this method from the implementation of <see cref="OnDocumentBeforeSave"/>. 
        /// It's also responsible for calling the base class version of this method so its subscribers are notified of the event.
        /// </remarks>
        protected virtual void OnDocumentBeforeSave(DocumentBeforeSaveEventArgs e)
        {
            // This raises the event before the save. The derived application has to call it while
            // the document is still unsaved, so that subscribers act on the state that is about to
            // be written. The DocumentBeforeSaveEventArgs instance goes unchanged to every
            // subscriber, so whatever they set on it is visible to the caller once this returns.
            EventHelper.Invoke(DocumentBeforeSave, this, e);
        }

        /// <summary>
        /// Occurs when a <see cref="Document"/> is activated.
        /// </summary>
        public event DocumentEventHandler DocumentActivated;

        /// <summary>
        /// Raises the <see cref="DocumentActivated"/> event.
        /// </summary>
        /// <param name="e">A <see cref="DocumentEventArgs"/> that contains the event data.</param>
        /// <remarks>
        /// If is derived from <see cref="Application"/> 
        /// the application must call this method from the implementation of <see cref="OnDocumentActivated"/>. 
        /// It's also responsible for calling the base class version of this method so its subscribers are notified of the event.
        /// </remarks>
        protected virtual void OnDocumentActivated(DocumentEventArgs e)
        {
            // Only this class can fire DocumentActivated. An override that skips the base call
            // suppresses the notification for every subscriber.
            EventHelper.Invoke(DocumentActivated, this, e);
        }

        /// <summary>
        /// Occurs after the Current Layer was changed.
        /// </summary>
        public event CurrentLayerChangedEventHandler CurrentLayerChanged;

        /// <summary>
        /// Raises the <see cref="CurrentLayerChanged"/> event.
        /// </summary>
        /// <param name="e">A <see cref="CurrentLayerChangedEventArgs"/> that contains the event data.</param>
        /// <remarks>
        /// If is derived from <see cref="Application"/> 
        /// the application must call this method from the implementation of <see cref="OnCurrentLayerChanged"/>. 
        /// It's also responsible for calling the base class version of this method so its subscribers are notified of the event.
        /// </remarks>
        protected virtual void OnCurrentLayerChanged(CurrentLayerChangedEventArgs e)
        {
            // This is raised after the current layer has changed. It is a separate event from
            // LayerChanged, which reports edits to a layer itself.
            EventHelper.Invoke(CurrentLayerChanged, this, e);
        }

        /// <summary>
        /// Occurs after an new <see cref="Layer"/> is added.
        /// </summary>
        public event LayerEventHandler LayerAdded;

        /// <summary>
        /// Raises the <see cref="LayerAdded"/> event.
        /// </summary>
        /// <param name="e">A <see cref="LayerEventArgs"/> that contains the event data.</param>
        /// <remarks>
        /// If is derived from <see cref="Application"/> 
        /// the application must call this method from the implementation of <see cref="OnLayerAdded"/>. 
        /// It's also responsible for calling the base class version of this method so its subscribers are notified of the event.
        /// </remarks>
        protected virtual void OnLayerAdded(LayerEventArgs e)
        {
            // This is raised after the layer has been added, so subscribers can expect to find it
            // in the document.
            EventHelper.Invoke(LayerAdded, this, e);
        }

        /// <summary>
        /// Occurs after an <see cref="Layer"/> is changed.
        /// </summary>
        public event LayerChangedEventHandler LayerChanged;

        /// <summary>
        /// Raises the <see cref="LayerChanged"/> event.
        /// </summary>
        /// <param name="e">A <see cref="LayerChangedEventArgs"/> that contains the event data.</param>
        /// <remarks>
        /// If is derived from <see cref="Application"/> 
        /// the application must call this method from the implementation of <see cref="OnLayerChanged"/>. 
        /// It's also responsible for calling the base class version of this method so its subscribers are notified of the event.
        /// </remarks>
        protected virtual void OnLayerChanged(LayerChangedEventArgs e)
        {
            // Only this class can invoke LayerChanged. Derived applications reach it solely
            // through this method.
            EventHelper.Invoke(LayerChanged, this, e);
        }

        /// <summary>
        /// Occurs before an <see cref="Layer"/> is deleted.
        /// </summary>
        public event LayerDeletingEventHandler LayerDeleting;

        /// <summary>
        /// Raises the <see cref="LayerDeleting"/> event.
        /// </summary>
        /// <param name="e">A <see cref="LayerDeletingEventArgs"/> that contains the event data.</param>
        /// <remarks>
        /// If is derived from <see cref="Application"/> 
        /// the application must call this method from the implementation of <see cref="OnLayerDeleting"/>. 
        /// It's also responsible for calling the base class version of this method so its subscribers are notified of the event.
        /// </remarks>
        protected virtual void OnLayerDeleting(LayerDeletingEventArgs e)
        {
            // The deleting event must be raised while the layer still exists, before it is
            // removed, so subscribers can still read it through LayerDeletingEventArgs. Raising it
            // after removal would hand subscribers a layer that is already gone.
            EventHelper.Invoke(LayerDeleting, this, e);
        }

        /// <summary>
        /// Occurs when the value of the <see cref="Drawing"/> property has changed on a specific <see cref="Document"/>.
        /// </summary>
        public event CurrentDrawingChangedEventHandler CurrentDrawingChanged;

        /// <summary>
        /// Raises the <see cref="CurrentDrawingChanged"/> event.
        /// </summary>
        /// <param name="e">A <see cref="CurrentDrawingChangedEventArgs"/> that contains the event data.</param>
        /// <remarks>
        /// If is derived from <see cref="Application"/> 
        /// the application must call this method from the implementation of <see cref="OnCurrentDrawingChanged"/>. 
        /// It's also responsible for calling the base class version of this method so its subscribers are notified of the event.
        /// </remarks>
        protected virtual void OnCurrentDrawingChanged(CurrentDrawingChangedEventArgs e)
        {
            // This reports a change of the current drawing on a document. It is distinct from
            // DrawingChanged, which reports edits to a drawing.
            EventHelper.Invoke(CurrentDrawingChanged, this, e);
        }

        /// <summary>
        /// Occurs after an new <see cref="Drawing"/> is added.
        /// </summary>
        public event DrawingEventHandler DrawingAdded;

        /// <summary>
        /// Raises the <see cref="DrawingAdded"/> event.
        /// </summary>
        /// <param name="e">A <see cref="DrawingEventArgs"/> that contains the event data.</param>
        /// <remarks>
        /// If is derived from <see cref="Application"/> 
        /// the application must call this method from the implementation of <see cref="OnDrawingAdded"/>. 
        /// It's also responsible for calling the base class version of this method so its subscribers are notified of the event.
        /// </remarks>
        protected virtual void OnDrawingAdded(DrawingEventArgs e)
        {
            // This is raised after the drawing has been added. Overrides must call the base
            // version to reach subscribers.
            EventHelper.Invoke(DrawingAdded, this, e);
        }

        /// <summary>
        /// Occurs after an <see cref="Drawing"/> is changed.
        /// </summary>
        public event DrawingChangedEventHandler DrawingChanged;

        /// <summary>
        /// Raises the <see cref="DrawingChanged"/> event.
        /// </summary>
        /// <param name="e">A <see cref="DrawingChangedEventArgs"/> that contains the event data.</param>
        /// <remarks>
        /// If is derived from <see cref="Application"/> 
        /// the application must call this method from the implementation of <see cref="OnDrawingChanged"/>. 
        /// It's also responsible for calling the base class version of this method so its subscribers are notified of the event.
        /// </remarks>
        protected virtual void OnDrawingChanged(DrawingChangedEventArgs e)
        {
            // This passes the same DrawingChangedEventArgs instance to every subscriber, with this
            // Application as the sender.
            EventHelper.Invoke(DrawingChanged, this, e);
        }

        /// <summary>
        /// Occurs before an <see cref="Drawing"/> is deleted.
        /// </summary>
        public event DrawingDeletingEventHandler DrawingDeleting;

        /// <summary>
        /// Raises the <see cref="DrawingDeleting"/> event.
        /// </summary>
        /// <param name="e">A <see cref="DrawingDeletingEventArgs"/> that contains the event data.</param>
        /// <remarks>
        /// If is derived from <see cref="Application"/> 
        /// the application must call this method from the implementation of <see cref="OnDrawingDeleting"/>. 
        /// It's also responsible for calling the base class version of this method so its subscribers are notified of the event.
        /// </remarks>
        protected virtual void OnDrawingDeleting(DrawingDeletingEventArgs e)
        {
            // The drawing is still present when this runs, because the event announces a deletion
            // that has not happened yet. Call it before removing the drawing, not after.
            EventHelper.Invoke(DrawingDeleting, this, e);
        }

        /// <summary>
        /// Occurs after an new <see cref="Layout"/> is added.
        /// </summary>
        public event LayoutEventHandler LayoutAdded;

        /// <summary>
        /// Raises the <see cref="LayoutAdded"/> event.
        /// </summary>
        /// <param name="e">A <see cref="LayoutEventArgs"/> that contains the event data.</param>
        /// <remarks>
        /// If is derived from <see cref="Application"/> 
        /// the application must call this method from the implementation of <see cref="OnLayoutAdded"/>. 
        /// It's also responsible for calling the base class version of this method so its subscribers are notified of the event.
        /// </remarks>
        protected virtual void OnLayoutAdded(LayoutEventArgs e)
        {
            // This is raised after the layout has been added.
            EventHelper.Invoke(LayoutAdded, this, e);
        }

        /// <summary>
        /// Occurs after an <see cref="Layout"/> is changed.
        /// </summary>
        public event LayoutChangedEventHandler LayoutChanged;

        /// <summary>
        /// Raises the <see cref="LayoutChanged"/> event.
        /// </summary>
        /// <param name="e">A <see cref="LayoutChangedEventArgs"/> that contains the event data.</param>
        /// <remarks>
        /// If is derived from <see cref="Application"/> 
        /// the application must call this method from the implementation of <see cref="OnLayoutChanged"/>. 
        /// It's also responsible for calling the base class version of this method so its subscribers are notified of the event.
        /// </remarks>
        protected virtual void OnLayoutChanged(LayoutChangedEventArgs e)
        {
            // Only this class can invoke LayoutChanged. Derived code must go through this method.
            EventHelper.Invoke(LayoutChanged, this, e);
        }

        /// <summary>
        /// Occurs before an <see cref="Layout"/> is deleted.
        /// </summary>
        public event LayoutDeletingEventHandler LayoutDeleting;

        /// <summary>
        /// Raises the <see cref="LayoutDeleting"/> event.
        /// </summary>
        /// <param name="e">A <see cref="LayoutDeletingEventArgs"/> that contains the event data.</param>
        /// <remarks>
        /// If is derived from <see cref="Application"/> 
        /// the application must call this method from the implementation of <see cref="OnLayoutDeleting"/>. 
        /// It's also responsible for calling the base class version of this method so its subscribers are notified of the event.
        /// </remarks>
        protected virtual void OnLayoutDeleting(LayoutDeletingEventArgs e)
        {
            // Raise this before the layout is removed, so subscribers can still inspect it through
            // the event data. The same args object reaches every subscriber.
            EventHelper.Invoke(LayoutDeleting, this, e);
        }

        /// <summary>
        /// Occurs when the <see cref="Colors"/> collection object changed.
        /// </summary>
        public event ColorsChangedEventHandler ColorsChanged;

        /// <summary>
        /// Raises the <see cref="ColorsChanged"/> event.
        /// </summary>
        /// <param name="e">A <see cref="ColorsChangedEventArgs"/> that contains the event data.</param>
        /// <remarks>
        /// If is derived from <see cref="Application"/> 
        /// the application must call this method from the implementation of <see cref="OnColorsChanged"/>. 
        /// It's also responsible for calling the base class version of this method so its subscribers are notified of the event.
        /// </remarks>
        protected virtual void OnColorsChanged(ColorsChangedEventArgs e)
        {
            // This covers a change to the colours collection as a whole. Per-item changes go
            // through OnColorItemChanged instead.
            EventHelper.Invoke(ColorsChanged, this, e);
        }

        /// <summary>
        /// Occurs when the <see cref="ColorItem"/> changed.
        /// </summary>
        public event ColorItemEventHandler ColorItemChanged;

        /// <summary>
        /// Raises the <see cref="ColorItemChanged"/> event.
        /// </summary>
        /// <param name="e">A <see cref="ColorItemEventArgs"/> that contains the event data.</param>
        /// <remarks>
        /// If is derived from <see cref="Application"/> 
        /// the application must call this method from the implementation of <see cref="OnColorItemChanged"/>. 
        /// It's also responsible for calling the base class version of this method so its subscribers are notified of the event.
        /// </remarks>
        protected virtual void OnColorItemChanged(ColorItemEventArgs e)
        {
            // This is for a single colour item changing, not the collection.
            EventHelper.Invoke(ColorItemChanged, this, e);
        }

        /// <summary>
        /// Occurs when the <see cref="Linetypes"/> collection object changed.
        /// </summary>
        public event LinetypesChangedEventHandler LinetypesChanged;

        /// <summary>
        /// Raises the <see cref="LinetypesChanged"/> event.
        /// </summary>
        /// <param name="e">A <see cref="LinetypesChangedEventArgs"/> that contains the event data.</param>
        /// <remarks>
        /// If is derived from <see cref="Application"/> 
        /// the application must call this method from the implementation of <see cref="OnLinetypesChanged"/>. 
        /// It's also responsible for calling the base class version of this method so its subscribers are notified of the event.
        /// </remarks>
        protected virtual void OnLinetypesChanged(LinetypesChangedEventArgs e)
        {
            // This covers a change to the line types collection as a whole. Item-level additions,
            // changes and deletions have their own events.
            EventHelper.Invoke(LinetypesChanged, this, e);
        }

        /// <summary>
        /// Occurs when an new <see cref="LinetypeItem"/> is added.
        /// </summary>
        public event LinetypeItemEventHandler LinetypeItemAdded;

        /// <summary>
        /// Raises the <see cref="LinetypeItemAdded"/> event.
        /// </summary>
        /// <param name="e">A <see cref="LinetypeItemEventArgs"/> that contains the event data.</param>
        /// <remarks>
        /// If is derived from <see cref="Application"/> 
        /// the application must call this method from the implementation of <see cref="OnLinetypeItemAdded"/>. 
        /// It's also responsible for calling the base class version of this method so its subscribers are notified of the event.
        /// </remarks>
        protected virtual void OnLinetypeItemAdded(LinetypeItemEventArgs e)
        {
            // This is raised after a line type item has been added.
            EventHelper.Invoke(LinetypeItemAdded, this, e);
        }

        /// <summary>
        /// Occurs when the <see cref="LinetypeItem"/> changed.
        /// </summary>
        public event LinetypeItemEventHandler LinetypeItemChanged;

        /// <summary>
        /// Raises the <see cref="LinetypeItemChanged"/> event.
        /// </summary>
        /// <param name="e">A <see cref="LinetypeItemEventArgs"/> that contains the event data.</param>
        /// <remarks>
        /// If is derived from <see cref="Application"/> 
        /// the application must call this method from the implementation of <see cref="OnLinetypeItemChanged"/>. 
        /// It's also responsible for calling the base class version of this method so its subscribers are notified of the event.
        /// </remarks>
        protected virtual void OnLinetypeItemChanged(LinetypeItemEventArgs e)
        {
            // This shares LinetypeItemEventArgs with the added event. Subscribers distinguish the
            // two only by which event they handle.
            EventHelper.Invoke(LinetypeItemChanged, this, e);
        }

        /// <summary>
        /// Occurs before the <see cref="LinetypeItem"/> deleted.
        /// </summary>
        public event LinetypeItemDeletingEventHandler LinetypeItemDeleting;

        /// <summary>
        /// Raises the <see cref="LinetypeItemDeleting"/> event.
        /// </summary>
        /// <param name="e">A <see cref="LinetypeItemDeletingEventArgs"/> that contains the event data.</param>
        /// <remarks>
        /// If is derived from <see cref="Application"/> 
        /// the application must call this method from the implementation of <see cref="OnLinetypeItemDeleting"/>. 
        /// It's also responsible for calling the base class version of this method so its subscribers are notified of the event.
        /// </remarks>
        protected virtual void OnLinetypeItemDeleting(LinetypeItemDeletingEventArgs e)
        {
            // This is raised before the line type item is deleted. The item in
            // LinetypeItemDeletingEventArgs must still be valid when this method is called.
            EventHelper.Invoke(LinetypeItemDeleting, this, e);
        }

        /// <summary>
        /// Occurs when the <see cref="Linewidths"/> collection object changed.
        /// </summary>
        public event LinewidthsChangedEventHandler LinewidthsChanged;

        /// <summary>
        /// Raises the <see cref="LinewidthsChanged"/> event.
        /// </summary>
        /// <param name="e">A <see cref="LinewidthsChangedEventArgs"/> that contains the event data.</param>
        /// <remarks>
        /// If is derived from <see cref="Application"/> 
        /// the application must call this method from the implementation of <see cref="OnLinewidthsChanged"/>. 
        /// It's also responsible for calling the base class version of this method so its subscribers are notified of the event.
        /// </remarks>
        protected virtual void OnLinewidthsChanged(LinewidthsChangedEventArgs e)
        {
            // This covers the line widths collection as a whole. Changes to a single item use
            // OnLinewidthItemChanged.
            EventHelper.Invoke(LinewidthsChanged, this, e);
        }

        /// <summary>
        /// Occurs when the <see cref="LinewidthItem"/> changed.
        /// </summary>
        public event LinewidthItemEventHandler LinewidthItemChanged;

        /// <summary>
        /// Raises the <see cref="LinewidthItemChanged"/> event.
        /// </summary>
        /// <param name="e">A <see cref="LinewidthItemEventArgs"/> that contains the event data.</param>
        /// <remarks>
        /// If is derived from <see cref="Application"/> 
        /// the application must call this method from the implementation of <see cref="OnLinewidthItemChanged"/>. 
        /// It's also responsible for calling the base class version of this method so its subscribers are notified of the event.
        /// </remarks>
        protected virtual void OnLinewidthItemChanged(LinewidthItemEventArgs e)
        {
            // This is for a single line width item changing.
            EventHelper.Invoke(LinewidthItemChanged, this, e);
        }

        /// <summary>
        /// Occurs when the <see cref="ShapeSettings"/> collection object changed.
        /// </summary>
        public event ShapeSettingsEventHandler ShapeSettingsChanged;

        /// <summary>
        /// Raises the <see cref="ShapeSettingsChanged"/> event.
        /// </summary>
        /// <param name="e">A <see cref="ShapeSettingsEventArgs"/> that contains the event data.</param>
        /// <remarks>
        /// If is derived from <see cref="Application"/> 
        /// the application must call this method from the implementation of <see cref="OnShapeSettingsChanged"/>. 
        /// It's also responsible for calling the base class version of this method so its subscribers are notified of the event.
        /// </remarks>
        protected virtual void OnShapeSettingsChanged(ShapeSettingsEventArgs e)
        {
            // This covers the shape settings collection as a whole. Style-level changes have their
            // own events.
            EventHelper.Invoke(ShapeSettingsChanged, this, e);
        }

        /// <summary>
        /// Occurs when an new <see cref="ShapeSettingsStyle"/> is added.
        /// </summary>
        public event ShapeSettingsStyleEventHandler ShapeSettingsStyleAdded;

        /// <summary>
        /// Raises the <see cref="ShapeSettingsStyleAdded"/> event.
        /// </summary>
        /// <param name="e">A <see cref="ShapeSettingsStyleEventArgs"/> that contains the event data.</param>
        /// <remarks>
        /// If is derived from <see cref="Application"/> 
        /// the application must call this method from the implementation of <see cref="OnShapeSettingsStyleAdded"/>. 
        /// It's also responsible for calling the base class version of this method so its subscribers are notified of the event.
        /// </remarks>
        protected virtual void OnShapeSettingsStyleAdded(ShapeSettingsStyleEventArgs e)
        {
            // This is raised after a shape settings style has been added.
            EventHelper.Invoke(ShapeSettingsStyleAdded, this, e);
        }

        /// <summary>
        /// Occurs when the <see cref="ShapeSettingsStyle"/> object changed.
        /// </summary>
        public event ShapeSettingsStyleEventHandler ShapeSettingsStyleChanged;

        /// <summary>
        /// Raises the <see cref="ShapeSettingsStyleChanged"/> event.
        /// </summary>
        /// <param name="e">A <see cref="ShapeSettingsStyleEventArgs"/> that contains the event data.</param>
        /// <remarks>
        /// If is derived from <see cref="Application"/> 
        /// the application must call this method from the implementation of <see cref="OnShapeSettingsStyleChanged"/>. 
        /// It's also responsible for calling the base class version of this method so its subscribers are notified of the event.
        /// </remarks>
        protected virtual void OnShapeSettingsStyleChanged(ShapeSettingsStyleEventArgs e)
        {
            // This is for edits to a style. A change of which style is current is reported by
            // OnCurrentShapeSettingsStyleChanged instead.
            EventHelper.Invoke(ShapeSettingsStyleChanged, this, e);
        }

        /// <summary>
        /// Occurs before the <see cref="ShapeSettingsStyle"/> is deleted.
        /// </summary>
        public event ShapeSettingsStyleDeletingEventHandler ShapeSettingsStyleDeleting;

        /// <summary>
        /// Raises the <see cref="ShapeSettingsStyleDeleting"/> event.
        /// </summary>
        /// <param name="e">A <see cref="ShapeSettingsStyleDeletingEventArgs"/> that contains the event data.</param>
        /// <remarks>
        /// If is derived from <see cref="Application"/> 
        /// the application must call this method from the implementation of <see cref="OnShapeSettingsStyleDeleting"/>. 
        /// It's also responsible for calling the base class version of this method so its subscribers are notified of the event.
        /// </remarks>
        protected virtual void OnShapeSettingsStyleDeleting(ShapeSettingsStyleDeletingEventArgs e)
        {
            // This is raised before the shape settings style is deleted. Calling it after deletion
            // breaks the "before" promise made to subscribers.
            EventHelper.Invoke(ShapeSettingsStyleDeleting, this, e);
        }

        /// <summary>
        /// Occurs when the <see cref="CurrentShapeSettingsStyle"/> property has changed.
        /// </summary>
        public event ShapeSettingsStyleEventHandler CurrentShapeSettingsStyleChanged;

        /// <summary>
        /// Raises the <see cref="CurrentShapeSettingsStyleChanged"/> event.
        /// </summary>
        /// <param name="e">A <see cref="ShapeSettingsStyleEventArgs"/> that contains the event data.</param>
        /// <remarks>
        /// If is derived from <see cref="Application"/> 
        /// the application must call this method from the implementation of <see cref="OnCurrentShapeSettingsStyleChanged"/>. 
        /// It's also responsible for calling the base class version of this method so its subscribers are notified of the event.
        /// </remarks>
        protected virtual void OnCurrentShapeSettingsStyleChanged(ShapeSettingsStyleEventArgs e)
        {
            // This reuses ShapeSettingsStyleEventArgs. It signals that the current style was
            // switched, not that the style itself was edited.
            EventHelper.Invoke(CurrentShapeSettingsStyleChanged, this, e);
        }

        /// <summary>
        /// Occurs after an new <see cref="MasterDrawComponent"/> is added.
        /// </summary>
        public event MasterDrawComponentEventHandler MasterDrawComponentAdded;

        /// <summary>
        /// Raises the <see cref="MasterDrawComponentAdded"/> event.
        /// </summary>
        /// <param name="e">A <see cref="MasterDrawComponentEventArgs"/> that contains the event data.</param>
        /// <remarks>
        /// If is derived from <see cref="Application"/> 
        /// the application must call this method from the implementation of <see cref="OnMasterDrawComponentAdded"/>. 
        /// It's also responsible for calling the base class version of this method so its subscribers are notified of the event.
        /// </remarks>
        protected virtual void OnMasterDrawComponentAdded(MasterDrawComponentEventArgs e)
        {
            // This is raised after the master draw component has been added.
            EventHelper.Invoke(MasterDrawComponentAdded, this, e);
        }

        /// <summary>
        /// Occurs before an <see cref="MasterDrawComponent"/> is deleted.
        /// </summary>
        public event MasterDrawComponentDeletingEventHandler MasterDrawComponentDeleting;

        /// <summary>
        /// Raises the <see cref="MasterDrawComponentDeleting"/> event.
        /// </summary>
        /// <param name="e">A <see cref="MasterDrawComponentDeletingEventArgs"/> that contains the event data.</param>
        /// <remarks>
        /// If is derived from <see cref="Application"/> 
        /// the application must call this method from the implementation of <see cref="OnMasterDrawComponentDeleting"/>. 
        /// It's also responsible for calling the base class version of this method so its subscribers are notified of the event.
        /// </remarks>
        protected virtual void OnMasterDrawComponentDeleting(MasterDrawComponentDeletingEventArgs e)
        {
            // This is raised before the master draw component is deleted. The derived application
            // must call it while the component is still reachable.
            EventHelper.Invoke(MasterDrawComponentDeleting, this, e);
        }

        /// <summary>
        /// Occurs after a new <see cref="Shape"/> is created.
        /// </summary>
        public event ShapeEventHandler ShapeAdded;

        /// <summary>
        /// Raises the <see cref="ShapeAdded"/> event.
        /// </summary>
        /// <param name="e">A <see cref="ShapeEventArgs"/> that contains the event data.</param>
        /// <remarks>
        /// If is derived from <see cref="Application"/> 
        /// the application must call this method from the implementation of <see cref="OnShapeAdded"/>. 
        /// It's also responsible for calling the base class version of this method so its subscribers are notified of the event.
        /// </remarks>
        protected virtual void OnShapeAdded(ShapeEventArgs e)
        {
            // This is raised after the shape has been created and added.
            EventHelper.Invoke(ShapeAdded, this, e);
        }

        /// <summary>
        /// Occurs when a <see cref="Shape"/> object is changed.
        /// </summary>
        public event ShapeEventHandler ShapeChanged;

        /// <summary>
        /// Raises the <see cref="ShapeChanged"/> event.
        /// </summary>
        /// <param name="e">A <see cref="ShapeEventArgs"/> that contains the event data.</param>
        /// <remarks>
        /// If is derived from <see cref="Application"/> 
        /// the application must call this method from the implementation of <see cref="OnShapeChanged"/>. 
        /// It's also responsible for calling the base class version of this method so its subscribers are notified of the event.
        /// </remarks>
        protected virtual void OnShapeChanged(ShapeEventArgs e)
        {
            // Handlers share this ShapeEventHandler signature with ShapeAdded and ShapeDelete, so
            // one handler can be attached to all three events.
            EventHelper.Invoke(ShapeChanged, this, e);
        }

        /// <summary>
        /// Occurs when a <see cref="Shape"/> object is deleted.
        /// </summary>
        public event ShapeEventHandler ShapeDelete;

        /// <summary>
        /// Raises the <see cref="ShapeDelete"/> event.
        /// </summary>
        /// <param name="e">A <see cref="ShapeEventArgs"/> that contains the event data.</param>
        /// <remarks>
        /// If is derived from <see cref="Application"/> 
        /// the application must call this method from the implementation of <see cref="OnShapeDelete"/>. 
        /// It's also responsible for calling the base class version of this method so its subscribers are notified of the event.
        /// </remarks>
        protected virtual void OnShapeDelete(ShapeEventArgs e)
        {
            // The event is ShapeDelete, not a "Deleting" event, and it has no separate deleting
            // args type. It reports the deletion with the same ShapeEventArgs used for add and
            // change.
            EventHelper.Invoke(ShapeDelete, this, e);
        }

        /// <summary>
        /// Occurs when the <c>Selection</c> property has changed.
        /// </summary>
        public event SelectionChangedEventHandler SelectionChanged;

        /// <summary>
        /// Raise the <see cref="SelectionChanged"/> event.
        /// </summary>
        /// <param name="e">A <see cref="SelectionChangedEventArgs"/> that contains the event data.</param>
        /// <remarks>
        /// If is derived from <see cref="Application"/> 
        /// the application should call this method from the implementation of <see cref="OnSelectionChanged"/>. 
        /// It's also responsible for calling the base class version of this method so its subscribers are notified of the event.
        /// </remarks>
        protected virtual void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            // This passes this Application as the sender. An override must call the base version,
            // or SelectionChanged subscribers are never notified.
            EventHelper.Invoke(SelectionChanged, this, e);
        }
       
        #region ApplicationQuit

        /// <summary>
        /// Occurs before the application is close.
        /// </summary>
        public event EventHandler ApplicationQuit;

        /// <summary>
        /// Raises the <see cref="ApplicationQuit"/> event.
        /// </summary>
        /// <param name="e">A <see cref="EventArgs"/> that contains the event data.</param>
        protected virtual void OnApplicationQuit(EventArgs e)
        {
            // ApplicationQuit is a field-like event, so only this class can raise it. A derived
            // application that never calls this method, or overrides it without calling the base
            // version, leaves every subscriber unnotified before the application closes. It passes
            // plain EventArgs, so subscribers get the sender and nothing else.
            EventHelper.Invoke(ApplicationQuit, this, e);
        }

        #endregion

    }
}
