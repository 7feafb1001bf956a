// Stand-in for XamEffects (not served): the touch colour is kept on the element, and the tap command
// is joined to the element by a tap gesture, so a tap on it runs the command.
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace XamEffects
{
    public static class TouchEffect
    {
        public static readonly BindableProperty ColorProperty =
            BindableProperty.CreateAttached("Color", typeof(Color), typeof(TouchEffect), Color.Default);

        public static Color GetColor(BindableObject view) => (Color)view.GetValue(ColorProperty);
    }

    public static class Commands
    {
        public static readonly BindableProperty TapProperty =
            BindableProperty.CreateAttached("Tap", typeof(ICommand), typeof(Commands), null, propertyChanged: TapChanged);

        public static ICommand GetTap(BindableObject view) => (ICommand)view.GetValue(TapProperty);

        static void TapChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is not View view) return;
            var tap = view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault(g => g.ClassId == nameof(Commands));
            if (tap == null)
            {
                tap = new TapGestureRecognizer { ClassId = nameof(Commands) };
                view.GestureRecognizers.Add(tap);
            }
            tap.Command = (ICommand)newValue;
        }
    }
}
