namespace BralaNo.UI.Controls;

/// <summary>
/// How much to cut from each side of a PDF page before it is shown.
/// </summary>
public class CropBounds
{
	public CropBounds(float left, float right, float top, float bottom)
	{
		Left = left;
		Right = right;
		Top = top;
		Bottom = bottom;
	}

	public float Left { get; }
	public float Right { get; }
	public float Top { get; }
	public float Bottom { get; }
}
