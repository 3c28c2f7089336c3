/*
 * Asks the user for a PDF translation strategy in a modal window and returns the choice. A fresh
 * view model and a fresh window are built on each call, and the window is owned by the currently
 * active window.
 */
using System;
using DeepL.ViewModels.DocumentTranslation.Pdf;
using DeepL.Views.Helper;

namespace DeepL.Views.DocumentTranslation.Pdf
{
    /// <summary>
    /// Class reponsible for displaying PdfTranslateStrategyChoiceWindow.
    /// </summary>
    internal class DisplayPdfTranslateStrategyChoice : IDisplayPdfTranslateStrategyChoice
    {
        private readonly ICurrentActiveWindow currentActiveWindow;
        private readonly Func<PdfTranslateStrategyChoiceViewModel> pdfStrategyChoiceViewModelFactory;
        private readonly Func<PdfTranslateStrategyChoiceViewModel, PdfTranslateStrategyChoiceWindow> pdfStrategyChoiceWindowFactory;

        public DisplayPdfTranslateStrategyChoice(
            ICurrentActiveWindow currentActiveWindow,
            Func<PdfTranslateStrategyChoiceViewModel> pdfStrategyChoiceViewModelFactory,
            Func<PdfTranslateStrategyChoiceViewModel, PdfTranslateStrategyChoiceWindow> pdfStrategyChoiceWindowFactory)
        {
            this.currentActiveWindow = currentActiveWindow;
            this.pdfStrategyChoiceViewModelFactory = pdfStrategyChoiceViewModelFactory;
            this.pdfStrategyChoiceWindowFactory = pdfStrategyChoiceWindowFactory;
        }

        /// <summary>
        /// Shows the TranslationChoice window to the user asking for the preferred translation strategy and returns the answer.
        /// </summary>
        public PdfTranslateStrategyChoiceResponse Show()
        {
            var pdfStrategyChoiceViewModel = pdfStrategyChoiceViewModelFactory();
            // The window is built around this exact view model instance, so the choice the window
            // records lands where Show reads it afterwards.
            var pdfStrategyChoiceWindow = pdfStrategyChoiceWindowFactory(pdfStrategyChoiceViewModel);
            pdfStrategyChoiceWindow.Owner = currentActiveWindow.GetCurrentActiveWindow();
            pdfStrategyChoiceWindow.ShowDialog();

            // The answer is taken from the view model, not the window, after ShowDialog has
            // returned.
            return pdfStrategyChoiceViewModel.ChoiceResponse;
        }
    }
}
