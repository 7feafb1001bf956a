/*
 * Maps a Gender value to its localized label for one-way display.
 */
using DorraVia.Api.Client.Models;
using BralaNo.Resources.Localization;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace BralaNo.UI.Converters;

public class GenderToStringConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var resultValue = (Gender)value;
        if (resultValue == Gender.Male)
        {
            return AppStrings.Gender_Male;
        }
        else if (resultValue == Gender.Female)
        {
            return AppStrings.Gender_Female;
        }
        // Any value other than Male or Female, including undefined enum numbers, gets the
        // Gender_None label; a null value throws at the cast instead.
        return AppStrings.Gender_None;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
