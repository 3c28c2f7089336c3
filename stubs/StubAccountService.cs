// Stand-in for the account service (sign-in), which is not rebuilt here. It is logged out unless
// it is told otherwise, and its consent save honours the cancellation token and records the consent.
using System.Threading;
using System.Threading.Tasks;
using DeepL.ViewModels.DocumentTranslation.Pdf;

namespace Stubs
{
    public class StubAccountService : IAccountService
    {
        public bool IsLoggedIn { get; set; }

        public bool HasPdfFeatureConsent { get; private set; }

        public Task SavePdfFeatureConsentAsync(CancellationToken cancellationToken)
        {
            if (cancellationToken.IsCancellationRequested)
            {
                return Task.FromCanceled(cancellationToken);
            }

            HasPdfFeatureConsent = true;
            return Task.CompletedTask;
        }
    }
}
