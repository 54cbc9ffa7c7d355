/*
 * Abstract hatch shape with a settable anchor Point and every styling field of HatchSettings. It
 * adds a scale and rotation for the custom hatch, int numbers for its colors, linetype and
 * linewidth, and a get-only outer region with a collection of inner regions.
 */
using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
	public abstract class HatchShape : Shape
	{
		public abstract ObleTia.WelnoRex.Geometry.Point2d Point { get; set; }

		public abstract HatchType HatchType { get; set; }//線か面の状態

		public abstract bool ShowRegion { get; set; }//外側の線

		public abstract ColorItem RegionColor { get; set; }//領域色
		public abstract LinetypeItem RegionLinetype { get; set; }//領域線種
		public abstract LinewidthItem RegionLinewidth { get; set; }//領域線幅

		public abstract HatchPatternType PatternType { get; set; }//ハッチパタンの種類
		public abstract ColorItem ForegroundColor { get; set; }//手前
		public abstract ColorItem BackgroundColor { get; set; }//背景
		public abstract float Transparency { get; set; }//透明度
		public abstract CustomHatch CustomHatch { get; set; }//カスタムハッチ

		public abstract double CustomHatchScale { get; set; }//カスタムハッチの倍率
		public abstract double CustomHatchAngle { get; set; }//カスタムハッチの回転角


		//ocadデータ用
		public abstract int RegionColorNumber { get; set; }//領域色
		/// <summary>
		/// Each int number is a separate abstract property next to the matching item property
		/// above, so whether setting one updates the other is left to the derived class.
		/// </summary>
		public abstract int RegionLinetypeNumber { get; set; }//領域線種
		public abstract int RegionLinewidthNumber { get; set; }//領域線幅
		public abstract int ForegroundColorNumber { get; set; }//手前
		public abstract int BackgroundColorNumber { get; set; }//背景

		public abstract bool ReverseColor { get; set; }

		/// <summary>
		/// Both region members are get-only, so callers cannot assign a new outer region or a new
		/// inner collection through this type.
		/// </summary>
		public abstract RegionShape OuterRegion { get; }//外回り
		public abstract HatchInnerRegionShapeCollection InnerRegions { get; }//内回り
	}
}
