using System.Collections.Generic;

namespace DeepL.ViewModels.DocumentTranslation
{
    /// <summary>
    /// Cancel comes first, so a dialog closed without a button answers Cancel.
    /// </summary>
    public enum FileTooLargeAnswer
    {
        Cancel,
        LearnMore,
        AlternativeLearnMore
    }

    public interface IDisplayFileTooLargeView
    {
        FileTooLargeAnswer ShowGeneric(IEnumerable<string> tooBigFiles);
        FileTooLargeAnswer ShowPdf(bool isLoggedIn, IEnumerable<string> tooBigFiles);
    }

    public interface IFileTooLargeViewModel
    {
        void SendFailedDocumentTranslationStatistic();
    }
}
