using System;
using System.Globalization;
using Xamarin.Forms;

namespace BralaNo.UI.Converters;

/// <summary>
/// Shows what a flag hides: true becomes false and false becomes true.
/// </summary>
public class ReverseBoolConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return !(bool)value;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
