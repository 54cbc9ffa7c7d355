// Stand-in for the drawing program's native engine (DJ2World), which is part of the CAD program and
// is not rebuilt here. It holds just enough real state per document for the host library (004) to
// run: colour, line type and line width tables, hatch patterns, document properties, feature
// settings and styles, circle features, and commands with their parameter items. Each native object
// is a block from Marshal.AllocHGlobal holding a GCHandle of its managed state, so pointers stay valid.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DJ2Command;
using DJ2World;
using ObleTia.WelnoRex.Command;

namespace DJ2World
{
    /// <summary>
    /// Managed state behind a native block.
    /// </summary>
    public class NativeObject
    {
        IntPtr block;

        public unsafe void* Pointer
        {
            get
            {
                if (block == IntPtr.Zero)
                {
                    block = Marshal.AllocHGlobal(IntPtr.Size);
                    *(IntPtr*)block = GCHandle.ToIntPtr(GCHandle.Alloc(this));
                }
                return (void*)block;
            }
        }

        public void Free()
        {
            if (block == IntPtr.Zero) return;
            GCHandle.FromIntPtr(Marshal.ReadIntPtr(block)).Free();
            Marshal.FreeHGlobal(block);
            block = IntPtr.Zero;
        }

        public static unsafe T Of<T>(void* p) where T : NativeObject
        {
            return p == null ? null : (T)GCHandle.FromIntPtr(*(IntPtr*)p).Target;
        }
    }

    public class Values : NativeObject
    {
        public double X, Y;
    }

    /// <summary>
    /// A feature setting, a style's setting or a feature: colour, line type and line width numbers.
    /// </summary>
    public class Setting : NativeObject
    {
        public int Color, Linetype, Linewidth;

        public void CopyTo(Setting target)
        {
            target.Color = Color;
            target.Linetype = Linetype;
            target.Linewidth = Linewidth;
        }
    }

    public class Circle : Setting
    {
        public Values Center = new Values();
        public double Radius;
    }

    public class ColorEntry : NativeObject
    {
        public uint Rgb;
    }

    public class HatchPattern : NativeObject
    {
        public int ID;
        public string Name;
    }

    public class NativeList<T> : NativeObject
    {
        public List<T> Items = new List<T>();
    }

    public class Style
    {
        public string Name;
        public Setting Setting = new Setting();
    }

    public class Properties : NativeList<KeyValuePair<string, string>>
    {
        public string[] Summary = new string[8];
    }

    public class NativeDocument : NativeObject
    {
        public DrawDocument Draw = new DrawDocument();
        public Properties Properties = new Properties();
    }

    public class DrawDocument : NativeObject
    {
        public NativeList<ColorEntry> Colors = new NativeList<ColorEntry>();
        public List<string> Linetypes = new List<string>();
        public List<double> Linewidths = new List<double>();
        public NativeList<HatchPattern> Hatches = new NativeList<HatchPattern>();
        public HashSet<int> HatchesInUse = new HashSet<int>();
        public Dictionary<FeatureSettingType, Setting> Settings = new Dictionary<FeatureSettingType, Setting>();
        public Dictionary<FeatureSettingType, List<Style>> Styles = new Dictionary<FeatureSettingType, List<Style>>();
        public List<Setting> Features = new List<Setting>();

        public IEnumerable<NativeObject> Parts()
        {
            yield return this;
            yield return Colors;
            yield return Hatches;
            foreach (var c in Colors.Items) yield return c;
            foreach (var h in Hatches.Items) yield return h;
            foreach (var s in Settings.Values) yield return s;
            foreach (var list in Styles.Values)
                foreach (var s in list) yield return s.Setting;
            foreach (var f in Features)
            {
                yield return f;
                if (f is Circle c) yield return c.Center;
            }
        }
    }
}

// The native structs the host library points at, and the engine's calls under the names it uses.
public struct CDJ2Doc { }
public struct Draw2dDocument { }
public struct ColorFeatureTable { }
public struct ColorFeature { }
public struct HatchPatternTable { }
public struct HatchPatternBase { }
public struct DJ2DocumentProperties { }
public struct FeatureSettingBase { }
public struct Feature2dBase { }
public struct Circle2dFeature { }
public struct NativePoint2d { }

public enum FeatureSettingType
{
    Invalid = 0,
    BasicShape = 1,
    Dimension = 2,
}

public enum SummaryField
{
    Title, Subject, Author, Keywords, Comments, Manager, Company, Category,
}

/// <summary>
/// The engine's calls, under the names the host library uses.
/// </summary>
public static unsafe partial class Module1
{
    static DrawDocument Draw(Draw2dDocument* d) => NativeObject.Of<DrawDocument>(d);

    // Documents and their properties
    static Properties Props(DJ2DocumentProperties* p) => NativeObject.Of<Properties>(p);
    public static DJ2DocumentProperties* abtp(CDJ2Doc* doc) => (DJ2DocumentProperties*)NativeObject.Of<NativeDocument>(doc).Properties.Pointer;
    public static int aopp(DJ2DocumentProperties* props) => Props(props).Items.Count;
    public static void aops(DJ2DocumentProperties* props) => Props(props).Items.Clear();
    public static void amlw(DJ2DocumentProperties* props, int index) => Props(props).Items.RemoveAt(index);

    // Hatch patterns
    static NativeList<HatchPattern> Hatches(HatchPatternTable* t) => NativeObject.Of<NativeList<HatchPattern>>(t);
    public static HatchPatternTable* anll(Draw2dDocument* d) => (HatchPatternTable*)Draw(d).Hatches.Pointer;
    public static int anlp(HatchPatternTable* t) => Hatches(t).Items.Count;
    public static HatchPatternBase* anlu(HatchPatternTable* t, int index) => (HatchPatternBase*)Hatches(t).Items[index].Pointer;
    public static int anmf(HatchPatternBase* p) => NativeObject.Of<HatchPattern>(p).ID;
    public static int aosl(HatchPatternTable* t, int id) => Hatches(t).Items.FindIndex(h => h.ID == id);
    public static HatchPatternBase* anml(HatchPatternTable* t, int id)
    {
        int i = aosl(t, id);
        return i < 0 ? null : anlu(t, i);
    }
    public static int anmk(Draw2dDocument* d, int id) => Draw(d).HatchesInUse.Contains(id) ? 1 : 0;

    // Colours
    public static ColorFeatureTable* akyo(Draw2dDocument* d) => (ColorFeatureTable*)Draw(d).Colors.Pointer;
    public static int aosj(ColorFeatureTable* t) => NativeObject.Of<NativeList<ColorEntry>>(t).Items.Count;
    public static ColorFeature* alfv(ColorFeatureTable* t, short number) => (ColorFeature*)NativeObject.Of<NativeList<ColorEntry>>(t).Items[number].Pointer;
    public static uint alfp(ColorFeature* c) => NativeObject.Of<ColorEntry>(c).Rgb;
    public static int aosi(Draw2dDocument* d, short number, uint rgb, int redraw)
    {
        var colors = Draw(d).Colors.Items;
        if (number < 0 || number >= colors.Count) return 0;
        colors[number].Rgb = rgb;
        return 1;
    }

    // Features
    public static int akvm(Feature2dBase* f) => NativeObject.Of<Setting>(f).Color;
    public static int akvo(Feature2dBase* f) => NativeObject.Of<Setting>(f).Linetype;
    public static int akvp(Feature2dBase* f) => NativeObject.Of<Setting>(f).Linewidth;
    public static NativePoint2d* akpt(Circle2dFeature* c) => (NativePoint2d*)NativeObject.Of<Circle>(c).Center.Pointer;
    public static double akih(NativePoint2d* p) => NativeObject.Of<Values>(p).X;
    public static double akif(NativePoint2d* p) => NativeObject.Of<Values>(p).Y;
    public static double akpu(Circle2dFeature* c) => NativeObject.Of<Circle>(c).Radius;
    public static double akzq(Feature2dBase* f)
    {
        var circle = NativeObject.Of<Setting>(f) as Circle;
        return circle == null ? 0.0 : Math.PI * circle.Radius * circle.Radius;
    }

    // Feature settings
    public static FeatureSettingBase* anil(Draw2dDocument* d, FeatureSettingType type)
    {
        Setting setting;
        return Draw(d).Settings.TryGetValue(type, out setting) ? (FeatureSettingBase*)setting.Pointer : null;
    }

    // Commands and their parameter items
    public static int zxd(CommandBase* c, int paramID) => NativeObject.Of<NativeCommand>(c).Items.FindIndex(i => i.ID == paramID);
    public static ParameterItemBase* zxc(CommandBase* c, int paramID)
    {
        var command = NativeObject.Of<NativeCommand>(c);
        int index = command.Items.FindIndex(i => i.ID == paramID);
        return index < 0 ? null : (ParameterItemBase*)command.Items[index].Pointer;
    }
    public static void aheg(ParameterItemBase* item, ParameterValueSaveMode mode) => NativeObject.Of<NativeParameterItem>(item).SaveMode = mode;
}


namespace DJ2Command
{
    public struct CommandBase { }
    public struct ParameterItemBase { }

    public enum CommandParameterType
    {
        TypeInvalid = 0,
        TypeList,
        TypeText,
        TypeIntegerValue,
        TypeRealValue,
        TypeLength,
        TypeAngle,
        TypeScale,
        TypePoint,
        TypePointList,
        TypeShape,
        TypeShapeGroup,
        TypeMultiple,
    }

    public class NativeParameterItem : DJ2World.NativeObject
    {
        public int ID;
        public CommandParameterType Type;
        public ParameterValueSaveMode SaveMode;
    }

    public class NativeCommand : DJ2World.NativeObject
    {
        public string UniqueName, Name;
        public List<NativeParameterItem> Items = new List<NativeParameterItem>();
        public List<int> WindowUpdates = new List<int>();
    }
}
