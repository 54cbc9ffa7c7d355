/*
 * Base for dimension settings that are either the document's own settings or those of one style,
 * depending on whether a style was passed to the constructor. GetNativeSetting resolves the native
 * setting for whichever mode applies. CopyTo and CopyToShape hand this object, or its native
 * setting, to the target's adaptor. GetSettingType selects both the native document setting and
 * the style collection.
 */
using System;
using ObleTia.WelnoRex;

namespace RcLibraryClass
{
    abstract partial class DimensionSettingsBase : ObleTia.WelnoRex.DimensionSettings, IShapeSettingsClassAdaptor
    {
        protected DocumentClass doc;
        /// <summary>
        /// Null means document settings; when set, the native setting and the validity check come
        /// from this style.
        /// </summary>
        protected ShapeSettingsStyleClass style;

        public DimensionSettingsBase(DocumentClass doc, ShapeSettingsStyleClass style)
        {
            this.doc = doc;
            this.style = style;
        }

        /// <summary>
        /// Leaves style null, so the object works on the document's settings.
        /// </summary>
        public DimensionSettingsBase(DocumentClass doc)
        {
            this.doc = doc;
        }

        override public ObleTia.WelnoRex.Document Document
        {
            get { EnsureObject(); return doc; }
        }

        override public ObleTia.WelnoRex.ShapeSettingsStyleCollection Styles
        {
            get
            {
                EnsureObject();
                return doc.GetShapeSettingsStyles(GetSettingType());
            }
        }

        override public void CopyToShape(ObleTia.WelnoRex.Shape shape)
        {
            EnsureObject();
            // A null shape throws; a shape that is not an IShapeClassAdaptor fails at the cast
            // with InvalidCastException.
            if (shape == null) throw new ArgumentNullException();
            ((IShapeClassAdaptor)shape).CopyFromSettings(this);
        }

        unsafe public override void CopyTo(ObleTia.WelnoRex.ShapeSettings setting)
        {
            // The source and the target are both validated before the target receives this
            // object's native setting and draw document.
            EnsureObject();
            if (setting == null) throw new ArgumentNullException();
            ((IShapeSettingsClassAdaptor)setting).EnsureObject();
            ((IShapeSettingsClassAdaptor)setting).UpdateNativeSetting(GetNativeSetting(), GetNativeDrawDocument());
        }

        unsafe public virtual FeatureSettingBase* GetNativeSetting()
        {
            Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
            if (nativeDrawDocument == null) return null;
            if (IsDocumentSettings())
            {
                return Module1.anil(nativeDrawDocument, GetSettingType());
            }
            else
            {
                return style.GetNativeSetting();
            }
        }

        /// <summary>
        /// Returns Invalid here; subclasses are expected to override it so that Styles and
        /// GetNativeSetting select their own kind.
        /// </summary>
        virtual public FeatureSettingType GetSettingType()
        {
            return FeatureSettingType.Invalid;
        }

        virtual public bool IsDocumentSettings()
        {
            return style == null;
        }

        virtual public bool IsStyleSettings()
        {
            return style != null;
        }

        unsafe virtual public void EnsureObject()
        {
            // Only a style-backed object also requires its style to be valid; the draw document
            // check applies in both modes.
            if (GetNativeDrawDocument() == null) throw new ObjectDisposedException("");
            if (IsStyleSettings())
            {
                style.EnsureObject();
            }
        }

        public virtual unsafe void UpdateNativeSetting(FeatureSettingBase* setting)
        {
            // Passes null as the draw document to the two-argument overload.
            UpdateNativeSetting(setting, null);
        }
    }
}
