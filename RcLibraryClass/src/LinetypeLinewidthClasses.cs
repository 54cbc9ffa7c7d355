/*
 * Wraps the document's native line type and line width tables as numbered items. Each collection
 * checks a number against the engine's current count. It then returns the item cached for that
 * number, creating it on first request. Items keep only the document and the number, and read or
 * write the name or width in the engine on every access, so the cache holds no table data. Item
 * members call doc.EnsureObject first, except the IsLayer checks, which only compare the number
 * with 0.
 */
using System;
using System.Collections.Generic;
using ObleTia.WelnoRex;

namespace RcLibraryClass
{
    /// <summary>
    /// The document's line types by number; number 0 stands for the layer's line type.
    /// </summary>
    class LinetypeItemCollectionClass : LinetypeItemCollection
    {
        protected DocumentClass doc;
        /// <summary>
        /// Entries are only ever added, so a given number gives the same item object for the life
        /// of the collection.
        /// </summary>
        protected Dictionary<int, LinetypeItem> linetypeList = new Dictionary<int, LinetypeItem>();

        public LinetypeItemCollectionClass(DocumentClass doc)
        {
            this.doc = doc;
        }

        public override unsafe LinetypeItem GetLinetypeByNumber(int linetypeNumber)
        {
            doc.EnsureObject();
            // Valid numbers run from 0 to the count minus one. With a count of 2, numbers 0 and 1
            // pass, while -1 and 2 throw. The count is read anew on each call, so numbers added to
            // the table later are admitted.
            if (linetypeNumber < 0 || linetypeNumber >= Module1.GetLinetypeCount(doc.GetNativeDrawDocument()))
            {
                throw new ArgumentOutOfRangeException();
            }
            LinetypeItem item;
            if (!linetypeList.TryGetValue(linetypeNumber, out item))
            {
                // The item is created on first request only. Later calls return this same object,
                // which still holds only doc and the number.
                item = new LinetypeItemClass(doc, linetypeNumber);
                linetypeList.Add(linetypeNumber, item);
            }
            return item;
        }
    }

    class LinetypeItemClass : LinetypeItem
    {
        protected DocumentClass doc;
        protected int linetypeNumber;

        public LinetypeItemClass(DocumentClass doc, int linetypeNumber)
        {
            this.doc = doc;
            this.linetypeNumber = linetypeNumber;
        }

        public override int Number
        {
            get { doc.EnsureObject(); return linetypeNumber; }
        }

        public override Document Document
        {
            get { doc.EnsureObject(); return doc; }
        }

        public override bool IsLayerLinetype
        {
            // This makes no document check and only compares the stored number with 0, so it still
            // answers after the document is gone.
            get { return linetypeNumber == 0; }
        }

        public override unsafe string Name
        {
            // Both accessors go to the engine by number on each access, so the name is never held
            // in this object.
            get { doc.EnsureObject(); return Module1.GetLinetypeName(doc.GetNativeDrawDocument(), linetypeNumber); }
            set { doc.EnsureObject(); Module1.SetLinetypeName(doc.GetNativeDrawDocument(), linetypeNumber, value); }
        }

        // The engine's line type table holds names only; the rest belongs to the host program.
        public override int Index { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

        public override bool IsSystemLinetype => throw new NotSupportedException();

        public override double[] Pitches { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
    }

    /// <summary>
    /// The document's line widths by number; number 0 stands for the layer's line width.
    /// </summary>
    class LinewidthItemCollectionClass : LinewidthItemCollection
    {
        protected DocumentClass doc;
        protected Dictionary<int, LinewidthItem> linewidthList = new Dictionary<int, LinewidthItem>();

        public LinewidthItemCollectionClass(DocumentClass doc)
        {
            this.doc = doc;
        }

        public override unsafe LinewidthItem GetLinewidthByNumber(int linewidthNumber)
        {
            doc.EnsureObject();
            // The same range rule applies as for line types, from 0 up to the engine's current
            // count minus one.
            if (linewidthNumber < 0 || linewidthNumber >= Module1.GetLinewidthCount(doc.GetNativeDrawDocument()))
            {
                throw new ArgumentOutOfRangeException();
            }
            LinewidthItem item;
            if (!linewidthList.TryGetValue(linewidthNumber, out item))
            {
                item = new LinewidthItemClass(doc, linewidthNumber);
                linewidthList.Add(linewidthNumber, item);
            }
            return item;
        }
    }

    class LinewidthItemClass : LinewidthItem
    {
        protected DocumentClass doc;
        protected int linewidthNumber;

        public LinewidthItemClass(DocumentClass doc, int linewidthNumber)
        {
            this.doc = doc;
            this.linewidthNumber = linewidthNumber;
        }

        public override int Number
        {
            get { doc.EnsureObject(); return linewidthNumber; }
        }

        public override Document Document
        {
            get { doc.EnsureObject(); return doc; }
        }

        public override bool IsLayerLinewidth
        {
            get { return linewidthNumber == 0; }
        }

        public override unsafe double Width
        {
            // The width is read and written in the engine by number on every access and is not
            // cached.
            get { doc.EnsureObject(); return Module1.GetLinewidth(doc.GetNativeDrawDocument(), linewidthNumber); }
            set { doc.EnsureObject(); Module1.SetLinewidth(doc.GetNativeDrawDocument(), linewidthNumber, value); }
        }

        // The engine's line width table holds widths only; the rest belongs to the host program.
        public override bool IsSystemLinewidth => throw new NotSupportedException();
    }
}
