/*
 * Wraps one custom hatch pattern of a document by its ID and resolves the native pattern afresh on
 * each access: draw document, then its hatch pattern table, then a lookup by ID. Each public
 * property first runs EnsureObject. EnsureObject throws ObjectDisposedException when the document
 * is gone or when the ID no longer resolves to a pattern, so a deleted pattern makes its wrapper
 * unusable.
 */
using System;
using ObleTia.WelnoRex;

namespace RcLibraryClass
{
    partial class CustomHatchClass : ObleTia.WelnoRex.CustomHatch
    {
        protected DocumentClass doc;
        protected int hatchId;

        /// <summary>
        /// The hatch ID is kept and used to look up the pattern on every access.
        /// </summary>
        public CustomHatchClass(DocumentClass doc, int hatchId)
        {
            this.doc = doc;
            this.hatchId = hatchId;
        }

        override public int ID
        {
            get { EnsureObject(); return hatchId; }
        }

        unsafe public override bool IsInUse
        {
            get
            {
                EnsureObject();
                // The hatch counts as in use when Module1.anmk returns nonzero for this draw
                // document and ID.
                return Module1.anmk(GetNativeDrawDocument(), hatchId) != 0;
            }
        }

        public override ObleTia.WelnoRex.Document Document
        {
            get { EnsureObject(); return doc; }
        }

        unsafe public HatchPatternTable* GetNativeHatchPatternTable()
        {
            Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
            // A null draw document yields null rather than an exception, so EnsureObject can
            // report the hatch as disposed.
            if (nativeDrawDocument == null) return null;
            return Module1.anll(nativeDrawDocument);
        }

        unsafe public HatchPatternBase* GetNativeHatchPattern()
        {
            HatchPatternTable* nativeTable = GetNativeHatchPatternTable();
            if (nativeTable == null) return null;
            return Module1.anml(nativeTable, hatchId);
        }

        unsafe public void EnsureObject()
        {
            if (doc == null) throw new ObjectDisposedException("");
            doc.EnsureObject();
            if (GetNativeHatchPattern() == null) throw new ObjectDisposedException("");
        }
    }
}
