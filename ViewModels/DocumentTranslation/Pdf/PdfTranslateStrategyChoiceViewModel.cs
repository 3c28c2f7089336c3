/*
 * Backs the PDF strategy choice with one command per strategy; each command only stores its
 * strategy in ChoiceResponse, so a later command overwrites an earlier one and None stays if
 * neither ran.
 */
using DeepL.ViewModels.Helper;

namespace DeepL.ViewModels.DocumentTranslation.Pdf
{
    /// <summary>
    /// Records the strategy whose command ran; a new instance holds None.
    /// </summary>
    public class PdfTranslateStrategyChoiceViewModel
    {
        public PdfTranslateStrategyChoiceViewModel()
        {
            KeepLayoutCommand = new SimpleCommand(() => ChoiceResponse = PdfTranslateStrategyChoiceResponse.KeepLayout);
            ExtractTextCommand = new SimpleCommand(() => ChoiceResponse = PdfTranslateStrategyChoiceResponse.ExtractText);
        }

        /// <summary>
        /// The private setter leaves the two commands as the only way to change the choice.
        /// </summary>
        public PdfTranslateStrategyChoiceResponse ChoiceResponse { get; private set; } = PdfTranslateStrategyChoiceResponse.None;

        public SimpleCommand KeepLayoutCommand { get; }

        public SimpleCommand ExtractTextCommand { get; }
    }
}
