/*
 * Checks that ObserveProperty reports only the named property, and that a subscription handed to a
 * composite through DisposeLaterBy stops once the composite is disposed.
 */
using System;
using System.ComponentModel;
using System.Reactive.Disposables;
using DeepL.Utilities.Extensions;
using Xunit;

namespace Tests
{
    public class ExtensionsTests
    {
        private sealed class State : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            public void Raise(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        [Fact]
        public void ObservePropertyFiresForItsPropertyOnlyUntilTheCompositeIsDisposed()
        {
            var state = new State();
            var subscriptions = new CompositeDisposable();
            var fired = 0;
            state.ObserveProperty("IsShrinkMode").Subscribe(_ => fired++).DisposeLaterBy(subscriptions);

            state.Raise("IsShrinkMode");
            Assert.Equal(1, fired);

            // A different property name is filtered out, so the count stays at 1.
            state.Raise("Other");
            Assert.Equal(1, fired);

            // Disposing the composite disposes the subscription, which removes the PropertyChanged
            // handler, so the next raise is not counted.
            subscriptions.Dispose();
            state.Raise("IsShrinkMode");
            Assert.Equal(1, fired);
        }
    }
}
