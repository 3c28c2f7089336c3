/*
 * Shows a window telling the user that PDF translation is restricted by team admin settings, and
 * records in Answer which button closed it so the caller can read it afterwards. When the window
 * loads, a localized sentence goes into a text block, and its "{0}" marker is replaced by a
 * hyperlink that runs the view model's settings command.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using DeepL.ViewModels.DocumentTranslation.Pdf;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.Views.DocumentTranslation.Pdf
{
    public partial class PdfTeamAdminRestrictionWindow
    {
        /// <summary>
        /// Stays at its default value if the window is closed without either button.
        /// </summary>
        public PdfTeamAdminRestrictionResponse Answer { get; private set; }

        private static readonly string textSeparator = "{0}";
        private readonly ICurrentTextsViewModel currentTextsViewModel;

        public PdfTeamAdminRestrictionWindow(PdfDocumentTranslateViewModel viewModel, ICurrentTextsViewModel currentTextsViewModel)
        {
            this.currentTextsViewModel = currentTextsViewModel;
            InitializeComponent();
            DataContext = viewModel;
            Loaded += (d, e) =>
            {
                TranslationSettingsTextBlock.Inlines.AddRange(BuildTranslationSettingsTextInlines(viewModel.ShowTranslationSettingsCommand));
            };
        }

        private void CancelButton_OnClick(object sender, RoutedEventArgs e)
        {
            Answer = PdfTeamAdminRestrictionResponse.Cancel;
            Close();
        }

        private void Visit_OnClick(object sender, RoutedEventArgs e)
        {
            Answer = PdfTeamAdminRestrictionResponse.TranslationSettings;
            Close();
        }

        private IEnumerable<Inline> BuildTranslationSettingsTextInlines(ICommand command)
        {
            string rawInputText = currentTextsViewModel.CurrentTexts.doctrans_pdf_change_settings;
            // Ordinal search for the literal "{0}" marker, so only the first occurrence is split
            // and culture rules play no part.
            int separatorIndex = rawInputText.IndexOf(textSeparator, StringComparison.Ordinal);
            if (separatorIndex >= 0)
            {
                var hyperlink = new Hyperlink
                {
                    Command = command
                };
                hyperlink.Inlines.Add(currentTextsViewModel.CurrentTexts.doctrans_pdf_translation_settings);
                // For example, "Change your {0} here." becomes the Run "Change your ", the
                // hyperlink, and the Run " here.".
                return new List<Inline>
                {
                    new Run(rawInputText.Substring(0, separatorIndex)),
                    hyperlink,
                    new Run(rawInputText.Substring(separatorIndex + textSeparator.Length))
                };
            }
            // With no marker, the settings text is appended after a space as plain text, so
            // nothing is clickable.
            return new List<Inline>
            {
                new Run(rawInputText + " " + currentTextsViewModel.CurrentTexts.doctrans_pdf_translation_settings)
            };
        }
    }
}
