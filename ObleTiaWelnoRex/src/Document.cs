/*
 * Defines the abstract contract for an open drawing document: file output (save, save-as with or
 * without a format, PDF export, printing), shape lookup and editing, and access to its layer,
 * color, linewidth, linetype, style and settings tables. Every member except the events is
 * abstract, so all behavior comes from a concrete subclass. The base class holds only the event
 * subscriptions. Because a field-like event can be raised only inside the class that declares it,
 * a subclass reports a change by calling the matching protected On method. That method hands the
 * event's current delegate, the document as sender and the args to EventHelper.Invoke.
 */
using System;

namespace ObleTia.WelnoRex
{
    /// <summary>
    /// Subclasses must implement every abstract member. To notify subscribers they go through the
    /// On methods below rather than through the events themselves.
    /// </summary>
    public abstract class Document
    {
        // Methods
        public abstract void Close();
        public abstract void Save();
        /// <summary>
        /// Overloaded by the SaveAs at the bottom of the method list, which also takes a
        /// FileFormat. Overrides of both must be supplied, and nothing here says which format this
        /// one writes.
        /// </summary>
        public abstract void SaveAs(string fileName);
        /// <summary>
        /// The contract passes separate user and owner passwords, a PdfPermissionFlags value and an
        /// array of file names. How null or empty values are treated is left entirely to the
        /// implementation.
        /// </summary>
        public abstract void SaveAsPdf(string fileName, string userPasswd, string ownerPasswd, PdfPermissionFlags permissionFlags, string[] embeddedFileNames);
        public abstract void Activate();
        /// <summary>
        /// Takes a printer name and a copy count. The signature puts no range on copies, so any
        /// checks on zero or negative counts belong in the override.
        /// </summary>
        public abstract void PrintOut(string printerName, int copies);
        public abstract void PrintPreview();

        /// <summary>
        /// Shapes are reached by three different keys in this contract: an int number here, an int
        /// id for RemoveShape, and an IntPtr id for GetShapeByID and UpdateShape. Callers must pass
        /// the kind each method expects.
        /// </summary>
        public abstract Shape GetShapeByNumber(int number);
        /// <summary>
        /// Returns a Shape rather than void, so callers should use the returned instance. The
        /// contract does not promise it is the same object that was passed in.
        /// </summary>
        public abstract Shape AddShape(Shape shape, Drawing drawing);
        public abstract void RemoveShape(int id);
        public abstract bool IsValidShape(Shape shape);
        public abstract Shape GetShapeByID(IntPtr id);
        /// <summary>
        /// Like AddShape, this hands back a Shape. Code that keeps references should take the
        /// returned value instead of assuming the argument was updated in place.
        /// </summary>
        public abstract Shape UpdateShape(IntPtr id, Shape shape);

        public abstract void SaveAs(string fileName, FileFormat format);

        // Events
        // ------------------------- AfterSave -------------------------
        public event EventHandler AfterSave;
        /// <summary>
        /// Each On method is virtual, so a subclass can add work around the notification. An
        /// override that does not call the base method stops the event from reaching subscribers.
        /// </summary>
        protected virtual void OnAfterSave(EventArgs e) { EventHelper.Invoke(this.AfterSave, this, e); }

        // ------------------------- BeforeSave -------------------------
        public event DocumentBeforeSaveEventHandler BeforeSave;
        /// <summary>
        /// BeforeSave has its own args type, separate from AfterSave's plain EventArgs. A handler
        /// for one cannot be attached to the other.
        /// </summary>
        protected virtual void OnBeforeSave(DocumentBeforeSaveEventArgs e) { EventHelper.Invoke(this.BeforeSave, this, e); }

        // ------------------------- CurrentDrawingChanged -------------------------
        public event CurrentDrawingChangedEventHandler CurrentDrawingChanged;
        /// <summary>
        /// The base class never calls this itself. Setting CurrentDrawing raises nothing unless the
        /// subclass's setter calls this method.
        /// </summary>
        protected virtual void OnCurrentDrawingChanged(CurrentDrawingChangedEventArgs e) { EventHelper.Invoke(this.CurrentDrawingChanged, this, e); }

        // ------------------------- DrawingAdded -------------------------
        public event DrawingEventHandler DrawingAdded;
        protected virtual void OnDrawingAdded(DrawingEventArgs e) { EventHelper.Invoke(this.DrawingAdded, this, e); }

        // ------------------------- DrawingChanged -------------------------
        public event DrawingChangedEventHandler DrawingChanged;
        protected virtual void OnDrawingChanged(DrawingChangedEventArgs e) { EventHelper.Invoke(this.DrawingChanged, this, e); }

        // ------------------------- DrawingDeleting -------------------------
        public event DrawingDeletingEventHandler DrawingDeleting;
        /// <summary>
        /// Drawing removal is reported through a Deleting event with its own args type, and no
        /// separate Drawing Deleted event is declared. Layout and linetype removal, shape-settings
        /// styles and master draw components follow the same shape.
        /// </summary>
        protected virtual void OnDrawingDeleting(DrawingDeletingEventArgs e) { EventHelper.Invoke(this.DrawingDeleting, this, e); }

        // ------------------------- LayoutAdded -------------------------
        public event LayoutEventHandler LayoutAdded;
        protected virtual void OnLayoutAdded(LayoutEventArgs e) { EventHelper.Invoke(this.LayoutAdded, this, e); }

        // ------------------------- LayoutChanged -------------------------
        public event LayoutChangedEventHandler LayoutChanged;
        protected virtual void OnLayoutChanged(LayoutChangedEventArgs e) { EventHelper.Invoke(this.LayoutChanged, this, e); }

        // ------------------------- LayoutDeleting -------------------------
        public event LayoutDeletingEventHandler LayoutDeleting;
        protected virtual void OnLayoutDeleting(LayoutDeletingEventArgs e) { EventHelper.Invoke(this.LayoutDeleting, this, e); }

        // ------------------------- ColorsChanged -------------------------
        public event ColorsChangedEventHandler ColorsChanged;
        /// <summary>
        /// ColorsChanged covers the color collection as a whole, and ColorItemChanged below covers
        /// a single entry. A subclass chooses which one to raise.
        /// </summary>
        protected virtual void OnColorsChanged(ColorsChangedEventArgs e) { EventHelper.Invoke(this.ColorsChanged, this, e); }

        // ------------------------- ColorItemChanged -------------------------
        public event ColorItemEventHandler ColorItemChanged;
        protected virtual void OnColorItemChanged(ColorItemEventArgs e) { EventHelper.Invoke(this.ColorItemChanged, this, e); }

        // ------------------------- LinetypesChanged -------------------------
        public event LinetypesChangedEventHandler LinetypesChanged;
        protected virtual void OnLinetypesChanged(LinetypesChangedEventArgs e) { EventHelper.Invoke(this.LinetypesChanged, this, e); }

        // ------------------------- LinetypeItemAdded -------------------------
        public event LinetypeItemEventHandler LinetypeItemAdded;
        protected virtual void OnLinetypeItemAdded(LinetypeItemEventArgs e) { EventHelper.Invoke(this.LinetypeItemAdded, this, e); }

        // ------------------------- LinetypeItemChanged -------------------------
        public event LinetypeItemEventHandler LinetypeItemChanged;
        protected virtual void OnLinetypeItemChanged(LinetypeItemEventArgs e) { EventHelper.Invoke(this.LinetypeItemChanged, this, e); }

        // ------------------------- LinetypeItemDeleting -------------------------
        public event LinetypeItemDeletingEventHandler LinetypeItemDeleting;
        protected virtual void OnLinetypeItemDeleting(LinetypeItemDeletingEventArgs e) { EventHelper.Invoke(this.LinetypeItemDeleting, this, e); }

        // ------------------------- LinewidthsChanged -------------------------
        public event LinewidthsChangedEventHandler LinewidthsChanged;
        /// <summary>
        /// No Added or Deleting events exist for linewidth items, unlike linetypes, only this
        /// collection-level event and the item-changed event below.
        /// </summary>
        protected virtual void OnLinewidthsChanged(LinewidthsChangedEventArgs e) { EventHelper.Invoke(this.LinewidthsChanged, this, e); }

        // ------------------------- LinewidthItemChanged -------------------------
        public event LinewidthItemEventHandler LinewidthItemChanged;
        protected virtual void OnLinewidthItemChanged(LinewidthItemEventArgs e) { EventHelper.Invoke(this.LinewidthItemChanged, this, e); }

        // ------------------------- ShapeSettingsChanged -------------------------
        public event ShapeSettingsEventHandler ShapeSettingsChanged;
        protected virtual void OnShapeSettingsChanged(ShapeSettingsEventArgs e) { EventHelper.Invoke(this.ShapeSettingsChanged, this, e); }

        // ------------------------- ShapeSettingsStyleAdded -------------------------
        public event ShapeSettingsStyleEventHandler ShapeSettingsStyleAdded;
        protected virtual void OnShapeSettingsStyleAdded(ShapeSettingsStyleEventArgs e) { EventHelper.Invoke(this.ShapeSettingsStyleAdded, this, e); }

        // ------------------------- ShapeSettingsStyleChanged -------------------------
        public event ShapeSettingsStyleEventHandler ShapeSettingsStyleChanged;
        protected virtual void OnShapeSettingsStyleChanged(ShapeSettingsStyleEventArgs e) { EventHelper.Invoke(this.ShapeSettingsStyleChanged, this, e); }

        // ------------------------- ShapeSettingsStyleDeleting -------------------------
        public event ShapeSettingsStyleDeletingEventHandler ShapeSettingsStyleDeleting;
        protected virtual void OnShapeSettingsStyleDeleting(ShapeSettingsStyleDeletingEventArgs e) { EventHelper.Invoke(this.ShapeSettingsStyleDeleting, this, e); }

        // ------------------------- CurrentShapeSettingsStyleChanged -------------------------
        public event ShapeSettingsStyleEventHandler CurrentShapeSettingsStyleChanged;
        /// <summary>
        /// Shares the ShapeSettingsStyleEventHandler delegate type with StyleAdded and
        /// StyleChanged, so one handler method can be subscribed to all three.
        /// </summary>
        protected virtual void OnCurrentShapeSettingsStyleChanged(ShapeSettingsStyleEventArgs e) { EventHelper.Invoke(this.CurrentShapeSettingsStyleChanged, this, e); }

        // ------------------------- MasterDrawComponentAdded -------------------------
        public event MasterDrawComponentEventHandler MasterDrawComponentAdded;
        protected virtual void OnMasterDrawComponentAdded(MasterDrawComponentEventArgs e) { EventHelper.Invoke(this.MasterDrawComponentAdded, this, e); }

        // ------------------------- MasterDrawComponentDeleting -------------------------
        public event MasterDrawComponentDeletingEventHandler MasterDrawComponentDeleting;
        protected virtual void OnMasterDrawComponentDeleting(MasterDrawComponentDeletingEventArgs e) { EventHelper.Invoke(this.MasterDrawComponentDeleting, this, e); }

        // ------------------------- ShapeAdded -------------------------
        public event ShapeEventHandler ShapeAdded;
        protected virtual void OnShapeAdded(ShapeEventArgs e) { EventHelper.Invoke(this.ShapeAdded, this, e); }

        // ------------------------- ShapeChanged -------------------------
        public event ShapeEventHandler ShapeChanged;
        protected virtual void OnShapeChanged(ShapeEventArgs e) { EventHelper.Invoke(this.ShapeChanged, this, e); }

        // ------------------------- ShapeDelete -------------------------
        public event ShapeEventHandler ShapeDelete;
        /// <summary>
        /// ShapeAdded, ShapeChanged and ShapeDelete all use ShapeEventHandler. A handler attached
        /// to several of them cannot tell which one fired from the delegate type alone.
        /// </summary>
        protected virtual void OnShapeDelete(ShapeEventArgs e) { EventHelper.Invoke(this.ShapeDelete, this, e); }

        // Properties
        public abstract string Name { get; }
        public abstract string FullName { get; }
        /// <summary>
        /// Read-only here. Whatever changes its value lives in the subclass.
        /// </summary>
        public abstract bool Saved { get; }
        public abstract LayerTable LayerTable { get; }
        public abstract ColorItemCollection Colors { get; }
        public abstract LinewidthItemCollection Linewidths { get; }
        public abstract LinetypeItemCollection Linetypes { get; }
        public abstract MasterDrawComponentCollection MasterDrawComponents { get; }
        public abstract CustomHatchCollection CustomHatchs { get; }
        public abstract SelectionManager SelectionManager { get; }
        public abstract UndoManager UndoManager { get; }
        public abstract DrawingCollection Drawings { get; }
        /// <summary>
        /// Both current drawing and current layout are settable. Raising CurrentDrawingChanged or
        /// LayoutChanged on assignment is the subclass's job.
        /// </summary>
        public abstract Drawing CurrentDrawing { get; set; }
        public abstract Layout CurrentLayout { get; set; }
        /// <summary>
        /// There are seven settings objects, for basic shapes, point markers, text, balloons,
        /// leads, dimensions and hatches. Each has a matching style collection and current style
        /// name below.
        /// </summary>
        public abstract BasicShapeSettings BasicShapeSettings { get; }
        public abstract PointMarkerSettings PointMarkerSettings { get; }
        public abstract TextSettings TextSettings { get; }
        public abstract BalloonSettings BalloonSettings { get; }
        public abstract LeadSettings LeadSettings { get; }
        public abstract DimensionSettings DimensionSettings { get; }
        public abstract HatchSettings HatchSettings { get; }
        /// <summary>
        /// There are seven style collections, one for each settings kind above. All share the
        /// ShapeSettingsStyleCollection type, so the property, not the collection type, tells them
        /// apart.
        /// </summary>
        public abstract ShapeSettingsStyleCollection BasicShapeSettingsStyles { get; }
        public abstract ShapeSettingsStyleCollection PointMarkerSettingsStyles { get; }
        public abstract ShapeSettingsStyleCollection TextSettingsStyles { get; }
        public abstract ShapeSettingsStyleCollection LeadSettingsStyles { get; }
        public abstract ShapeSettingsStyleCollection BalloonSettingsStyles { get; }
        public abstract ShapeSettingsStyleCollection DimensionSettingsStyles { get; }
        public abstract ShapeSettingsStyleCollection HatchSettingsStyles { get; }

        /// <summary>
        /// The seven current style names are plain strings paired with the style collections above.
        /// This contract does not require a name to exist in its collection, and whether one is
        /// checked is up to the setter.
        /// </summary>
        public abstract string CurrentBasicShapeStyleName { get; set; }
        public abstract string CurrentPointMarkerStyleName { get; set; }
        public abstract string CurrentTextStyleName { get; set; }
        public abstract string CurrentLeadStyleName { get; set; }
        public abstract string CurrentBalloonStyleName { get; set; }
        public abstract string CurrentDimensionStyleName { get; set; }
        public abstract string CurrentHatchStyleName { get; set; }

        public abstract PrintSettings PrintSettings { get; }
        public abstract SummaryInfo SummaryInfo { get; }
        /// <summary>
        /// There are four display modes, one for each pair of paper or part with linewidth or
        /// linetype. All share the LineDisplayMode type, so assigning one does not affect the
        /// others.
        /// </summary>
        public abstract LineDisplayMode PaperLinewidthDisplayMode { get; set; }
        public abstract LineDisplayMode PaperLinetypeDisplayMode { get; set; }
        public abstract LineDisplayMode PartLinewidthDisplayMode { get; set; }
        public abstract LineDisplayMode PartLinetypeDisplayMode { get; set; }
        public abstract LineCapMode LineCapMode { get; set; }
        public abstract LineJoinMode LineJoinMode { get; set; }
        public abstract LengthUnitFormatType LengthUnitFormatType { get; set; }
        /// <summary>
        /// LengthPrecision and AnglePrecision are plain ints with no range enforced here. Any
        /// limits on negative or large values come from the implementation.
        /// </summary>
        public abstract int LengthPrecision { get; set; }
        public abstract AngleUnitFormatType AngleUnitFormatType { get; set; }
        public abstract int AnglePrecision { get; set; }
        public abstract LinetypeScalingMode LinetypeScalingMode { get; set; }
        /// <summary>
        /// Paired with LinetypeScalingMode above. The contract does not say how the mode and this
        /// factor combine.
        /// </summary>
        public abstract double LinetypeScaleFactor { get; set; }
        /// <summary>
        /// The format has no setter in this contract, so only subclass code changes what it
        /// reports.
        /// </summary>
        public abstract FileFormat FileFormat { get; }
        public abstract string Version { get; }
        public abstract int DotSize { get; set; }
        /// <summary>
        /// The template file name is settable while TemplateDocument is get-only. Any link between
        /// assigning the name and the document returned is made by the subclass.
        /// </summary>
        public abstract string TemplateFileName { get; set; }
        public abstract Document TemplateDocument { get; }
    }
}
