/*
 * A one-way Xamarin.Forms value converter that turns an enum value into display text for bindings.
 * It uses the member's DescriptionAttribute text when one is present and the member name
 * otherwise. ConvertBack throws NotSupportedException.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using System.Reflection;
using System.ComponentModel;

namespace BralaNo.Resources.Localization.Enums
{
    public class EnumToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo language)
        {
            // Non-enum values, including null, produce null rather than an exception.
            if (value == null || value as Enum == null)
            {
                return null;
            }

            var enumValue = value as Enum;
            string stringValue = enumValue.ToString();

            // GetCustomAttribute also matches derived attribute types, so a
            // LocalizedDescriptionAttribute on the member is found, and its resource-backed
            // Description is used.
            var descriptionAttribute = GetAttribute<DescriptionAttribute>(enumValue);
            if (descriptionAttribute != null)
            {
                stringValue = descriptionAttribute.Description;
            }

            return stringValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The field is located by the name from ToString, so the lookup relies on the value
        /// equalling a declared member.
        /// </summary>
        private T GetAttribute<T>(Enum enumValue) where T : Attribute
        {
            return enumValue.GetType()
                .GetTypeInfo()
                .GetDeclaredField(enumValue.ToString())
                .GetCustomAttribute<T>();
        }
    }
}
