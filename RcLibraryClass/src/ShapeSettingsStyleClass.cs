/*
 * Exposes the engine's named settings styles of one FeatureSettingType. The collection asks the
 * engine for a style's name by position and caches one style object per name. A style object keeps
 * only the document, type and name, and looks up its native setting by name on each use.
 * EnsureObject therefore throws ObjectDisposedException once the document or a style of that name
 * is gone. Only dimension styles give a Settings object.
 */
using System;
using System.Collections.Generic;
using ObleTia.WelnoRex;

namespace RcLibraryClass
{
    /// <summary>
    /// A named style of one kind of settings.
    /// </summary>
    class ShapeSettingsStyleClass : ShapeSettingsStyle
    {
        protected DocumentClass doc;
        protected FeatureSettingType settingType;
        protected string name;

        public ShapeSettingsStyleClass(DocumentClass doc, FeatureSettingType settingType, string name)
        {
            this.doc = doc;
            this.settingType = settingType;
            this.name = name;
        }

        public override string Name
        {
            get { EnsureObject(); return name; }
        }

        public override ShapeSettings Settings
        {
            get
            {
                EnsureObject();
                // Only Dimension styles pass. A new DimensionSettingsClass is built on every get
                // rather than cached.
                if (settingType != FeatureSettingType.Dimension) throw new NotSupportedException();
                return new DimensionSettingsClass(doc, this);
            }
            set
            {
                EnsureObject();
                if (value == null) throw new ArgumentNullException();
                // The values are copied into a fresh settings object from the getter, and value
                // itself is not stored. For a non-dimension style the setter therefore throws
                // NotSupportedException too.
                value.CopyTo(Settings);
            }
        }

        public override Document Document
        {
            get { EnsureObject(); return doc; }
        }

        /// <summary>
        /// Makes the style's values the document's settings of its kind.
        /// </summary>
        public override unsafe void Select()
        {
            EnsureObject();
            // Passes this style's native setting and the document's current setting of the same
            // type, as returned by anil, to CopySetting.
            Module1.CopySetting(GetNativeSetting(), Module1.anil(doc.GetNativeDrawDocument(), settingType));
        }

        public unsafe FeatureSettingBase* GetNativeSetting()
        {
            Draw2dDocument* nativeDrawDocument = doc.GetNativeDrawDocument();
            // A null document pointer gives null without calling the engine, and EnsureObject
            // turns that null into ObjectDisposedException.
            if (nativeDrawDocument == null) return null;
            return Module1.GetStyleSetting(nativeDrawDocument, settingType, name);
        }

        public unsafe void EnsureObject()
        {
            doc.EnsureObject();
            if (GetNativeSetting() == null) throw new ObjectDisposedException("");
        }
    }

    class ShapeSettingsStyleCollectionClass : ShapeSettingsStyleCollection
    {
        protected DocumentClass doc;
        protected FeatureSettingType settingType;
        protected Dictionary<string, ShapeSettingsStyle> styleList = new Dictionary<string, ShapeSettingsStyle>();

        public ShapeSettingsStyleCollectionClass(DocumentClass doc, FeatureSettingType settingType)
        {
            this.doc = doc;
            this.settingType = settingType;
        }

        public override unsafe ShapeSettingsStyle this[int index]
        {
            get
            {
                // Count calls doc.EnsureObject, so this range check also checks the document.
                // Caching by name means a style keeps its object when its position shifts.
                if (index < 0 || index >= Count) throw new ArgumentOutOfRangeException();
                string name = Module1.GetStyleName(doc.GetNativeDrawDocument(), settingType, index);
                ShapeSettingsStyle style;
                if (!styleList.TryGetValue(name, out style))
                {
                    style = new ShapeSettingsStyleClass(doc, settingType, name);
                    // A style whose name changes gets a new object under the new name, and the old
                    // entry stays in the dictionary.
                    styleList.Add(name, style);
                }
                return style;
            }
        }

        public override unsafe int Count
        {
            get
            {
                doc.EnsureObject();
                return Module1.GetStyleCount(doc.GetNativeDrawDocument(), settingType);
            }
        }
    }
}
