/*
 * Declares an attached bindable property that holds a read-only list of error strings on any
 * bindable object. Static Get and Set accessors let code and XAML read and assign it.
 */
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace BralaNo.UI.Validation
{
    public static class Validation
    {
        /// <summary>
        /// Until a value is set, an element reads Validator.EmptyErrorsCollection as its default,
        /// and OnPropertyErrorsChanged is registered as the change callback.
        /// </summary>
        public static readonly BindableProperty ErrorsProperty =
            BindableProperty.CreateAttached (
                "Errors",
                typeof (ReadOnlyCollection<string>),
                typeof (Validation),
                Validator.EmptyErrorsCollection,
                propertyChanged: OnPropertyErrorsChanged);

        public  static ReadOnlyCollection<string> GetErrors (BindableObject element)
        {
            return (ReadOnlyCollection<string>) element.GetValue (ErrorsProperty);
        }

        public static void SetErrors (BindableObject element, ReadOnlyCollection<string> value)
        {
            element.SetValue (ErrorsProperty, value);
        }

        private static void OnPropertyErrorsChanged (
            BindableObject element, object oldValue, object newValue)
        {
            if (element as View == null || oldValue == null)
                return;
        }
    }
}
