/*
 * Shows the quota-reached window modally for a given count of remaining translations, owned by the
 * currently active window.
 */
using System;
using DeepL.ViewModels.DocumentTranslation.Quota;
using DeepL.Views.Helper;

namespace DeepL.Views.DocumentTranslation.Quota
{
    public class DisplayDocumentQuotaReachedView : IDisplayDocumentQuotaReachedView
    {
        private readonly Func<long, DocumentQuotaReachedViewModel> viewModelFactory;
        private readonly Func<DocumentQuotaReachedViewModel, DocumentQuotaReachedView> viewFactory;
        private readonly ICurrentActiveWindow currentActiveWindow;

        public DisplayDocumentQuotaReachedView(
            ICurrentActiveWindow currentActiveWindow,
            Func<long, DocumentQuotaReachedViewModel> viewModelFactory,
            Func<DocumentQuotaReachedViewModel, DocumentQuotaReachedView> viewFactory)
        {
            this.currentActiveWindow = currentActiveWindow;
            this.viewModelFactory = viewModelFactory;
            this.viewFactory = viewFactory;
        }

        public void Show(long remainingTranslations)
        {
            // The remaining count goes only into the view model factory; the window receives it
            // through that view model, and a fresh pair is made on every call.
            var viewModel = viewModelFactory(remainingTranslations);
            var window = viewFactory(viewModel);
            window.Owner = currentActiveWindow.GetCurrentActiveWindow();
            // Blocks until the window closes; nothing is returned to the caller.
            window.ShowDialog();
        }
    }
}
