// Stand-in for the drawing program's native engine: the plainly named calls that the host side
// (creating, filling and releasing a document, making commands) and the host library's newer
// classes use.
using System.Collections.Generic;
using DJ2Command;
using DJ2World;

public static unsafe partial class Module1
{
    // Documents
    public static CDJ2Doc* CreateDocument() => (CDJ2Doc*)new NativeDocument().Pointer;

    public static Draw2dDocument* GetDrawDocument(CDJ2Doc* doc) => (Draw2dDocument*)NativeObject.Of<NativeDocument>(doc).Draw.Pointer;

    public static void ReleaseDocument(CDJ2Doc* doc)
    {
        var document = NativeObject.Of<NativeDocument>(doc);
        foreach (var part in document.Draw.Parts())
        {
            part.Free();
        }
        document.Properties.Free();
        document.Free();
    }

    public static void AddColor(Draw2dDocument* d, uint rgb) => Draw(d).Colors.Items.Add(new ColorEntry { Rgb = rgb });

    public static void AddLinetype(Draw2dDocument* d, string name) => Draw(d).Linetypes.Add(name);

    public static void AddLinewidth(Draw2dDocument* d, double width) => Draw(d).Linewidths.Add(width);

    public static void AddHatchPattern(Draw2dDocument* d, int id, string name, bool inUse)
    {
        Draw(d).Hatches.Items.Add(new HatchPattern { ID = id, Name = name });
        if (inUse) Draw(d).HatchesInUse.Add(id);
    }

    public static void RemoveHatchPattern(Draw2dDocument* d, int id)
    {
        var hatches = Draw(d).Hatches.Items;
        int index = hatches.FindIndex(h => h.ID == id);
        hatches[index].Free();
        hatches.RemoveAt(index);
    }

    public static void AddCustomProperty(CDJ2Doc* doc, string name, string value) =>
        NativeObject.Of<NativeDocument>(doc).Properties.Items.Add(new KeyValuePair<string, string>(name, value));

    public static void SetFeatureSetting(Draw2dDocument* d, FeatureSettingType type, int color, int linetype, int linewidth)
    {
        Setting old;
        if (Draw(d).Settings.TryGetValue(type, out old)) old.Free();
        Draw(d).Settings[type] = new Setting { Color = color, Linetype = linetype, Linewidth = linewidth };
    }

    public static void AddStyle(Draw2dDocument* d, FeatureSettingType type, string name, int color, int linetype, int linewidth)
    {
        List<Style> styles;
        if (!Draw(d).Styles.TryGetValue(type, out styles))
        {
            Draw(d).Styles[type] = styles = new List<Style>();
        }
        styles.Add(new Style { Name = name, Setting = new Setting { Color = color, Linetype = linetype, Linewidth = linewidth } });
    }

    /// <summary>
    /// Adds a circle feature and returns its number.
    /// </summary>
    public static int AddCircle(Draw2dDocument* d, double x, double y, double radius, int color, int linetype, int linewidth)
    {
        var features = Draw(d).Features;
        features.Add(new Circle { Center = new Values { X = x, Y = y }, Radius = radius, Color = color, Linetype = linetype, Linewidth = linewidth });
        return features.Count - 1;
    }

    // Summary fields and hatch pattern names
    public static string GetSummaryField(DJ2DocumentProperties* props, SummaryField field) => Props(props).Summary[(int)field];

    public static void SetSummaryField(DJ2DocumentProperties* props, SummaryField field, string value) => Props(props).Summary[(int)field] = value;

    public static string GetHatchPatternName(HatchPatternBase* p) => NativeObject.Of<HatchPattern>(p).Name;

    public static void SetHatchPatternName(HatchPatternBase* p, string name) => NativeObject.Of<HatchPattern>(p).Name = name;

    // Line type and line width tables, by number
    public static int GetLinetypeCount(Draw2dDocument* d) => Draw(d).Linetypes.Count;

    public static string GetLinetypeName(Draw2dDocument* d, int number) => Draw(d).Linetypes[number];

    public static void SetLinetypeName(Draw2dDocument* d, int number, string name) => Draw(d).Linetypes[number] = name;

    public static int GetLinewidthCount(Draw2dDocument* d) => Draw(d).Linewidths.Count;

    public static double GetLinewidth(Draw2dDocument* d, int number) => Draw(d).Linewidths[number];

    public static void SetLinewidth(Draw2dDocument* d, int number, double width) => Draw(d).Linewidths[number] = width;

    // Features and settings
    public static Feature2dBase* GetFeature(Draw2dDocument* d, int number)
    {
        var features = Draw(d).Features;
        return number < 0 || number >= features.Count ? null : (Feature2dBase*)features[number].Pointer;
    }

    public static bool IsCircle(Feature2dBase* f) => NativeObject.Of<Setting>(f) is Circle;

    public static void SetCircleRadius(Circle2dFeature* c, double radius) => NativeObject.Of<Circle>(c).Radius = radius;

    public static void CopySetting(FeatureSettingBase* from, FeatureSettingBase* to) => NativeObject.Of<Setting>(from).CopyTo(NativeObject.Of<Setting>(to));

    public static void CopySettingToFeature(FeatureSettingBase* from, Feature2dBase* to) => NativeObject.Of<Setting>(from).CopyTo(NativeObject.Of<Setting>(to));

    public static int GetStyleCount(Draw2dDocument* d, FeatureSettingType type)
    {
        List<Style> styles;
        return Draw(d).Styles.TryGetValue(type, out styles) ? styles.Count : 0;
    }

    public static string GetStyleName(Draw2dDocument* d, FeatureSettingType type, int index) => Draw(d).Styles[type][index].Name;

    public static FeatureSettingBase* GetStyleSetting(Draw2dDocument* d, FeatureSettingType type, string name)
    {
        List<Style> styles;
        if (!Draw(d).Styles.TryGetValue(type, out styles)) return null;
        var style = styles.Find(s => s.Name == name);
        return style == null ? null : (FeatureSettingBase*)style.Setting.Pointer;
    }

    // Commands
    public static CommandBase* CreateCommand(string uniqueName, string name) =>
        (CommandBase*)new NativeCommand { UniqueName = uniqueName, Name = name }.Pointer;

    /// <summary>
    /// Adds a parameter item to the command and returns its ID.
    /// </summary>
    public static int AddParameterItem(CommandBase* c, CommandParameterType type)
    {
        var items = NativeObject.Of<NativeCommand>(c).Items;
        var item = new NativeParameterItem { ID = 100 + items.Count, Type = type };
        items.Add(item);
        return item.ID;
    }

    public static int GetParameterItemCount(CommandBase* c) => NativeObject.Of<NativeCommand>(c).Items.Count;

    public static int GetParameterItemID(CommandBase* c, int index) => NativeObject.Of<NativeCommand>(c).Items[index].ID;

    public static CommandParameterType GetParameterItemType(ParameterItemBase* item) => NativeObject.Of<NativeParameterItem>(item).Type;

    /// <summary>
    /// The host's command window redraws the row of the item at that index; the stand-in records it.
    /// </summary>
    public static void UpdateCommandWindow(CommandBase* c, int index) => NativeObject.Of<NativeCommand>(c).WindowUpdates.Add(index);
}
