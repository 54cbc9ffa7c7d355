/*
 * Binds a circle shape object to a native feature in a document by feature number, which is set
 * after construction through SetNativeFeature. The other members rely on that call having been
 * made. Each use looks up the native feature again through the document. EnsureObject throws
 * ObjectDisposedException when either the document pointer or the feature comes back null.
 */
using System;
using ObleTia.WelnoRex;

namespace RcLibraryClass
{
    /// <summary>
    /// Base of the shape classes: binds a shape to its native feature in a document.
    /// </summary>
    internal abstract class vz : CircleShape, IShapeClassAdaptor
    {
        protected DocumentClass doc;
        protected IShapeClassAdaptor.ShapeClassType shapeClassType;
        protected int featureNumber;

        public void SetNativeFeature(DocumentClass doc, int featureNumber, IShapeClassAdaptor.ShapeClassType shapeClassType)
        {
            this.doc = doc;
            this.featureNumber = featureNumber;
            this.shapeClassType = shapeClassType;
        }

        public unsafe Feature2dBase* GetNativeFeature()
        {
            Draw2dDocument* nativeDrawDocument = DocumentClass.GetNativeDrawDocument(doc);
            if (nativeDrawDocument == null) return null;
            return Module1.GetFeature(nativeDrawDocument, featureNumber);
        }

        public unsafe void EnsureObject()
        {
            if (GetNativeFeature() == null) throw new ObjectDisposedException("");
        }

        public override unsafe double Radius
        {
            set
            {
                EnsureObject();
                // The setter expects featureNumber to name a circle feature, because the pointer
                // is cast straight to Circle2dFeature.
                Module1.SetCircleRadius((Circle2dFeature*)GetNativeFeature(), value);
            }
        }

        /// <summary>
        /// Takes the colour, line type and line width of the settings.
        /// </summary>
        public unsafe void CopyFromSettings(IShapeSettingsClassAdaptor settings)
        {
            EnsureObject();
            // Both sides are checked before the engine call, so a gone feature or settings object
            // throws ObjectDisposedException before anything is copied.
            settings.EnsureObject();
            Module1.CopySettingToFeature(settings.GetNativeSetting(), GetNativeFeature());
        }
    }
}
