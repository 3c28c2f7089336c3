/*
 * Holds the quota types: a display call given the remaining translation count, a view model that
 * keeps that count unchanged, and a quota view model interface that declares no members.
 */
namespace DeepL.ViewModels.DocumentTranslation.Quota
{
    public interface IDocumentTranslateQuotaViewModel
    {
    }

    public interface IDisplayDocumentQuotaReachedView
    {
        void Show(long remainingTranslations);
    }

    public class DocumentQuotaReachedViewModel
    {
        public DocumentQuotaReachedViewModel(long remainingTranslations) => RemainingTranslations = remainingTranslations;

        public long RemainingTranslations { get; }
    }
}
