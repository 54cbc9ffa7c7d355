/*
 * Gives indexed access to a document's colors numbered 0 to 256. It hands out ColorItemClass
 * wrappers that are created on first request and then reused. Count comes from the native color
 * table, while the indexer and IndexOfColorNumber accept the fixed range whatever that count is.
 * EnsureObject checks the DocumentClass before each access.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceProcess;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex.VstaIntegration;
using System.Windows.Forms;

namespace RcLibraryClass {
internal partial class ColorItemCollectionClass : ColorItemCollection {
    public ColorItemCollectionClass(DocumentClass doc) {
        this.doc = doc;
    }

    public override ColorItem this[int index]
    {
        get
        {
            EnsureObject();
            // Both bounds are inclusive, so 257 numbers are accepted; any other number throws
            // ArgumentOutOfRangeException.
            if (index >= 0 && index <= 256)
            {
                // The cache is created lazily, and repeated requests for the same number return
                // the same ColorItem instance.
                if (colorItemList == null)
                {
                    colorItemList = new Dictionary<int, ColorItem>();
                }
                if (colorItemList.ContainsKey(index))
                {
                    return colorItemList[index];
                }
                ColorItem colorItem = new ColorItemClass(this, index);
                colorItemList.Add(index, colorItem);
                return colorItem;
            }
            throw new ArgumentOutOfRangeException();
        }
    }

    public override unsafe int Count
    {
        get
        {
            EnsureObject();
            return Module1.aosj(GetNativeColorTable());
        }
    }

    public override ColorItem LayerColor
    {
        get
        {
            EnsureObject();
            return GetColorByNumber(0);
        }
    }

    public override Document Document
    {
        get
        {
            EnsureObject();
            return doc;
        }
    }

    public override int IndexOfColorNumber(int colorNumber)
    {
        EnsureObject();
        if (colorNumber >= 0 && colorNumber <= 256)
        {
            // Index and color number are the same here: 42 maps to 42.
            return colorNumber;
        }
        throw new ArgumentOutOfRangeException();
    }

    public unsafe ColorFeatureTable* GetNativeColorTable() {
        Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
        if (nativeDrawDocument == null)
            return null;
        return Module1.akyo(nativeDrawDocument);
    }

    protected void EnsureObject() {
        if (doc == null)
            throw new ObjectDisposedException("");
        // A missing document is reported as disposed; otherwise the document's own EnsureObject
        // check runs.
        doc.EnsureObject();
    }

    protected DocumentClass doc;

    /// <summary>
    /// Keyed by color number; null until the indexer first runs.
    /// </summary>
    protected Dictionary<int, ColorItem> colorItemList;
}

}
