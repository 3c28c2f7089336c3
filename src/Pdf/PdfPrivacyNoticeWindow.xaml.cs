/*
 * A privacy notice window that resolves to one PdfNoticeResponse in Answer. Confirming while
 * logged in first saves the account consent asynchronously and maps success, cancellation and
 * failure to distinct answers. When the user is logged out, or uses the confirm-once button, it
 * answers Confirmed without saving. Closing the window cancels the shared token, so a pending save
 * is stopped.
 */
using DeepL.Utilities.Logging;
using DeepL.ViewModels.DocumentTranslation.Pdf;
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;

namespace DeepL.Views.DocumentTranslation.Pdf
{
    /// <summary>
    /// Interaction logic for PdfPrivacyNoticeWindow.xaml
    /// </summary>
    public partial class PdfPrivacyNoticeWindow
    {
        public PdfNoticeResponse Answer { get; private set; }

        private readonly PdfDocumentTranslateViewModel viewModel;
        /// <summary>
        /// Shared by the Closing handler and the consent save; cancelling it ends an in-flight save
        /// with OperationCanceledException.
        /// </summary>
        private readonly CancellationTokenSource saveCancel = new CancellationTokenSource();
        private readonly ILogger logger;
        
        public PdfPrivacyNoticeWindow(PdfDocumentTranslateViewModel viewModel, ILogger logger)
        {
            this.logger = logger;
            this.viewModel = viewModel;
            InitializeComponent();
            DataContext = viewModel;
            
            Closing += (d, e) =>
            {
                saveCancel.Cancel();
            };
        }
        
        /// <summary>
        /// Async void because it is an event handler; every exception from the save is caught
        /// inside, so none escapes to the dispatcher.
        /// </summary>
        private async void ConfirmButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (viewModel.IsLoggedIn)
            {
                try
                {
                    // The confirm buttons are disabled while the save is in progress and re-enabled
                    // afterwards whatever the result.
                    ConfirmOnceButton.IsEnabled = ConfirmButton.IsEnabled = ConfirmSaveButton.IsEnabled = false;
                    await viewModel.SavePdfFeatureAccountConsentAsync(saveCancel.Token);
                    Answer = PdfNoticeResponse.ConfirmedSaved;
                }
                catch (OperationCanceledException)
                {
                    // Nothing to do, window was closed while saving.
                    Answer = PdfNoticeResponse.Canceled;
                }
                catch (Exception x)
                {
                    // The failure is logged but not rethrown; the caller learns of it only through
                    // SaveError.
                    logger.Warning("Exception during saveing data privacy policy confirmation: {Exception}", x);
                    Answer = PdfNoticeResponse.SaveError;
                }
                finally
                {
                    ConfirmOnceButton.IsEnabled = ConfirmButton.IsEnabled = ConfirmSaveButton.IsEnabled = true;
                }
            }
            else
            {
                Answer = PdfNoticeResponse.Confirmed;
            }


            // Reached on every path, since each save exception is caught above.
            Close();
        }
        
        private void CancelButton_OnClick(object sender, RoutedEventArgs e)
        {
            Answer = PdfNoticeResponse.Canceled;
            Close();
        }

        /// <summary>
        /// Answers Confirmed without saving, even for a logged-in user.
        /// </summary>
        private void ConfirmOnce_OnClick(object sender, RoutedEventArgs e)
        {
            Answer = PdfNoticeResponse.Confirmed;
            Close();
        }
    }
}
