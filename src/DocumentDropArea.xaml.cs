/*
 * Builds the document drop area and binds its XAML to a data context that bundles six view models:
 * glossaries, translation, formality, target language, texts and pending files. The constructor
 * sets DataContext before InitializeComponent, so the bindings created while the XAML loads
 * resolve against it from the start. It then wires the Translate and Browse buttons so that hiding
 * the focused one moves keyboard focus to the other.
 */
using System.Windows;
using System.Windows.Controls;
using DeepL.ViewModels.DocumentTranslation;
using DeepL.ViewModels.DocumentTranslation.Formality;
using DeepL.ViewModels.DocumentTranslation.Glossary;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.Views.DocumentTranslation
{
    /// <summary>
    /// Interaction logic for DocumentDropArea.xaml
    /// </summary>
    public partial class DocumentDropArea : UserControl
    {
        public DocumentDropArea(DocumentDropAreaDataContext dataContext)
        {
            this.DataContext = dataContext;

            InitializeComponent();

            /// These event handlers take care, that always a button has keyboard focus if the currently
            /// focused button gets hidden. It is important for accessibility.
            
            this.TranslateButton.IsVisibleChanged += (d, e) =>
            {
                // The handler runs on every visibility change but acts only when this button held
                // focus and its own Visibility is no longer Visible, which covers both Hidden and
                // Collapsed.
                if (this.TranslateButton.IsFocused && (this.TranslateButton.Visibility != Visibility.Visible))
                {
                    this.BrowseButton.Focus();
                }
            };

            this.BrowseButton.IsVisibleChanged += (d, e) =>
            {
                if (this.BrowseButton.IsFocused && (this.BrowseButton.Visibility != Visibility.Visible))
                {
                    this.TranslateButton.Focus();
                }
            };
        }
    }

    /// <summary>
    /// Groups the view models that the drop area's XAML binds to; it only stores the references it
    /// is given.
    /// </summary>
    public class DocumentDropAreaDataContext
    {
        public IGlossariesViewModel GlossariesViewModel { get; }
        public IDocumentTranslateViewModel DocumentTranslateViewModel { get; }
        public IFormalitiesViewModel FormalitiesViewModel { get; }
        public ISelectedTargetLanguageViewModel SelectedTargetLanguageViewModel { get; }
        public ICurrentTextsViewModel CurrentTextsViewModel { get; }
        public IPendingFilesViewModel PendingFilesViewModel { get; }

        public DocumentDropAreaDataContext(IGlossariesViewModel glossariesViewModel, IDocumentTranslateViewModel documentTranslateViewModel, IFormalitiesViewModel formalitiesViewModel, ISelectedTargetLanguageViewModel selectedTargetLanguageViewModel, ICurrentTextsViewModel currentTextsViewModel, IPendingFilesViewModel pendingFilesViewModel)
        {
            this.GlossariesViewModel = glossariesViewModel;
            this.DocumentTranslateViewModel = documentTranslateViewModel;
            this.FormalitiesViewModel = formalitiesViewModel;
            this.SelectedTargetLanguageViewModel = selectedTargetLanguageViewModel;
            this.CurrentTextsViewModel = currentTextsViewModel;
            this.PendingFilesViewModel = pendingFilesViewModel;
        }
    }
}
