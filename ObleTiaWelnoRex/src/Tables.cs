/*
 * Abstract table types of a document: colour entries and their collection, line type and line
 * width lookups by number, custom hatches, custom properties, and shape settings with their
 * styles. Entries and collections point back to their Document, and lookups go by a table number
 * that is kept apart from a position in the collection.
 */
namespace ObleTia.WelnoRex
{
    /// <summary>
    /// An entry of the document's colour table.
    /// </summary>
    public abstract class ColorItem
    {
        public abstract int Number { get; }

        public abstract Document Document { get; }

        public abstract bool IsSystemColor { get; }

        public abstract bool IsLayerColor { get; }

        /// <summary>
        /// Red in the low byte, green in the next, blue in the third.
        /// </summary>
        public abstract int RGB { get; set; }

        public abstract byte R { get; }

        public abstract byte G { get; }

        public abstract byte B { get; }
    }

    public abstract class ColorItemCollection
    {
        public abstract ColorItem this[int index] { get; }

        public abstract int Count { get; }

        public abstract ColorItem LayerColor { get; }

        public abstract Document Document { get; }

        /// <summary>
        /// Maps a colour's table number to a position, while the indexer takes a position.
        /// </summary>
        public abstract int IndexOfColorNumber(int colorNumber);

        public abstract ColorItem GetColorByNumber(int colorNumber);
    }

    public abstract class LinetypeItemCollection
    {
        public abstract LinetypeItem GetLinetypeByNumber(int linetypeNumber);
    }

    public abstract class LinewidthItemCollection
    {
        public abstract LinewidthItem GetLinewidthByNumber(int linewidthNumber);
    }

    public abstract class CustomHatchCollection
    {
        public abstract CustomHatch this[int index] { get; }

        public abstract int Count { get; }

        public abstract int IndexOf(CustomHatch hatch);

        public abstract Document Document { get; }
    }

    public abstract class CustomPropertyCollection
    {
        public abstract int Count { get; }

        public abstract void Clear();

        public abstract void RemoveAt(int index);
    }

    /// <summary>
    /// The settings of one kind of shape, of the document or of a style.
    /// </summary>
    public abstract class ShapeSettings
    {
        public abstract Document Document { get; }

        public abstract ShapeSettingsStyleCollection Styles { get; }

        public abstract void CopyToShape(Shape shape);

        public abstract void CopyTo(ShapeSettings setting);
    }

    public abstract class ShapeSettingsStyleCollection
    {
        public abstract ShapeSettingsStyle this[int index] { get; }

        public abstract int Count { get; }
    }
}
