/*
 * Code-behind for a dialog that uses the given PDF translation view model as its DataContext. Its
 * cancel button only closes the window and records no result.
 */
#region

using System.Windows;
using DeepL.ViewModels.DocumentTranslation.Pdf;

#endregion

namespace DeepL.Views.DocumentTranslation.Pdf
{
    public partial class PdfTeamRestrictionWindow
    {
        public PdfTeamRestrictionWindow(PdfDocumentTranslateViewModel viewModel)
        {
            InitializeComponent();

            DataContext = viewModel;
        }

        private void CancelButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
