/*
 * Abstract leader shape that combines a point array, arrow styling, a text string with the same
 * font and placement fields as LeadSettings, and int numbers for its colors, linetype and
 * linewidth. Text placement is spread over several independent properties: a free-position flag,
 * an explicit point, vertical position and distance, distance from the last point, and an angle
 * type with an angle.
 */
using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
	public abstract class LeadShape : Shape
	{
		#region プロパティ
		/// <summary>
		/// Points are read and assigned as a whole array; unlike PolylineShape, this type has no
		/// insert or remove for a single point.
		/// </summary>
		public abstract ObleTia.WelnoRex.Geometry.Point2d[] Points { get; set; }

		/// <summary>
		/// TextPositionFree and TextPoint are separate settable properties, so how one affects the
		/// other is left to the derived class.
		/// </summary>
		public abstract bool TextPositionFree { get; set; }
		public abstract ObleTia.WelnoRex.Geometry.Point2d TextPoint { get; set; }

		/// <summary>
		/// 矢印の色
		/// </summary>
		public abstract ColorItem Color { get; set; }
		public abstract LinetypeItem Linetype { get; set; }
		public abstract LinewidthItem Linewidth { get; set; }

		// 矢印タイプ
		public abstract ArrowType ArrowType { get; set; }

		//矢印の大きさ
		public abstract double ArrowSize { get; set; }

		// 文字
		public abstract string Text { get; set; }

		//フォント名
		public abstract string FontName { get; set; }

		//文字色を使うか否か
		public abstract bool UseTextColor { get; set; }
		public abstract ColorItem TextColor { get; set; }

		//太字か否か
		public abstract bool Bold { get; set; }

		//斜体の傾斜度
		public abstract double Slant { get; set; }

		//文字の高さ
		public abstract double FontHeight { get; set; }

		//文字の幅の比
		public abstract double WidthScale { get; set; }

		//文字のスペース
		public abstract double Spacing { get; set; }

		//文字の上下位置
		public abstract LeadTextVerticalPosition TextVerticalPosition { get; set; }

		//文字の上下の移動距離
		public abstract double TextVerticalDistance { get; set; }

		//文字の最後の点からの距離
		public abstract double TextLastpointDistance { get; set; }

		/// <summary>
		/// 線文字の角度の種類
		/// </summary>
		public abstract LeadTextAngleType TextAngleType { get; set; }

		/// <summary>
		/// 線文字の角度
		/// </summary>
		public abstract double TextAngle { get; set; }

		//線文字の下線を引くか否か
		public abstract bool TextUnderline { get; set; }

		//線文字の下線の始点と終点の伸びしろ
		public abstract double TextUnderlineExtension { get; set; }


		//OCADファイルの中のデータ
		public abstract int ColorNumber { get; set; }
		/// <summary>
		/// These numbers are kept apart from the ColorItem, LinetypeItem and LinewidthItem
		/// properties above, and TextColorNumber is kept apart from TextColor.
		/// </summary>
		public abstract int LinetypeNumber { get; set; }
		public abstract int LinewidthNumber { get; set; }
		public abstract int TextColorNumber { get; set; }
		#endregion
	}
}
