/*
 * Abstract linewidth entry in a Document with a fixed Number, a settable Width, and read-only
 * system and layer flags.
 */
namespace ObleTia.WelnoRex
{
	public abstract class LinewidthItem
	{
		public abstract int Number { get; }

		public abstract bool IsSystemLinewidth { get; }

		public abstract bool IsLayerLinewidth { get; }

		public abstract double Width { get; set; }

		public abstract Document Document { get; }
	}
}
