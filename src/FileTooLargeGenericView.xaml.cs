/*
 * A window that binds the supplied view model, attaches itself to the currently active window, and
 * records in Answer which of its two buttons closed it. On each Loaded event it asks the view
 * model to send a failed-document-translation statistic. Both event subscriptions live in one
 * composite, and the Unloaded event disposes that composite, which ends both subscriptions
 * together.
 */
using DeepL.ViewModels.DocumentTranslation;
using DeepL.Views.Helper;
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows;
using static DeepL.Utilities.Extensions.DisposableExtensions;

namespace DeepL.Views.DocumentTranslation
{
    /// <summary>
    /// Interaction logic for FileTooLargeGenericView.xaml
    /// </summary>
    public partial class FileTooLargeGenericView
    {
        /// <summary>
        /// Stays at the enum's default value if the window is closed by any means other than its
        /// two buttons.
        /// </summary>
        public FileTooLargeAnswer Answer { get; private set; }

        public FileTooLargeGenericView(IFileTooLargeViewModel viewModel, ICurrentActiveWindow currentActiveWindow)
        {
            Owner = currentActiveWindow.GetCurrentActiveWindow();
            InitializeComponent();
            DataContext = viewModel;

            var disposables = new CompositeDisposable();   
            Observable.FromEventPattern<RoutedEventArgs>(this, nameof(Loaded))
                .Subscribe(_ => viewModel.SendFailedDocumentTranslationStatistic())
                .DisposeLaterBy(disposables);
            Observable.FromEventPattern<RoutedEventArgs>(this, nameof(Unloaded))
                .Subscribe(_ => disposables.Dispose())
                .DisposeLaterBy(disposables);
        }

        private void OnCancelButton(object sender, RoutedEventArgs e)
        {
            Answer = FileTooLargeAnswer.Cancel;
            Close();
        }

        private void OnLearnMoreButton(object sender, RoutedEventArgs e)
        {
            Answer = FileTooLargeAnswer.LearnMore;
            Close();
        }
    }
}
