/*
 * Abstract default settings for lead shapes, in two groups. The arrow group holds type, size,
 * color, linetype and linewidth. The text group holds font, color choice, bold, slant, height,
 * width scale, spacing, vertical placement, distance from the last point, angle and underline. It
 * matches the styling fields of LeadShape but has no points, text string, text position or int
 * numbers.
 */
namespace ObleTia.WelnoRex
{
	public abstract class LeadSettings : ShapeSettings
	{
		#region 矢印

		public abstract ArrowType ArrowType { get; set; }

		public abstract double ArrowSize { get; set; }

		public abstract ColorItem Color { get; set; }
		public abstract LinetypeItem Linetype { get; set; }
		public abstract LinewidthItem Linewidth { get; set; }

		#endregion

		#region テキスト

		public abstract string FontName { get; set; }

		public abstract bool UseTextColor { get; set; }
		public abstract ColorItem TextColor { get; set; }

		public abstract bool Bold { get; set; }

		public abstract double Slant { get; set; }

		/// <summary>
		/// 文字の高さ
		/// </summary>
		public abstract double FontHeight { get; set; }

		public abstract double WidthScale { get; set; }

		public abstract double Spacing { get; set; }

		public abstract LeadTextVerticalPosition TextVerticalPosition { get; set; }

		public abstract double TextVerticalDistance { get; set; }

		public abstract double TextLastpointDistance { get; set; }

		public abstract LeadTextAngleType TextAngleType { get; set; }

		public abstract double TextAngle { get; set; }
		public abstract bool TextUnderline { get; set; }
		public abstract double TextUnderlineExtension { get; set; }

		#endregion
	}
}
