/*
 * Builds the document menu bar. It loads its XAML, binds it to a data context holding five view
 * models, and puts a target-selection control supplied by the caller into a placeholder declared
 * in the XAML.
 */
using System.Windows.Controls;
using DeepL.ViewModels.DocumentTranslation;
using DeepL.ViewModels.DocumentTranslation.Formality;
using DeepL.ViewModels.DocumentTranslation.Glossary;
using DeepL.ViewModels.MainWindow;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.Views.DocumentTranslation
{
    /// <summary>
    /// Interaction logic for DocumentMenuBar.xaml
    /// </summary>
    public partial class DocumentMenuBar : UserControl
    {
        public DocumentMenuBar(DocumentMenuBarDataContext dataContext, DocumentTargetSelection targetSelection)
        {
            // InitializeComponent has to run first here, because the
            // DocumentTargetSelectionPlaceholder field is assigned only while the XAML loads;
            // setting its Content any earlier would dereference null.
            this.InitializeComponent();

            this.DataContext = dataContext;

            DocumentTargetSelectionPlaceholder.Content = targetSelection;
        }
    }

    /// <summary>
    /// Holds the view models the menu bar binds to, each set once in the constructor and read-only
    /// after that.
    /// </summary>
    public class DocumentMenuBarDataContext
    {
        public IDocumentTranslateViewModel DocumentTranslateViewModel { get; }
        public IMainWindowStateViewModel MainWindowStateViewModel { get; }
        public IGlossariesViewModel GlossariesViewModel { get; }
        public IFormalitiesViewModel FormalitiesViewModel { get; }
        public ICurrentTextsViewModel CurrentTextsViewModel { get; }

        public DocumentMenuBarDataContext(IDocumentTranslateViewModel documentTranslateViewModel, IMainWindowStateViewModel mainWindowStateViewModel, IGlossariesViewModel glossariesViewModel, IFormalitiesViewModel formalitiesViewModel, ICurrentTextsViewModel currentTextsViewModel)
        {
            this.DocumentTranslateViewModel = documentTranslateViewModel;
            this.MainWindowStateViewModel = mainWindowStateViewModel;
            this.GlossariesViewModel = glossariesViewModel;
            this.FormalitiesViewModel = formalitiesViewModel;
            this.CurrentTextsViewModel = currentTextsViewModel;
        }
    }
}
