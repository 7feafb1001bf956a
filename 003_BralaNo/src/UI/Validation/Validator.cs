using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace BralaNo.UI.Validation
{
    /// <summary>
    /// The errors of the last validation, by property name; XAML reads them as Errors[Property].
    /// </summary>
    public class Validator : INotifyPropertyChanged
    {
        public static readonly ReadOnlyCollection<string> EmptyErrorsCollection = new ReadOnlyCollection<string>(new List<string>());

        private IDictionary<string, ReadOnlyCollection<string>> _errors = new Dictionary<string, ReadOnlyCollection<string>>();

        public event PropertyChangedEventHandler PropertyChanged;

        public ReadOnlyCollection<string> this[string propertyName] =>
            _errors.TryGetValue(propertyName, out var errors) ? errors : EmptyErrorsCollection;

        public bool HasErrors => _errors.Count > 0;

        public ReadOnlyDictionary<string, ReadOnlyCollection<string>> GetAllErrors() =>
            new ReadOnlyDictionary<string, ReadOnlyCollection<string>>(_errors);

        /// <summary>
        /// Replaces every error and refreshes the bindings of the properties whose errors were or
        /// are now set.
        /// </summary>
        public void SetAllErrors(IDictionary<string, ReadOnlyCollection<string>> errors)
        {
            var changed = new HashSet<string>(_errors.Keys);
            changed.UnionWith(errors.Keys);
            _errors = new Dictionary<string, ReadOnlyCollection<string>>(errors);
            foreach (var propertyName in changed)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs($"Item[{propertyName}]"));
            }
        }
    }
}
