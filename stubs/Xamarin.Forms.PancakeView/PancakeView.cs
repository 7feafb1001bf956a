// Stand-in for Xamarin.Forms.PancakeView (not served): a ContentView that keeps its corners, border
// and shadow; nothing is drawn here.
using Xamarin.Forms;

namespace Xamarin.Forms.PancakeView
{
    public class PancakeView : ContentView
    {
        public static readonly BindableProperty CornerRadiusProperty =
            BindableProperty.Create(nameof(CornerRadius), typeof(CornerRadius), typeof(PancakeView), default(CornerRadius));
        public static readonly BindableProperty BorderProperty =
            BindableProperty.Create(nameof(Border), typeof(Border), typeof(PancakeView));
        public static readonly BindableProperty ShadowProperty =
            BindableProperty.Create(nameof(Shadow), typeof(DropShadow), typeof(PancakeView));

        public CornerRadius CornerRadius
        {
            get => (CornerRadius)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }

        public Border Border
        {
            get => (Border)GetValue(BorderProperty);
            set => SetValue(BorderProperty, value);
        }

        public DropShadow Shadow
        {
            get => (DropShadow)GetValue(ShadowProperty);
            set => SetValue(ShadowProperty, value);
        }
    }

    /// <summary>
    /// Thickness and Color are plain properties here, so bindings to them never update, whereas
    /// PancakeView declares them as bindable properties.
    /// </summary>
    public class Border : BindableObject
    {
        public int Thickness { get; set; }
        public Color Color { get; set; }
    }

    public class DropShadow : BindableObject
    {
        public float BlurRadius { get; set; }
    }
}
