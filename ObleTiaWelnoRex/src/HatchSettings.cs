/*
 * Abstract hatch settings holding the fields HatchShape also has: hatch type, region outline
 * style, pattern, foreground and background colors, transparency, custom hatch and color reversal.
 * Unlike HatchShape, it has no anchor point, no custom hatch scale or angle, no int color numbers
 * and no region geometry.
 */
using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
	public abstract class HatchSettings : ShapeSettings
	{
		public abstract HatchType HatchType {get; set;}

		public abstract bool ShowRegion {get; set;}

		public abstract ColorItem RegionColor {get; set;}
		public abstract LinetypeItem RegionLinetype {get; set;}
		public abstract LinewidthItem RegionLinewidth {get; set;}

		public abstract HatchPatternType PatternType {get; set;}
		public abstract ColorItem ForegroundColor {get; set;}
		public abstract ColorItem BackgroundColor {get; set;}
		public abstract float Transparency {get; set;}
		public abstract CustomHatch CustomHatch {get; set;}

		public abstract bool ReverseColor {get;set;}
	}
}
