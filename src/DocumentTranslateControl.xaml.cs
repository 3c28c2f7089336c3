/*
 * Hosts the document translation control and binds its XAML to a data context holding the quota,
 * translation and formality view models.
 */
using System.Windows.Controls;
using DeepL.ViewModels.DocumentTranslation;
using DeepL.ViewModels.DocumentTranslation.Formality;
using DeepL.ViewModels.DocumentTranslation.Quota;

namespace DeepL.Views.DocumentTranslation
{
    /// <summary>
    /// Interaction logic for DocumentTranslateControl.xaml
    /// </summary>
    public partial class DocumentTranslateControl : UserControl
    {
        public DocumentTranslateControl(DocumentTranslateControlDataContext dataContext)
        {
            // DataContext is set before InitializeComponent, so the XAML bindings see it as soon
            // as they are created.
            this.DataContext = dataContext;

            this.InitializeComponent();
        }
    }

    /// <summary>
    /// Exposes the three view models as read-only properties for the XAML bindings.
    /// </summary>
    public class DocumentTranslateControlDataContext
    {
        public IDocumentTranslateQuotaViewModel QuotaViewModel { get; }
        public IDocumentTranslateViewModel DocumentTranslateViewModel { get; }
        public IFormalitiesViewModel FormalitiesViewModel { get; }

        public DocumentTranslateControlDataContext(IDocumentTranslateQuotaViewModel quotaViewModel, IDocumentTranslateViewModel documentTranslateViewModel, IFormalitiesViewModel formalitiesViewModel)
        {
            this.QuotaViewModel = quotaViewModel;
            this.DocumentTranslateViewModel = documentTranslateViewModel;
            this.FormalitiesViewModel = formalitiesViewModel;
        }
    }
}
