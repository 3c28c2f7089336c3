/*
 * A confirmation window that returns Undo or Ok in Answer, with Ok as the default when it is
 * closed without a button. On load it fills a text block from a localized description and turns
 * the description's {0} placeholder into a hyperlink that runs the view model's
 * translation-settings command.
 */
using DeepL.ViewModels.DocumentTranslation.Pdf;
using MrMeeseeks.ResXToViewModelGenerator;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;

namespace DeepL.Views.DocumentTranslation.Pdf
{
    /// <summary>
    /// Interaction logic for PdfSaveConfirmationWindow.xaml
    /// </summary>
    public partial class PdfSaveConfirmationWindow
    {
        /// <summary>
        /// Placeholder marking where the settings link goes; it is matched ordinally, and only its
        /// first occurrence is used.
        /// </summary>
        private static readonly string textSeparator = "{0}";
        public PdfSaveConfirmationResponse Answer { get; private set; } = PdfSaveConfirmationResponse.Ok;
        private readonly ICurrentTextsViewModel currentTextsViewModel;
                
        public PdfSaveConfirmationWindow(PdfDocumentTranslateViewModel viewModel, ICurrentTextsViewModel currentTextsViewModel)
        {
            this.currentTextsViewModel = currentTextsViewModel;
            InitializeComponent();
            DataContext = viewModel;

            Loaded += (d, e) =>
            {
                // Built on Loaded, after InitializeComponent has created the named text block.
                TranslationSettingsTextBlock.Inlines.AddRange(BuildTranslationSettingsTextInlines(viewModel.ShowTranslationSettingsCommand));
            };
        }
        
        private void UndoButton_OnClick(object sender, RoutedEventArgs e)
        {
            Answer = PdfSaveConfirmationResponse.Undo;
            Close();
        }

        private void OkButton_OnClick(object sender, RoutedEventArgs e)
        {
            Answer = PdfSaveConfirmationResponse.Ok;
            Close();
        }

        private IEnumerable<Inline> BuildTranslationSettingsTextInlines(ICommand command)
        {
            var text = currentTextsViewModel.CurrentTexts.doctrans_pdf_saved_confirmation_description;
            // Example: for "Saved. Change {0} any time." the result is a run "Saved. Change ", a
            // hyperlink with the settings label, and a run " any time."; text without {0} becomes
            // a single run with the label appended after a space, and no link.
            var placeholderIndex = text.IndexOf(textSeparator, StringComparison.Ordinal);
            return placeholderIndex >= 0
                ? new List<Inline>()
                {
                    new Run(text.Substring(0, placeholderIndex)),
                    new Hyperlink()
                    {
                        Command = command,
                        Inlines = { currentTextsViewModel.CurrentTexts.doctrans_pdf_translation_settings}
                    },
                    new Run(text.Substring(placeholderIndex + textSeparator.Length))
                }
                : new List<Inline>()
                {
                    new Run(text + " " + currentTextsViewModel.CurrentTexts.doctrans_pdf_translation_settings)
                };
        }
    }
}
