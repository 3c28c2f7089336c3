/*
 * Dialog bound to the PDF translation view model that records, in Answer, which of its two buttons
 * the user clicked before it closes. Answer keeps its default value if the window is closed any
 * other way. On load, the notice text is built from a localized description, and a privacy-policy
 * hyperlink wired to the view model's ShowPrivacyPolicyCommand replaces the first placeholder in
 * it.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using DeepL.ViewModels.DocumentTranslation.Pdf;
using MrMeeseeks.ResXToViewModelGenerator;

#endregion

namespace DeepL.Views.DocumentTranslation.Pdf
{
    public partial class PdfWrittenAuthorizationRequiredWindow
    {
        /// <summary>
        /// Placeholder searched for literally in the localized description. Only its first
        /// occurrence is replaced by the link.
        /// </summary>
        private static readonly string textSeparator = "{0}";

        private readonly ICurrentTextsViewModel currentTextsViewModel;

        public PdfWrittenAuthorizationRequiredResponse Answer { get; private set; }

        public PdfWrittenAuthorizationRequiredWindow(
            PdfDocumentTranslateViewModel viewModel,
            ICurrentTextsViewModel currentTextsViewModel)
        {
            this.currentTextsViewModel = currentTextsViewModel;

            InitializeComponent();

            DataContext = viewModel;

            // The inlines are appended on each Loaded event.
            Loaded += (d, e) =>
                      {
                          NoticeTextBlock.Inlines.AddRange(BuildPrivacyPolicyTextInlines(viewModel
                              .ShowPrivacyPolicyCommand));
                      };
        }


        private void CancelButton_OnClick(object sender, RoutedEventArgs e)
        {
            Answer = PdfWrittenAuthorizationRequiredResponse.Cancel;
            Close();
        }

        private void VisitButton_OnClick(object sender, RoutedEventArgs e)
        {
            Answer = PdfWrittenAuthorizationRequiredResponse.VisitPrivacyPolicy;
            Close();
        }

        /// <summary>
        /// Splits the description around the placeholder. For example, "Read {0} first." becomes a
        /// Run "Read ", a clickable link holding the privacy policy text, and a Run " first.".
        /// Without a placeholder, the result is one Run: the description, a space, and the privacy
        /// policy text as plain text with no link.
        /// </summary>
        private IEnumerable<Inline> BuildPrivacyPolicyTextInlines(ICommand command)
        {
            var text = currentTextsViewModel.CurrentTexts.doctrans_pdf_written_requirement_description;
            // An ordinal search matches the placeholder character by character, whatever the
            // current culture.
            var index = text.IndexOf(textSeparator, StringComparison.Ordinal);

            if (index >= 0)
            {
                var hyperlink = new Hyperlink { Command = command };
                hyperlink.Inlines.Add(currentTextsViewModel.CurrentTexts.onboarding_privacy_policy);

                return new List<Inline>
                       {
                           new Run(text.Substring(0, index)),
                           hyperlink,
                           new Run(text.Substring(index + textSeparator.Length))
                       };
            }

            return new List<Inline>
                   {
                       new Run($"{text} {currentTextsViewModel.CurrentTexts.onboarding_privacy_policy}")
                   };
        }
    }
}
