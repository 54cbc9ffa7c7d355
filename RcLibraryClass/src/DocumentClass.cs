/*
 * Wraps one native document pointer and hands out wrappers for its colour, line type, line width
 * and hatch tables, its summary, its dimension settings and its setting styles. Each wrapper is
 * built on first use, given this document and then cached. Those members and GetShapeByNumber call
 * EnsureObject before anything else, directly or through GetShapeSettingsStyles, so a cached
 * wrapper is never returned once Close has nulled the pointer. GetShapeByNumber reads the native
 * feature table and builds a new circle wrapper each time, and every member after it throws
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using ObleTia.WelnoRex;

namespace RcLibraryClass
{
    /// <summary>
    /// The API's document over a native engine document. The host creates it for each document it
    /// opens; Close releases the native document, after which every wrapper of it throws
    /// ObjectDisposedException.
    /// </summary>
    public unsafe class DocumentClass : ObleTia.WelnoRex.Document
    {
        /// <summary>
        /// Set to null by Close, and nothing sets it again, so a closed wrapper stays closed.
        /// </summary>
        CDJ2Doc* nativeDocument;
        /// <summary>
        /// Each of these wrappers is created once on first access and reused, so two reads of
        /// Colors return the same object; Close does not clear them.
        /// </summary>
        ColorItemCollectionClass colors;
        LinetypeItemCollectionClass linetypes;
        LinewidthItemCollectionClass linewidths;
        CustomHatchCollectionClass customHatchs;
        SummaryInfoClass summaryInfo;
        DimensionSettingsClass dimensionSettings;
        /// <summary>
        /// One style collection per setting type, filled lazily by GetShapeSettingsStyles.
        /// </summary>
        Dictionary<FeatureSettingType, ShapeSettingsStyleCollectionClass> styles = new Dictionary<FeatureSettingType, ShapeSettingsStyleCollectionClass>();

        /// <summary>
        /// The pointer is not checked, so a wrapper built with null acts as already closed and its
        /// first guarded member throws.
        /// </summary>
        public DocumentClass(CDJ2Doc* nativeDocument)
        {
            this.nativeDocument = nativeDocument;
        }

        public CDJ2Doc* GetNativeDocument()
        {
            return nativeDocument;
        }

        public Draw2dDocument* GetNativeDrawDocument()
        {
            // Returns null after Close instead of throwing, which lets the static overload below
            // report a gone document as null.
            if (nativeDocument == null) return null;
            return Module1.GetDrawDocument(nativeDocument);
        }

        /// <summary>
        /// The native draw document of a wrapper's document, or null once it is gone.
        /// </summary>
        public static Draw2dDocument* GetNativeDrawDocument(DocumentClass doc)
        {
            // A null wrapper and a closed wrapper both give null, so callers test one value for
            // either case.
            return doc == null ? null : doc.GetNativeDrawDocument();
        }

        public void EnsureObject()
        {
            // The exception carries an empty object name.
            if (nativeDocument == null) throw new ObjectDisposedException("");
        }

        public override void Close()
        {
            // A second Close throws here, because the pointer is already null, so the native
            // document is never released twice.
            EnsureObject();
            // Release comes before clearing the field; if ReleaseDocument throws, the pointer is
            // kept and the wrapper still counts as open.
            Module1.ReleaseDocument(nativeDocument);
            nativeDocument = null;
        }

        public override ColorItemCollection Colors
        {
            // EnsureObject runs before the cache check, so even an already cached collection can't
            // be fetched after Close.
            get { EnsureObject(); return colors ?? (colors = new ColorItemCollectionClass(this)); }
        }

        public override LinetypeItemCollection Linetypes
        {
            get { EnsureObject(); return linetypes ?? (linetypes = new LinetypeItemCollectionClass(this)); }
        }

        public override LinewidthItemCollection Linewidths
        {
            get { EnsureObject(); return linewidths ?? (linewidths = new LinewidthItemCollectionClass(this)); }
        }

        public override CustomHatchCollection CustomHatchs
        {
            get { EnsureObject(); return customHatchs ?? (customHatchs = new CustomHatchCollectionClass(this)); }
        }

        public override SummaryInfo SummaryInfo
        {
            get { EnsureObject(); return summaryInfo ?? (summaryInfo = new SummaryInfoClass(this)); }
        }

        public override DimensionSettings DimensionSettings
        {
            // Built with the one-argument constructor, so these are the document's own dimension
            // settings and not those of a style.
            get { EnsureObject(); return dimensionSettings ?? (dimensionSettings = new DimensionSettingsClass(this)); }
        }

        public override ShapeSettingsStyleCollection DimensionSettingsStyles
        {
            // The disposal check happens inside GetShapeSettingsStyles.
            get { return GetShapeSettingsStyles(FeatureSettingType.Dimension); }
        }

        /// <summary>
        /// The styles of one kind of settings; one collection per kind.
        /// </summary>
        public ShapeSettingsStyleCollection GetShapeSettingsStyles(FeatureSettingType type)
        {
            EnsureObject();
            ShapeSettingsStyleCollectionClass collection;
            // The first call for a type creates and stores the collection, and later calls return
            // it; for example, reading DimensionSettingsStyles twice yields the same object.
            if (!styles.TryGetValue(type, out collection))
            {
                collection = new ShapeSettingsStyleCollectionClass(this, type);
                styles.Add(type, collection);
            }
            return collection;
        }

        /// <summary>
        /// The shape of the feature with that number; only circle features have a shape class.
        /// </summary>
        public override Shape GetShapeByNumber(int number)
        {
            EnsureObject();
            // EnsureObject has passed, so the draw document here is not null for a closed wrapper.
            Feature2dBase* feature = Module1.GetFeature(GetNativeDrawDocument(), number);
            // A number with no feature, for example one already removed, throws
            // ArgumentOutOfRangeException.
            if (feature == null) throw new ArgumentOutOfRangeException();
            // An existing feature that is not a circle throws NotSupportedException rather than
            // returning a general Shape.
            if (!Module1.IsCircle(feature)) throw new NotSupportedException();
            // The wrapper is not cached, so two calls with the same number give two distinct
            // objects over the same feature.
            CircleShapeClass shape = new CircleShapeClass();
            // Marked as a document shape, which the adaptor contrasts with temporary shapes that
            // have no table items.
            shape.SetNativeFeature(this, number, IShapeClassAdaptor.ShapeClassType.Document);
            return shape;
        }

        // The rest of the document belongs to the host program.
        public override void Save() => throw new NotSupportedException();
        public override void SaveAs(string fileName) => throw new NotSupportedException();
        public override void SaveAsPdf(string fileName, string userPasswd, string ownerPasswd, PdfPermissionFlags permissionFlags, string[] embeddedFileNames) => throw new NotSupportedException();
        public override void Activate() => throw new NotSupportedException();
        public override void PrintOut(string printerName, int copies) => throw new NotSupportedException();
        public override void PrintPreview() => throw new NotSupportedException();
        /// <summary>
        /// Shapes can be read through GetShapeByNumber, but adding, removing and updating them
        /// through this class throws.
        /// </summary>
        public override Shape AddShape(Shape shape, Drawing drawing) => throw new NotSupportedException();
        public override void RemoveShape(int id) => throw new NotSupportedException();
        public override bool IsValidShape(Shape shape) => throw new NotSupportedException();
        public override Shape GetShapeByID(IntPtr id) => throw new NotSupportedException();
        public override Shape UpdateShape(IntPtr id, Shape shape) => throw new NotSupportedException();
        public override void SaveAs(string fileName, FileFormat format) => throw new NotSupportedException();
        public override string Name => throw new NotSupportedException();
        public override string FullName => throw new NotSupportedException();
        public override bool Saved => throw new NotSupportedException();
        public override LayerTable LayerTable => throw new NotSupportedException();
        public override MasterDrawComponentCollection MasterDrawComponents => throw new NotSupportedException();
        public override SelectionManager SelectionManager => throw new NotSupportedException();
        public override UndoManager UndoManager => throw new NotSupportedException();
        public override DrawingCollection Drawings => throw new NotSupportedException();
        public override Drawing CurrentDrawing { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override Layout CurrentLayout { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override BasicShapeSettings BasicShapeSettings => throw new NotSupportedException();
        public override PointMarkerSettings PointMarkerSettings => throw new NotSupportedException();
        public override TextSettings TextSettings => throw new NotSupportedException();
        /// <summary>
        /// Only the dimension settings and their styles are served; the balloon, text, lead, hatch,
        /// point marker and basic settings all throw.
        /// </summary>
        public override BalloonSettings BalloonSettings => throw new NotSupportedException();
        public override LeadSettings LeadSettings => throw new NotSupportedException();
        public override HatchSettings HatchSettings => throw new NotSupportedException();
        public override ShapeSettingsStyleCollection BasicShapeSettingsStyles => throw new NotSupportedException();
        public override ShapeSettingsStyleCollection PointMarkerSettingsStyles => throw new NotSupportedException();
        public override ShapeSettingsStyleCollection TextSettingsStyles => throw new NotSupportedException();
        public override ShapeSettingsStyleCollection LeadSettingsStyles => throw new NotSupportedException();
        public override ShapeSettingsStyleCollection BalloonSettingsStyles => throw new NotSupportedException();
        public override ShapeSettingsStyleCollection HatchSettingsStyles => throw new NotSupportedException();
        public override string CurrentBasicShapeStyleName { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override string CurrentPointMarkerStyleName { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override string CurrentTextStyleName { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override string CurrentLeadStyleName { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override string CurrentBalloonStyleName { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        /// <summary>
        /// This throws even though the dimension style collection itself is available through
        /// DimensionSettingsStyles.
        /// </summary>
        public override string CurrentDimensionStyleName { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override string CurrentHatchStyleName { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override PrintSettings PrintSettings => throw new NotSupportedException();
        public override LineDisplayMode PaperLinewidthDisplayMode { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override LineDisplayMode PaperLinetypeDisplayMode { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override LineDisplayMode PartLinewidthDisplayMode { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override LineDisplayMode PartLinetypeDisplayMode { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override LineCapMode LineCapMode { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override LineJoinMode LineJoinMode { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override LengthUnitFormatType LengthUnitFormatType { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override int LengthPrecision { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override AngleUnitFormatType AngleUnitFormatType { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override int AnglePrecision { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override LinetypeScalingMode LinetypeScalingMode { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override double LinetypeScaleFactor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override FileFormat FileFormat => throw new NotSupportedException();
        public override string Version => throw new NotSupportedException();
        public override int DotSize { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override string TemplateFileName { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override Document TemplateDocument => throw new NotSupportedException();
    }
}
