/*
 * Abstract drawing layer that can be nested: it exposes ChildLayers, a parent through ParetLayer,
 * its Document, line styling, DisplayOrder and visibility state. Visible and Editable are
 * read-only here, while Hide, Printable and State are settable.
 */
namespace ObleTia.WelnoRex
{
	public abstract class Layer
	{
		/// <summary>
		/// This is a const, so its value is compiled into each caller, and changing it means
		/// rebuilding those callers.
		/// </summary>
		public const int EmptyLayerID = 0;

		public abstract int ID { get; }

		public abstract string Name { get; set; }

		public abstract bool IsEmpty { get; }

		public abstract bool IsGroup { get; }

		public abstract bool IsCurrent { get; }

		public abstract ColorItem Color { get; set; }

		public abstract LinetypeItem Linetype { get; set; }

		public abstract LinewidthItem Linewidth { get; set; }

		public abstract int DisplayOrder { get; }

		public abstract bool Editable { get; }

		public abstract bool Visible { get; }

		public abstract bool Printable { get; set; }

		public abstract bool Hide { get; set; }

		public abstract ShapeState State { get; set; }

		public abstract LayerCollection ChildLayers { get; }

		public abstract Layer ParetLayer { get; }

		public abstract Document Document { get; }
	}
}
