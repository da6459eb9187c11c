using System;
using System.ComponentModel;
using System.Linq;

namespace Aldario.Common.NotifyPropertyChangedExtensions {
    public static class NotifyPropertyChangedExtensions {
        /// <summary>
        /// Set a property and (if required) raise the <see cref="INotifyPropertyChanged.PropertyChanged" /> event for that property.
        /// </summary>
        /// <remarks>
        /// This was built for private setter or mutatable properties.
        /// Still wraps up the need into an extension method.
        /// </remarks>
        public static bool SetProperty<T>(this INotifyPropertyChangedExtendable obj, ref T field, T value, string propertyName, params string[] additionalPropertyNames) {
            if (SetPropertyRequired(obj, field, value)) {
                field = value;
                // Additional names are raised first and the main property last; null names are
                // dropped, so passing null as propertyName raises only the extras.
                obj.NotifyChanged(additionalPropertyNames.Concat(new[] { propertyName }).Where(p => p != null).ToArray());

                return true;
            }

            return false;
        }

        public static bool SetPropertyRequired<T>(this INotifyPropertyChangedExtendable obj, T field, T value) {
            // Uses the field's own Equals, so custom equality decides; a null field differs from
            // any non-null value, and two nulls count as equal.
            return (field != null && !field.Equals(value)) || (field == null && value != null);
        }

        public static void NotifyChanged(this INotifyPropertyChangedExtendable obj, params string[] propertyNames) {
            foreach(var p in propertyNames) {
                obj.OnPropertyChanged(new PropertyChangedEventArgs(p));
            }
        }
    }

    /// <summary>
    /// Lets the extension methods raise PropertyChanged, which outside code cannot invoke directly.
    /// </summary>
    public interface INotifyPropertyChangedExtendable : INotifyPropertyChanged {
        void OnPropertyChanged(PropertyChangedEventArgs e);
    }
}
