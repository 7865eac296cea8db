/*
 * Nine image anchor points, a three-by-three grid with AbsoluteMiddle at its center.
 */
namespace PrinoVex.UIFramework {
	public enum ImagePosition {
		TopLeft,
		TopCenter,
		TopRight,
		CenterLeft,
		CenterRight,
		AbsoluteMiddle,
		BottomLeft,
		BottomCenter,
		BottomRight	
	}
}
