/*
 * Abstract custom hatch with a fixed ID, a renamable Name, its Document and an in-use flag.
 */
namespace ObleTia.WelnoRex
{
	public abstract class CustomHatch
	{
		public abstract int ID { get; }

		public abstract string Name { get; set; }

		public abstract Document Document { get; }

		public abstract bool IsInUse { get; }
	}
}
