/*
 * Declares the answer each PDF dialog returns and the display interfaces that show those dialogs,
 * one method per notice, so the caller branches on the returned value.
 */
namespace DeepL.ViewModels.DocumentTranslation.Pdf
{
    public enum PdfNoticeResponse
    {
        Canceled,
        Confirmed,
        ConfirmedSaved,
        SaveError
    }

    public enum PdfSaveConfirmationResponse
    {
        Ok,
        Undo
    }

    public enum PdfTeamAdminRestrictionResponse
    {
        Cancel,
        TranslationSettings
    }

    public enum PdfWrittenAuthorizationRequiredResponse
    {
        Cancel,
        VisitPrivacyPolicy
    }

    /// <summary>
    /// None is what a window closed without a choice leaves.
    /// </summary>
    public enum PdfTranslateStrategyChoiceResponse
    {
        None,
        KeepLayout,
        ExtractText
    }

    public interface IDisplayPdfNotice
    {
        PdfNoticeResponse ShowDataPrivacyNotice();
        PdfSaveConfirmationResponse ShowSaveConfirmation();
        /// <summary>
        /// Returns nothing, so this notice gives the caller no answer to branch on.
        /// </summary>
        void ShowPdfTeamRestrictionNotice();
        PdfTeamAdminRestrictionResponse ShowPdfTeamAdminRestrictionNotice();
        PdfWrittenAuthorizationRequiredResponse ShowPdfWrittenAuthorizationRequiredNotice();
    }

    public interface IDisplayPdfTranslateStrategyChoice
    {
        PdfTranslateStrategyChoiceResponse Show();
    }
}
