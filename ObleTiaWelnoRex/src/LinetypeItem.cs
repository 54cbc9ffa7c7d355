/*
 * Abstract linetype entry in a Document with a fixed Number, a settable Name, Index and Pitches
 * array, and read-only system and layer flags.
 */
using System;

namespace ObleTia.WelnoRex
{
	public abstract class LinetypeItem
	{
		public abstract int Number { get; }

		public abstract string Name { get; set; }

		public abstract int Index { get; set; }

		public abstract Document Document { get; }

		public abstract bool IsSystemLinetype { get; }

		public abstract bool IsLayerLinetype { get; }

		public abstract double[] Pitches { get; set; }
	}
}
