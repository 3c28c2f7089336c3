/*
 * Same behaviour as the free variant: the window is bound to the view model, owned by the active
 * window, and closed by one of three buttons, each of which sets Answer first.
 */
using DeepL.ViewModels.DocumentTranslation;
using DeepL.Views.Helper;
using System.Windows;

namespace DeepL.Views.DocumentTranslation.Pdf
{
    /// <summary>
    /// Interaction logic for FileTooLargePdfProView.xaml
    /// </summary>
    public partial class FileTooLargePdfProView
    {
        /// <summary>
        /// Left at the enum default when the window is closed by anything other than its buttons.
        /// </summary>
        public FileTooLargeAnswer Answer { get; private set; }

        public FileTooLargePdfProView(IFileTooLargeViewModel viewModel, ICurrentActiveWindow currentActiveWindow)
        {
            Owner = currentActiveWindow.GetCurrentActiveWindow();
            InitializeComponent();
            DataContext = viewModel;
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

        /// <summary>
        /// The extract-text button maps to AlternativeLearnMore.
        /// </summary>
        private void OnExtractTextButton(object sender, RoutedEventArgs e)
        {
            Answer = FileTooLargeAnswer.AlternativeLearnMore;
            Close();
        }


    }
}
