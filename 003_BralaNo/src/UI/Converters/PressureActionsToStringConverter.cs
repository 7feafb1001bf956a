/*
 * Maps each PressureActions value to a localized description of when a blood pressure reading was
 * taken, for one-way display. Any value without its own case falls back to the enum's own text,
 * which is its name or its number.
 */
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
        // The unboxing cast throws on null or on a boxed value of another type, so the binding
        // must supply a PressureActions value.
        var val = (PressureActions)value;

        // The resource numbers follow the enum's own values, BeforeGoingToBedLyingInBed as 1
        // through Automatically as 10.
        return val switch
        {
            PressureActions.BeforeGoingToBedLyingInBed => AppStrings.PressureAction1,
            PressureActions.InTheMorningAfterSleepingLyingInBed => AppStrings.PressureAction2,
            PressureActions.AfterEating => AppStrings.PressureAction3,
            PressureActions.AfterTakingTheMedicine => AppStrings.PressureAction4,
            PressureActions.AtTheDoctor => AppStrings.PressureAction5,
            PressureActions.AfterACupOfCoffee => AppStrings.PressureAction6,
            PressureActions.AfterDrinkingAlcohol => AppStrings.PressureAction7,
            PressureActions.AfterSmoking => AppStrings.PressureAction8,
            PressureActions.AfterEmotionalStress => AppStrings.PressureAction9,
            PressureActions.Automatically => AppStrings.PressureAction10,
            _ => string.Format("{0}", val),
        };
    }

    /// <inheritdoc/>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Any binding that pushes a value back to its source hits this exception, so bindings that
        // use this converter must stay one-way.
        throw new NotImplementedException();
    }
}
