using System;
using System.ComponentModel;
using System.Reactive;
using System.Reactive.Linq;

namespace DeepL.Utilities.Extensions
{
    public static class NotifyPropertyChangedExtensions
    {
        /// <summary>
        /// Fires on each PropertyChanged of the named property and ignores every other property.
        /// </summary>
        public static IObservable<EventPattern<PropertyChangedEventArgs>> ObserveProperty(this INotifyPropertyChanged source, string propertyName) =>
            Observable
                .FromEventPattern<PropertyChangedEventHandler, PropertyChangedEventArgs>(h => source.PropertyChanged += h, h => source.PropertyChanged -= h)
                .Where(e => e.EventArgs.PropertyName == propertyName);
    }
}
