using System.Threading;
using System.Threading.Tasks;

namespace DeepL.ViewModels.DocumentTranslation.Pdf
{
    /// <summary>
    /// The signed-in account: its login state and where the PDF feature consent is saved.
    /// </summary>
    public interface IAccountService
    {
        bool IsLoggedIn { get; }

        Task SavePdfFeatureConsentAsync(CancellationToken cancellationToken);
    }
}
