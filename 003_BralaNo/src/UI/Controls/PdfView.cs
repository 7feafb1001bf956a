/*
 * Forms element describing a PDF to show through three bindable properties: Uri, CropBounds and
 * IsHorizontal. Only Uri announces its changes through UriChanged. For the other two, a renderer
 * reads the values itself or watches PropertyChanged.
 */
using System;
using Xamarin.Forms;

namespace BralaNo.UI.Controls;

/// <summary>
/// Shows the pages of a local PDF file; the platform renderer draws them and listens to UriChanged.
/// </summary>
public class PdfView : View
{
	/// <summary>
	/// Raised with the view as sender after Uri changes to a different value. It is not raised for
	/// the initial default null.
	/// </summary>
	public event EventHandler UriChanged;

	public static readonly BindableProperty UriProperty =
		BindableProperty.Create(nameof(Uri), typeof(string), typeof(PdfView),
			propertyChanged: (bindable, oldValue, newValue) => ((PdfView)bindable).UriChanged?.Invoke(bindable, EventArgs.Empty));

	public static readonly BindableProperty CropBoundsProperty =
		BindableProperty.Create(nameof(CropBounds), typeof(CropBounds), typeof(PdfView), new CropBounds(0, 0, 0, 0));

	public static readonly BindableProperty IsHorizontalProperty =
		BindableProperty.Create(nameof(IsHorizontal), typeof(bool), typeof(PdfView), false);

	public string Uri
	{
		get => (string)GetValue(UriProperty);
		set => SetValue(UriProperty, value);
	}

	public CropBounds CropBounds
	{
		get => (CropBounds)GetValue(CropBoundsProperty);
		set => SetValue(CropBoundsProperty, value);
	}

	public bool IsHorizontal
	{
		get => (bool)GetValue(IsHorizontalProperty);
		set => SetValue(IsHorizontalProperty, value);
	}
}
