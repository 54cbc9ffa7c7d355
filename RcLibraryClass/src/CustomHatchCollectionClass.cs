/*
 * Presents a document's hatch pattern table as an indexed collection of CustomHatch wrappers. The
 * indexer reads the pattern at a position and takes its hatch ID. It then returns one cached
 * wrapper per ID, so repeated lookups of the same pattern give the same object. Count and IndexOf
 * query the native table directly. The indexer, Count, IndexOf and Document first check the
 * document through EnsureObject.
 */
using System;
using System.Collections.Generic;
using ObleTia.WelnoRex;

namespace RcLibraryClass
{
    partial class CustomHatchCollectionClass : ObleTia.WelnoRex.CustomHatchCollection
    {
        protected DocumentClass doc;
        /// <summary>
        /// Created lazily by the indexer and keyed by hatch ID, not by position; the shown code
        /// only ever adds entries to it.
        /// </summary>
        protected Dictionary<int, ObleTia.WelnoRex.CustomHatch> hatchList;

        public CustomHatchCollectionClass(DocumentClass doc)
        {
            this.doc = doc;
        }

        unsafe override public ObleTia.WelnoRex.CustomHatch this[int index]
        {
            get 
            {
                EnsureObject();
                HatchPatternTable* nativeHatchPatternTable = GetNativeHatchPatternTable();
                // Bounds come from the native table's current count; with 3 patterns, indexes 0 to
                // 2 pass and 3 throws ArgumentOutOfRangeException.
                if (index < 0 || index >= Module1.anlp(nativeHatchPatternTable))
                {
                    throw new ArgumentOutOfRangeException();
                }
                HatchPatternBase* nativeHatchPattern = Module1.anlu(nativeHatchPatternTable, index);
                int hatchId = Module1.anmf(nativeHatchPattern);
                // A wrapper is built only the first time its ID is seen; later requests for that
                // ID return the stored instance.
                if (hatchList == null)
                {
                    hatchList = new Dictionary<int, ObleTia.WelnoRex.CustomHatch>();
                }
                if (hatchList.ContainsKey(hatchId))
                {
                    return hatchList[hatchId];
                }
                else
                {
                    CustomHatchClass item = new CustomHatchClass(doc, hatchId);
                    hatchList.Add(hatchId, item);
                    return item;
                }
            }
        }

        unsafe override public int Count
        {
            get 
            {
                EnsureObject();
                return Module1.anlp(GetNativeHatchPatternTable());
            }
        }

        unsafe override public int IndexOf(ObleTia.WelnoRex.CustomHatch hatch)
        {
            EnsureObject();
            if (hatch == null)
            {
                throw new ArgumentNullException();
            }
            // A hatch belonging to another document gets -1 without any native lookup.
            if (hatch.Document != doc)
            {
                return -1;
            }
            return Module1.aosl(GetNativeHatchPatternTable(), hatch.ID);
        }

        override public ObleTia.WelnoRex.Document Document
        {
            get { EnsureObject(); return doc; }
        }

        unsafe public HatchPatternTable* GetNativeHatchPatternTable()
        {
            Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
            if (nativeDrawDocument == null) return null;
            return Module1.anll(nativeDrawDocument);
        }

        public void EnsureObject()
        {
            if (doc == null) throw new ObjectDisposedException("");
            doc.EnsureObject();
        }
    }
}
