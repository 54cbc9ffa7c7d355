/*
 * Gives count, clear and remove-by-index access to a document's custom properties by calling
 * Module1 functions on the native properties object. Count, Clear and RemoveAt each check the
 * owning summary info first, so a disposed document fails with ObjectDisposedException.
 */
using System;
using ObleTia.WelnoRex;

namespace RcLibraryClass
{
    partial class CustomPropertyCollectionClass : ObleTia.WelnoRex.CustomPropertyCollection
    {
        protected SummaryInfoClass summaryInfo;

        public CustomPropertyCollectionClass(SummaryInfoClass summaryInfo)
        {
            this.summaryInfo = summaryInfo;
        }

        unsafe override public int Count
        {
            get 
            {
                EnsureObject();
                return Module1.aopp(GetNativeDocumentProperties());
            }
        }

        unsafe override public void Clear()
        {
            EnsureObject();
            Module1.aops(GetNativeDocumentProperties());
        }

        unsafe override public void RemoveAt(int index)
        {
            EnsureObject();
            DJ2DocumentProperties* nativeProperties = GetNativeDocumentProperties();
            // The index is checked against the live native count; with 2 properties, only 0 and 1
            // are accepted and anything else throws.
            if (index < 0 || index >= Module1.aopp(nativeProperties))
            {
                throw new ArgumentOutOfRangeException();
            }
            Module1.amlw(nativeProperties, index);
        }

        public void EnsureObject()
        {
            if (summaryInfo == null) throw new ObjectDisposedException("");
            summaryInfo.EnsureObject();
        }
    }
}
