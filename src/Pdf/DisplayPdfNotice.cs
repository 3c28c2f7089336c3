/*
 * Shows PDF-related notice dialogs modally, each owned by whichever window is active at the moment
 * of the call. Every method follows the same order: build a fresh window through its injected
 * factory, set Owner, block in ShowDialog until the user closes it, then read the window's Answer
 * property. A new window is needed per call because a closed WPF window cannot be shown again. The
 * team restriction notice is the only one whose result is not returned.
 */
using System;
using DeepL.ViewModels.DocumentTranslation.Pdf;
using DeepL.Views.Helper;

namespace DeepL.Views.DocumentTranslation.Pdf
{
    /// <summary>
    /// Class reponsible for displaying Pdf notices.
    /// </summary>
    internal class DisplayPdfNotice : IDisplayPdfNotice
    {
        /// <summary>
        /// Queried on every call, so the owner follows whichever window is active at that time
        /// rather than at construction.
        /// </summary>
        private readonly ICurrentActiveWindow currentActiveWindow;
        /// <summary>
        /// Factories rather than window instances, so each show gets its own window object.
        /// </summary>
        private readonly Func<PdfPrivacyNoticeWindow> pdfPrivacyNoticeWindowFactory;
        private readonly Func<PdfSaveConfirmationWindow> pdfSaveConfirmationWindowFactory;
        private readonly Func<PdfTeamRestrictionWindow> pdfTeamRestrictionWindowFactory;
        private readonly Func<PdfTeamAdminRestrictionWindow> pdfTeamAdminRestrictionWindowFactory;
        private readonly Func<PdfWrittenAuthorizationRequiredWindow> pdfWrittenAuthorizationRequiredWindowFactory;

        public DisplayPdfNotice(ICurrentActiveWindow currentActiveWindow, 
            Func<PdfPrivacyNoticeWindow> pdfPrivacyNoticeWindowFactory,
            Func<PdfSaveConfirmationWindow> pdfSaveConfirmationWindowFactory,
            Func<PdfTeamRestrictionWindow> pdfTeamRestrictionWindowFactory,
            Func<PdfTeamAdminRestrictionWindow> pdfTeamAdminRestrictionWindowFactory,
            Func<PdfWrittenAuthorizationRequiredWindow> pdfWrittenAuthorizationRequiredWindowFactory)
        {
            this.currentActiveWindow = currentActiveWindow;
            this.pdfPrivacyNoticeWindowFactory = pdfPrivacyNoticeWindowFactory;
            this.pdfSaveConfirmationWindowFactory = pdfSaveConfirmationWindowFactory;
            this.pdfTeamRestrictionWindowFactory = pdfTeamRestrictionWindowFactory;
            this.pdfTeamAdminRestrictionWindowFactory = pdfTeamAdminRestrictionWindowFactory;
            this.pdfWrittenAuthorizationRequiredWindowFactory = pdfWrittenAuthorizationRequiredWindowFactory;
        }

        /// <summary>
        /// Shows the <c>PdfPrivacyNoticeWindow</c> to the user.
        /// </summary>
        public PdfNoticeResponse ShowDataPrivacyNotice()
        {
            var pdfPrivacyNoticeWindow = pdfPrivacyNoticeWindowFactory();
            // Owner is set before ShowDialog so the dialog stays above its owner and is minimized
            // along with it.
            pdfPrivacyNoticeWindow.Owner = currentActiveWindow.GetCurrentActiveWindow();
            // Returns only after the window closes, so the Answer read below already holds the
            // user's choice.
            pdfPrivacyNoticeWindow.ShowDialog();

            return pdfPrivacyNoticeWindow.Answer;
        }

        /// <summary>
        /// Shows the <c>PdfSaveConfirmationWindow</c> to the user.
        /// </summary>
        public PdfSaveConfirmationResponse ShowSaveConfirmation()
        {
            var pdfSaveConfirmationWindow = pdfSaveConfirmationWindowFactory();
            pdfSaveConfirmationWindow.Owner = currentActiveWindow.GetCurrentActiveWindow();
            pdfSaveConfirmationWindow.ShowDialog();

            return pdfSaveConfirmationWindow.Answer;
        }

        /// <summary>
        /// Shows the <c>PdfTeamRestrictionWindow</c> to the user.
        /// </summary>
        public void ShowPdfTeamRestrictionNotice()
        {
            var pdfTeamRestrictionWindow = pdfTeamRestrictionWindowFactory();
            pdfTeamRestrictionWindow.Owner = currentActiveWindow.GetCurrentActiveWindow();
            // No Answer is read here; the method simply returns once the dialog closes.
            pdfTeamRestrictionWindow.ShowDialog();
        }

        /// <summary>
        /// Shows the <c>PdfTeamAdminRestrictionWindow</c> to the user.
        /// </summary>
        public PdfTeamAdminRestrictionResponse ShowPdfTeamAdminRestrictionNotice()
        {
            var pdfTeamAdminRestrictionWindow = pdfTeamAdminRestrictionWindowFactory();
            pdfTeamAdminRestrictionWindow.Owner = currentActiveWindow.GetCurrentActiveWindow();
            pdfTeamAdminRestrictionWindow.ShowDialog();

            // The value comes from the closed window, whose properties stay readable after Close,
            // just as for the privacy notice.
            return pdfTeamAdminRestrictionWindow.Answer;
        }

        /// <summary>
        /// Shows the <c>PdfWrittenAuthorizationRequiredWindow</c> to the user.
        /// </summary>
        public PdfWrittenAuthorizationRequiredResponse ShowPdfWrittenAuthorizationRequiredNotice()
        {
            var pdfWrittenAuthorizationRequiredWindow = pdfWrittenAuthorizationRequiredWindowFactory();
            pdfWrittenAuthorizationRequiredWindow.Owner = currentActiveWindow.GetCurrentActiveWindow();
            pdfWrittenAuthorizationRequiredWindow.ShowDialog();

            return pdfWrittenAuthorizationRequiredWindow.Answer;
        }
    }
}
