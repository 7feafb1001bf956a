using DorraVia.Api.Client.Models;
using BralaNo.Resources.Localization;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace BralaNo.UI.Converters;

/// <summary>
/// Конвертер действия измерения давления в строку
/// </summary>
public class PressureActionsToStringConverter : IValueConverter
{
    /// <inheritdoc/>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Cast throws on null or a boxed value of another type, so the binding must supply a
        // PressureActions.
        var val = (PressureActions)value;

        // The resource numbers follow the case order here, Up as 1 through Stop as 10, not the
        // enum's own values.
        return val switch
        {
            PressureActions.Up => AppStrings.PressureAction1,
            PressureActions.Down => AppStrings.PressureAction2,
            PressureActions.Error => AppStrings.PressureAction3,
            PressureActions.Connect => AppStrings.PressureAction4,
            PressureActions.Disconnect => AppStrings.PressureAction5,
            PressureActions.NoSensor => AppStrings.PressureAction6,
            PressureActions.Algorithm => AppStrings.PressureAction7,
            PressureActions.Syncro => AppStrings.PressureAction8,
            PressureActions.Start => AppStrings.PressureAction9,
            PressureActions.Stop => AppStrings.PressureAction10,
            _ => string.Format("{0}", val),
        };
    }

    /// <inheritdoc/>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
