/*
 * Document summary information that reaches native document data through its owning document and
 * exposes custom properties through a lazily created collection. The native accessors return null
 * instead of throwing when the document is missing, which leaves error reporting to EnsureObject.
 */
using System;
using ObleTia.WelnoRex;

namespace RcLibraryClass
{
    partial class SummaryInfoClass : ObleTia.WelnoRex.SummaryInfo
    {
        protected DocumentClass doc;
        protected CustomPropertyCollectionClass customProperties;

        public SummaryInfoClass(DocumentClass doc)
        {
            this.doc = doc;
        }

        override public ObleTia.WelnoRex.CustomPropertyCollection CustomProperties
        {
            get 
            {
                EnsureObject();
                if (customProperties == null)
                {
                    // Built once per summary info and returned unchanged on later calls.
                    customProperties = new CustomPropertyCollectionClass(this);
                }
                return customProperties;
            }
        }

        unsafe public CDJ2Doc* GetNativeDocument()
        {
            if (doc == null) return null;
            return doc.GetNativeDocument();
        }

        unsafe public DJ2DocumentProperties* GetNativeDocumentProperties()
        {
            CDJ2Doc* nativeDocument = GetNativeDocument();
            // A missing native document yields null properties rather than an exception.
            if (nativeDocument == null) return null;
            return Module1.abtp(nativeDocument);
        }

        public void EnsureObject()
        {
            if (doc == null) throw new ObjectDisposedException("");
            doc.EnsureObject();
        }
    }
}
