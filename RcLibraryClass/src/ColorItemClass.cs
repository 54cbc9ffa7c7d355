/*
 * Represents one numbered entry of a document's color table. The number is fixed at construction,
 * and the owning ColorItemCollectionClass supplies the Document. The RGB value is read from and
 * written to the native table on each access rather than cached. EnsureObject throws
 * ObjectDisposedException once no native draw document is available.
 */
using System;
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
internal partial class ColorItemClass : ColorItem {
    public ColorItemClass(ColorItemCollectionClass colors, int colorNumber) {
        this.colors = colors;
        this.colorNumber = colorNumber;
    }

    public override int Number {
        get {
            EnsureObject();
            return colorNumber;
        }
    }

    public override Document Document {
        get {
            EnsureObject();
            return colors.Document;
        }
    }

    public override bool IsSystemColor
    {
        get
        {
            EnsureObject();
            // Numbers 1 to 16 count as system colors, and their RGB cannot be set.
            return colorNumber >= 1 && colorNumber <= 16;
        }
    }

    public override bool IsLayerColor
    {
        get
        {
            // Number 0 is the layer color; only the stored number is checked, with no EnsureObject
            // call.
            return colorNumber == 0;
        }
    }

    public override unsafe int RGB
    {
        get
        {
            EnsureObject();
            return (int)Module1.alfp(Module1.alfv(GetNativeColorTable(), (short)colorNumber));
        }
        set
        {
            EnsureObject();
            if (IsSystemColor)
            {
                throw new NotSupportedException();
            }
            // A result of 0 from Module1.aosi is treated as failure and raised as
            // InvalidOperationException.
            if (Module1.aosi(GetNativeDrawDocument(), (short)colorNumber, (uint)value, 1) == 0)
            {
                throw new InvalidOperationException();
            }
        }
    }

    /// <summary>
    /// R is the low byte of RGB, G the next byte and B the third: RGB 0x00FF8040 gives R 0x40, G
    /// 0x80 and B 0xFF. Each of these reads RGB anew.
    /// </summary>
    public override byte R => (byte)RGB;

    public override byte G => (byte)(RGB >> 8);

    public override byte B => (byte)(RGB >> 16);

    public unsafe ColorFeatureTable* GetNativeColorTable() {
        Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
        if (nativeDrawDocument == null)
            return null;
        return Module1.akyo(nativeDrawDocument);
    }

    protected unsafe void EnsureObject() {
        if (GetNativeDrawDocument() == null)
            throw new ObjectDisposedException("");
    }

    protected ColorItemCollectionClass colors;

    protected int colorNumber;
}

}
