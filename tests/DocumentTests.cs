/*
 * Tests the library's document wrapper over a document built with the engine stub's Module1 calls.
 * The constructor fills the native side with 20 colours, two line types, two line widths, two
 * hatch patterns, two custom properties, one dimension setting, one dimension style and one
 * circle, then wraps the document in a DocumentClass. Each test reads or changes that data through
 * the wrapper. Several tests also close the document or free native entries, then expect the
 * wrappers to throw ObjectDisposedException. Dispose closes the document unless a test has already
 * done so.
 */
using System;
using ObleTia.WelnoRex;
using RcLibraryClass;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The host library's document side, over a document the engine stand-in's host side makes.
    /// </summary>
    public unsafe class DocumentTests : IDisposable
    {
        /// <summary>
        /// The native document and its drawing part are kept so that tests can change native data
        /// behind the wrapper, as RemoveHatchPattern and SetFeatureSetting do below.
        /// </summary>
        readonly CDJ2Doc* native;
        readonly Draw2dDocument* draw;
        readonly DocumentClass doc;

        public DocumentTests()
        {
            native = Module1.CreateDocument();
            draw = Module1.GetDrawDocument(native);
            // Colour i gets the grey value i × 0x010101, so colour 2 is 0x020202 and colour 19 is
            // 0x131313.
            for (int i = 0; i < 20; i++) Module1.AddColor(draw, (uint)(i * 0x010101));
            // Line type 1 is Dashed and line width 1 is 0.25; the circle below uses those numbers.
            Module1.AddLinetype(draw, "ByLayer");
            Module1.AddLinetype(draw, "Dashed");
            Module1.AddLinewidth(draw, 0.0);
            Module1.AddLinewidth(draw, 0.25);
            // Brick (ID 7) is marked in use and Sand (ID 9) is not.
            Module1.AddHatchPattern(draw, 7, "Brick", true);
            Module1.AddHatchPattern(draw, 9, "Sand", false);
            Module1.AddCustomProperty(native, "Project", "Bridge");
            Module1.AddCustomProperty(native, "Drawn", "2026");
            // The dimension setting is colour 3, line type 1, line width 1. The style Fine is
            // colour 5, line type 0, line width 1. The circle starts at colour 2.
            Module1.SetFeatureSetting(draw, FeatureSettingType.Dimension, 3, 1, 1);
            Module1.AddStyle(draw, FeatureSettingType.Dimension, "Fine", 5, 0, 1);
            // The first feature, number 0, which the Circle property fetches.
            Module1.AddCircle(draw, 1.5, -2.0, 3.0, 2, 1, 1);
            doc = new DocumentClass(native);
        }

        public void Dispose()
        {
            // A second Close may throw ObjectDisposedException after a test has already closed the
            // document; catching it keeps teardown from failing.
            try { doc.Close(); } catch (ObjectDisposedException) { }
        }

        /// <summary>
        /// Fetched anew on each access, so every use goes through GetShapeByNumber again.
        /// </summary>
        CircleShape Circle => (CircleShape)doc.GetShapeByNumber(0);

        [Fact]
        public void Colors()
        {
            var colors = doc.Colors;
            Assert.Equal(20, colors.Count);
            // Number 42 lies past the 20 entries added, yet it is expected to read back, and
            // repeated reads are expected to give the same wrapper object.
            Assert.Same(colors[42], colors[42]);
            // Number 0 is expected to be the layer colour.
            Assert.Same(colors[0], colors.LayerColor);
            Assert.True(colors.LayerColor.IsLayerColor);
            Assert.Equal(42, colors.IndexOfColorNumber(42));
            Assert.Same(doc, colors[3].Document);

            // 0x00FF8040 splits with the low byte as red: R is 0x40, G is 0x80 and B is 0xFF.
            colors[17].RGB = 0x00FF8040;
            Assert.Equal(0x00FF8040, colors[17].RGB);
            Assert.Equal(new byte[] { 0x40, 0x80, 0xFF }, new[] { colors[17].R, colors[17].G, colors[17].B });
        }

        [Fact]
        public void ColorRulesAndErrors()
        {
            var colors = doc.Colors;
            // Numbers 257 and -1 are refused, while 42 was accepted above.
            Assert.Throws<ArgumentOutOfRangeException>(() => colors[257]);
            Assert.Throws<ArgumentOutOfRangeException>(() => colors[-1]);
            Assert.Throws<ArgumentOutOfRangeException>(() => colors.IndexOfColorNumber(257));
            // Numbers 1 through 16 count as system colours and refuse a new RGB value; number 17
            // accepts one.
            Assert.True(colors[1].IsSystemColor);
            Assert.True(colors[16].IsSystemColor);
            Assert.False(colors[17].IsSystemColor);
            Assert.Throws<NotSupportedException>(() => colors[16].RGB = 1);
            // Number 200 is past the 20 entries the constructor added, and setting its RGB is
            // expected to throw InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => colors[200].RGB = 1);

            var item = colors[17];
            // After Close, a colour wrapper taken earlier, the collection and the document's
            // Colors property are all expected to throw ObjectDisposedException.
            doc.Close();
            Assert.Throws<ObjectDisposedException>(() => item.RGB);
            Assert.Throws<ObjectDisposedException>(() => colors.Count);
            Assert.Throws<ObjectDisposedException>(() => doc.Colors);
        }

        [Fact]
        public void HatchPatterns()
        {
            var hatches = doc.CustomHatchs;
            Assert.Equal(2, hatches.Count);
            Assert.Same(hatches[0], hatches[0]);
            Assert.Equal(7, hatches[0].ID);
            Assert.Equal("Sand", hatches[1].Name);
            Assert.True(hatches[0].IsInUse);
            Assert.False(hatches[1].IsInUse);
            Assert.Same(doc, hatches[1].Document);
            Assert.Equal(1, hatches.IndexOf(hatches[1]));

            hatches[1].Name = "Gravel";
            Assert.Equal("Gravel", hatches[1].Name);
        }

        [Fact]
        public void HatchPatternRulesAndErrors()
        {
            var hatches = doc.CustomHatchs;
            Assert.Throws<ArgumentOutOfRangeException>(() => hatches[2]);
            Assert.Throws<ArgumentOutOfRangeException>(() => hatches[-1]);
            Assert.Throws<ArgumentNullException>(() => hatches.IndexOf(null));

            // A second document has a pattern with the same ID 7. IndexOf is expected to give -1
            // for it, so an equal ID alone does not make a match.
            var other = Module1.CreateDocument();
            Module1.AddHatchPattern(Module1.GetDrawDocument(other), 7, "Brick", false);
            var otherDoc = new DocumentClass(other);
            Assert.Equal(-1, hatches.IndexOf(otherDoc.CustomHatchs[0]));
            otherDoc.Close();

            var sand = hatches[1];
            // The stub frees Sand's entry and removes it from the list. The wrapper taken before
            // is then expected to throw, and the count to drop from 2 to 1.
            Module1.RemoveHatchPattern(draw, 9);
            Assert.Throws<ObjectDisposedException>(() => sand.Name);
            Assert.Equal(1, hatches.Count);
        }

        [Fact]
        public void SummaryInfo()
        {
            var info = doc.SummaryInfo;
            info.Title = "Bridge";
            info.Category = "Civil";
            Assert.Equal("Bridge", info.Title);
            Assert.Equal("Civil", info.Category);
            // Author was never set, so it reads as null.
            Assert.Null(info.Author);

            var properties = info.CustomProperties;
            Assert.Same(properties, info.CustomProperties);
            Assert.Equal(2, properties.Count);
            // Index 2 equals Count and -1 is below zero; both are expected to be refused.
            Assert.Throws<ArgumentOutOfRangeException>(() => properties.RemoveAt(2));
            Assert.Throws<ArgumentOutOfRangeException>(() => properties.RemoveAt(-1));
            properties.RemoveAt(0);
            Assert.Equal(1, properties.Count);
            properties.Clear();
            Assert.Equal(0, properties.Count);
        }

        [Fact]
        public void DimensionSettingsCopyToStylesAndShapes()
        {
            var settings = doc.DimensionSettings;
            Assert.Same(doc, settings.Document);
            Assert.Same(doc.DimensionSettingsStyles, settings.Styles);
            Assert.Equal(1, settings.Styles.Count);
            var style = settings.Styles[0];
            Assert.Equal("Fine", style.Name);

            // The document's dimension setting carries colour 3.
            settings.CopyToShape(Circle);
            Assert.Equal(3, Circle.ColorNumber);

            // The style Fine gives colour 5 and line type 0.
            style.Settings.CopyToShape(Circle);
            Assert.Equal(5, Circle.ColorNumber);
            Assert.Equal(0, Circle.LinetypeNumber);

            // Copying the document's setting over the style makes the style 3, 1, 1, so the circle
            // goes back to colour 3.
            settings.CopyTo(style.Settings);
            style.Settings.CopyToShape(Circle);
            Assert.Equal(3, Circle.ColorNumber);

            // The native setting is changed to 8, 1, 0. After Select, the circle still reads
            // colour 3 and line type 1, the style's values from the earlier CopyTo. So Select is
            // expected to put the style's setting in place over the document's.
            Module1.SetFeatureSetting(draw, FeatureSettingType.Dimension, 8, 1, 0);
            style.Select();
            settings.CopyToShape(Circle);
            Assert.Equal(3, Circle.ColorNumber);
            Assert.Equal(1, Circle.LinetypeNumber);

            Assert.Throws<ArgumentNullException>(() => settings.CopyTo(null));
            Assert.Throws<ArgumentNullException>(() => settings.CopyToShape(null));
        }

        [Fact]
        public void CircleShape()
        {
            var circle = Circle;
            Assert.Equal(1.5, circle.Center.X);
            Assert.Equal(-2.0, circle.Center.Y);
            Assert.Equal(3.0, circle.Radius);
            Assert.Equal(6.0, circle.Diameter);
            // π × 3² = 9π, compared to 10 decimal places.
            Assert.Equal(Math.PI * 9.0, circle.Area, 10);

            // Diameter and radius stay in step: diameter 10 gives radius 5, and radius 2 gives
            // diameter 4.
            circle.Diameter = 10;
            Assert.Equal(5.0, circle.Radius);
            circle.Radius = 2;
            Assert.Equal(4.0, circle.Diameter);

            Assert.Equal(2, circle.ColorNumber);
            Assert.Same(doc.Colors[2], circle.Color);
            // Line type number 1 names the second entry, Dashed, and line width number 1 is the
            // width 0.25.
            Assert.Equal(1, circle.Linetype.Number);
            Assert.Equal("Dashed", circle.Linetype.Name);
            Assert.Equal(0.25, circle.Linewidth.Width);
            Assert.Equal(1, circle.LinewidthNumber);

            // Only feature 0 exists. The stub's GetFeature returns null for number 1, and the
            // wrapper is expected to throw ArgumentOutOfRangeException instead.
            Assert.Throws<ArgumentOutOfRangeException>(() => doc.GetShapeByNumber(1));
            doc.Close();
            Assert.Throws<ObjectDisposedException>(() => circle.Radius);
        }
    }
}
