/*
 * Code-behind for an overlay shown to free users, which builds its info text from a localized
 * template and hides itself when its gray area is clicked. The template's first "{0}" is replaced
 * by the deepl_pro text in semibold. The formalities view model is both the DataContext and the
 * source of the hide command.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using DeepL.ViewModels.DocumentTranslation.Formality;
using JetBrains.Annotations;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.Views.DocumentTranslation.Formality
{
    /// <summary>
    /// Interaction logic for DocumentFormalityForFreeOverlay.xaml
    /// </summary>
    public partial class DocumentFormalityForFreeOverlay
    {
        private readonly IFormalitiesViewModel formalitiesViewModel;
        private readonly ICurrentTextsViewModel currentTextsViewModel;
        /// <summary>
        /// InitializeComponent must run before anything uses the named TextBlock. Setting
        /// DataContext to the formalities view model lets the markup bind to it.
        /// </summary>
        public DocumentFormalityForFreeOverlay(IFormalitiesViewModel formalitiesViewModel, [NotNull] ICurrentTextsViewModel currentTextsViewModel)
        {
            this.formalitiesViewModel = formalitiesViewModel;
            this.currentTextsViewModel = currentTextsViewModel;
            InitializeComponent();

            DataContext = formalitiesViewModel;

            // The text is built on Loaded rather than here. The old inlines are cleared first,
            // because Loaded can fire more than once and each time would otherwise append another
            // copy.
            Loaded += (_, _) =>
            {
                FormalityForFreeUsersInfoTextBlock.Inlines.Clear();
                FormalityForFreeUsersInfoTextBlock.Inlines.AddRange(BuildFormalityForFreeUsersInfoText());
            };
        }

        private static readonly string infoTextSeparator = "{0}";

        /// <summary>
        /// Splits the template at the first ordinal "{0}". For example, "Use {0} now" yields "Use
        /// ", a semibold deepl_pro run, and " now". Any later "{0}" stays literal. A template with
        /// no placeholder becomes one plain run.
        /// </summary>
        private IEnumerable<Inline> BuildFormalityForFreeUsersInfoText()
        {
            var infoText = currentTextsViewModel.CurrentTexts.doctrans_formality_for_free_info_text;
            var indexOfSeparator = infoText.IndexOf(infoTextSeparator, System.StringComparison.Ordinal);
            if (indexOfSeparator >= 0)
            {
                return new List<Inline>
                {
                    new Run(infoText.Substring(0, indexOfSeparator)),
                    new Run(currentTextsViewModel.CurrentTexts.deepl_pro){FontWeight = FontWeights.SemiBold},
                    new Run(infoText.Substring(indexOfSeparator + infoTextSeparator.Length))
                };
            }

            // This is not supposed to happen
            return new List<Inline> { new Run(infoText) };
        }

        /// <summary>
        /// The null-conditional means a missing view model makes the click do nothing.
        /// </summary>
        private void GrayoutArea_OnMouseDown(object sender, MouseButtonEventArgs e) => 
            formalitiesViewModel?.HideFormalityForFreeOverlayCommand.Execute(null);
    }
}
