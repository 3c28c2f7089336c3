/*
 * Checks the PDF view models and the stubs they run on: the strategy commands, the consent save
 * through the account, and the notice texts read from the test assembly's resources.
 */
using System;
using System.Resources;
using System.Threading;
using System.Threading.Tasks;
using DeepL.ViewModels.DocumentTranslation.Pdf;
using DeepL.ViewModels.Helper;
using MrMeeseeks.ResXToViewModelGenerator;
using Stubs;
using Xunit;

namespace Tests
{
    public class PdfTests
    {
        [Fact]
        public void StrategyCommandsSetTheChoiceAndANewViewModelHoldsNoChoice()
        {
            Assert.Equal(PdfTranslateStrategyChoiceResponse.None, new PdfTranslateStrategyChoiceViewModel().ChoiceResponse);

            // Each command runs on a new instance of its own, so neither result depends on the
            // other command having run.
            var keepLayout = new PdfTranslateStrategyChoiceViewModel();
            keepLayout.KeepLayoutCommand.Execute(null);
            Assert.Equal(PdfTranslateStrategyChoiceResponse.KeepLayout, keepLayout.ChoiceResponse);

            var extractText = new PdfTranslateStrategyChoiceViewModel();
            extractText.ExtractTextCommand.Execute(null);
            Assert.Equal(PdfTranslateStrategyChoiceResponse.ExtractText, extractText.ChoiceResponse);
        }

        [Fact]
        public async Task PrivacyConsentIsSavedToTheAccountAndACancelledSaveThrows()
        {
            var account = new StubAccountService { IsLoggedIn = true };
            // The two SimpleCommand instances do nothing; only the account matters for this test.
            var viewModel = new PdfDocumentTranslateViewModel(account, new SimpleCommand(), new SimpleCommand());
            Assert.True(viewModel.IsLoggedIn);

            // The privacy notice answers Canceled on this exception, when its window closes during the save.
            await Assert.ThrowsAnyAsync<OperationCanceledException>(() => viewModel.SavePdfFeatureAccountConsentAsync(new CancellationToken(true)));
            // The stub returns before it records anything when the token is already cancelled, so
            // no consent is stored.
            Assert.False(account.HasPdfFeatureConsent);

            // With no cancellation the stub records the consent and completes at once.
            await viewModel.SavePdfFeatureAccountConsentAsync(CancellationToken.None);
            Assert.True(account.HasPdfFeatureConsent);
        }

        [Fact]
        public void NoticeTextsHoldThePlaceholderForTheirLinkOrName()
        {
            // Reads strings under the base name Texts in the test assembly for the current UI
            // culture.
            var texts = new CurrentTextsViewModel(new ResourceManager("Texts", typeof(PdfTests).Assembly)).CurrentTexts;

            // Each of these texts must keep a {0} placeholder for the link or name that is
            // formatted into it.
            Assert.Contains("{0}", texts.doctrans_pdf_saved_confirmation_description);
            Assert.Contains("{0}", texts.doctrans_pdf_change_settings);
            Assert.Contains("{0}", texts.doctrans_pdf_written_requirement_description);
            Assert.Contains("{0}", texts.doctrans_formality_for_free_info_text);
            // The product suffix must be exactly Pro, not merely present.
            Assert.Equal("Pro", texts.deepl_pro);
            Assert.False(string.IsNullOrWhiteSpace(texts.doctrans_pdf_translation_settings));
            Assert.False(string.IsNullOrWhiteSpace(texts.onboarding_privacy_policy));
        }
    }
}
