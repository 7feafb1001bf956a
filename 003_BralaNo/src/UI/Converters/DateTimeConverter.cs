/*
 * Turns a DateTime into display text: the localized Today or Yesterday label plus the time for
 * those two days, and a full date-time format for any other day.
 */
using BralaNo.Resources.Localization;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace BralaNo.UI.Converters;

/// <summary>
/// Конвертор кастомизированной строки даты и времени
/// </summary>
public class DateTimeConverter : IValueConverter
{
    /// <inheritdoc/>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var result = string.Empty;
        var dateTimeResult = (DateTime)value;
        var today = DateTime.Today;

        // Only the date parts are compared against the local DateTime.Today. For example, if today
        // is the 10th, a value on the 9th at 14:30 gets the Yesterday label followed by its time.
        if (today == dateTimeResult.Date)
        {
            result = AppStrings.Today + " " + dateTimeResult.ToString(AppStrings.Format_DateTime_To_Time);
        }
        else if (today.AddDays(-1) == dateTimeResult.Date)
        {
            result = AppStrings.Yesterday + " " + dateTimeResult.ToString(AppStrings.Format_DateTime_To_Time);
        }
        else
        {
            result = dateTimeResult.ToString(AppStrings.Format_DateTime_ToString);
        }
        
        return result;
    }

    /// <inheritdoc/>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
