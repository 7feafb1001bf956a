/*
 * Vertical stack of two labels that mirror Title and Subtitle. Each bindable property's changed
 * callback copies the new string into its label, so setting or binding the property updates the
 * shown text.
 */
using Xamarin.Forms;

namespace BralaNo.UI.Controls;

/// <summary>
/// A two-line navigation bar title: the title over a smaller subtitle.
/// </summary>
public class NavigationTitleView : StackLayout
{
	/// <summary>
	/// The static callback reaches the instance's _title label. The field initializers create that
	/// label before any value can be set on the view.
	/// </summary>
	public static readonly BindableProperty TitleProperty =
		BindableProperty.Create(nameof(Title), typeof(string), typeof(NavigationTitleView),
			propertyChanged: (bindable, oldValue, newValue) => ((NavigationTitleView)bindable)._title.Text = (string)newValue);

	public static readonly BindableProperty SubtitleProperty =
		BindableProperty.Create(nameof(Subtitle), typeof(string), typeof(NavigationTitleView),
			propertyChanged: (bindable, oldValue, newValue) => ((NavigationTitleView)bindable)._subtitle.Text = (string)newValue);

	/// <summary>
	/// Bold title. The subtitle below it keeps the default style but at font size 12.
	/// </summary>
	private readonly Label _title = new Label { FontAttributes = FontAttributes.Bold };
	private readonly Label _subtitle = new Label { FontSize = 12 };

	public NavigationTitleView()
	{
		// Zero spacing keeps the subtitle right under the title, and the stack is centred
		// vertically in the bar.
		Spacing = 0;
		VerticalOptions = LayoutOptions.Center;
		Children.Add(_title);
		Children.Add(_subtitle);
	}

	public string Title
	{
		get => (string)GetValue(TitleProperty);
		set => SetValue(TitleProperty, value);
	}

	public string Subtitle
	{
		get => (string)GetValue(SubtitleProperty);
		set => SetValue(SubtitleProperty, value);
	}
}
