using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace DeepL.ViewModels.DocumentTranslation.Pdf
{
    /// <summary>
    /// Serves the PDF notices. The two commands come from the caller, which owns the settings page
    /// and the privacy policy page.
    /// </summary>
    public class PdfDocumentTranslateViewModel
    {
        private readonly IAccountService account;

        public PdfDocumentTranslateViewModel(IAccountService account, ICommand showTranslationSettingsCommand, ICommand showPrivacyPolicyCommand)
        {
            this.account = account;
            ShowTranslationSettingsCommand = showTranslationSettingsCommand;
            ShowPrivacyPolicyCommand = showPrivacyPolicyCommand;
        }

        public bool IsLoggedIn => account.IsLoggedIn;

        public ICommand ShowTranslationSettingsCommand { get; }

        public ICommand ShowPrivacyPolicyCommand { get; }

        public Task SavePdfFeatureAccountConsentAsync(CancellationToken cancellationToken) => account.SavePdfFeatureConsentAsync(cancellationToken);
    }
}
