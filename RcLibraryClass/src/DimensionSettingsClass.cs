/*
 * Adds to DimensionSettingsBase a lookup of its document's native draw document and the step that
 * copies a native setting into this object. It also defines DimensionSettingsClass, whose only own
 * behaviour is to report the Dimension setting type.
 */
namespace RcLibraryClass
{
    partial class DimensionSettingsBase
    {
        /// <summary>
        /// Gives null, not an exception, when the document is null or closed.
        /// </summary>
        public unsafe Draw2dDocument* GetNativeDrawDocument() => DocumentClass.GetNativeDrawDocument(doc);

        public virtual unsafe void UpdateNativeSetting(FeatureSettingBase* setting, Draw2dDocument* drawDocument)
        {
            EnsureObject();
            // Per the adaptor interface, the given setting is the source and this object's native
            // setting takes its values.
            Module1.CopySetting(setting, GetNativeSetting());
        }
    }

    /// <summary>
    /// The dimension settings of the document, or of a dimension style.
    /// </summary>
    class DimensionSettingsClass : DimensionSettingsBase
    {
        public DimensionSettingsClass(DocumentClass doc) : base(doc)
        {
        }

        public DimensionSettingsClass(DocumentClass doc, ShapeSettingsStyleClass style) : base(doc, style)
        {
        }

        /// <summary>
        /// DocumentClass keys its dimension style collection with this same type.
        /// </summary>
        public override FeatureSettingType GetSettingType()
        {
            return FeatureSettingType.Dimension;
        }
    }
}
