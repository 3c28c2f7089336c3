using System;
using System.Reactive.Disposables;

namespace DeepL.Utilities.Extensions
{
    public static class DisposableExtensions
    {
        /// <summary>
        /// Hands the disposable to the composite, which disposes it together with the others.
        /// </summary>
        public static void DisposeLaterBy(this IDisposable disposable, CompositeDisposable compositeDisposable) => compositeDisposable.Add(disposable);
    }
}
