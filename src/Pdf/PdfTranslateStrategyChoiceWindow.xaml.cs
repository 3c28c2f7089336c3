/*
 * Code-behind for a dialog that uses the passed strategy-choice view model as its DataContext.
 * CloseWindow closes it from whatever routed event it is attached to.
 */
#region

using System.Windows;
using DeepL.ViewModels.DocumentTranslation.Pdf;

#endregion

namespace DeepL.Views.DocumentTranslation.Pdf
{
    public partial class PdfTranslateStrategyChoiceWindow
    {
        public PdfTranslateStrategyChoiceWindow(PdfTranslateStrategyChoiceViewModel viewModel)
        {
            InitializeComponent();

            DataContext = viewModel;
        }

        private void CloseWindow(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
