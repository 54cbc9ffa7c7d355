/*
 * Shared base for shape wrappers that reads a feature's color, linetype and linewidth from the
 * native feature through Module1 calls. The numbered properties return the raw native numbers.
 * Color, Linetype and Linewidth turn those numbers into items of the document's collections,
 * except for temporary shapes, which get null. Each of these six properties calls EnsureObject
 * before touching the native feature.
 */
using System.ServiceModel;
using System.ServiceProcess;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex.VstaIntegration;
using System.Drawing;
using System.Windows.Forms;

namespace RcLibraryClass {
internal abstract class ShapeClassBase : vz {
    public ShapeClassBase() {
    }

    public override unsafe ColorItem Color {
        get {
            EnsureObject();
            // A Temporary shape returns null before the native feature is read, though ColorNumber
            // still reports its number.
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                return null;
            Feature2dBase* p = GetNativeFeature();
            // The akvm number, the same one ColorNumber returns, is resolved through
            // doc.Colors.GetColorByNumber.
            return doc.Colors.GetColorByNumber(Module1.akvm(p));
        }
    }

    public override unsafe LinetypeItem Linetype {
        get {
            EnsureObject();
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                return null;
            Feature2dBase* p = GetNativeFeature();
            return doc.Linetypes.GetLinetypeByNumber(Module1.akvo(p));
        }
    }

    public override unsafe LinewidthItem Linewidth {
        get {
            EnsureObject();
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                return null;
            Feature2dBase* p = GetNativeFeature();
            return doc.Linewidths.GetLinewidthByNumber(Module1.akvp(p));
        }
    }

    public override unsafe int ColorNumber {
        get {
            EnsureObject();
            return Module1.akvm(GetNativeFeature());
        }
    }

    public override unsafe int LinetypeNumber {
        get {
            EnsureObject();
            return Module1.akvo(GetNativeFeature());
        }
    }

    public override unsafe int LinewidthNumber {
        get {
            EnsureObject();
            return Module1.akvp(GetNativeFeature());
        }
    }

    /// <summary>
    /// These four properties have no initializers, so they keep their default values: 0.0 and
    /// false.
    /// </summary>
    public override double StartParameter { get; }
    public override double EndParameter { get; }

    public override bool IsPeriodic { get; }

    public override double Period { get; }
}

}
