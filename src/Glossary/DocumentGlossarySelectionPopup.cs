/*
 * Builds a popup around one glossary selection control and points that control at whichever
 * document is in SelectedDocumentViewModel, through bindings whose source is the popup itself. The
 * selected glossary binds two-way, so a pick writes back to the document, while the document's
 * source and target languages bind one-way as the control's filters. Setting
 * SelectedDocumentViewModel to another document re-resolves all three bindings, so nothing has to
 * be rebound for each document.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using DeepL.ViewModels.DocumentTranslation;
using DeepL.ViewModels.DocumentTranslation.Glossary;

namespace DeepL.Views.DocumentTranslation.Glossary
{
    /// <summary>
    /// The one glossary popup of the documents overview. Its selection follows
    /// SelectedDocumentViewModel, which changes whenever another document's button opens it.
    /// </summary>
    public class DocumentGlossarySelectionPopup : Popup
    {
        /// <summary>
        /// Defaults to null, and while it is null the three bindings have no document to read from.
        /// </summary>
        public static readonly DependencyProperty SelectedDocumentViewModelProperty = DependencyProperty.Register(
            nameof(SelectedDocumentViewModel),
            typeof(IDocumentViewModel),
            typeof(DocumentGlossarySelectionPopup),
            new PropertyMetadata(null));

        public DocumentGlossarySelectionPopup(IGlossariesViewModel glossariesViewModel)
        {
            var selection = new DocumentGlossarySelection
            {
                ParentPopup = this,
                Glossaries = glossariesViewModel.Glossaries
            };
            Bind(selection, DocumentGlossarySelection.SelectedGlossaryProperty, nameof(IDocumentViewModel.SelectedGlossary), BindingMode.TwoWay);
            Bind(selection, DocumentGlossarySelection.SourceLanguageFilterProperty, nameof(IDocumentViewModel.SourceLanguage), BindingMode.OneWay);
            Bind(selection, DocumentGlossarySelection.TargetLanguageFilterProperty, nameof(IDocumentViewModel.TargetLanguage), BindingMode.OneWay);
            Child = selection;
        }

        public IDocumentViewModel SelectedDocumentViewModel
        {
            get => (IDocumentViewModel)GetValue(SelectedDocumentViewModelProperty);
            set => SetValue(SelectedDocumentViewModelProperty, value);
        }

        /// <summary>
        /// Builds a path such as SelectedDocumentViewModel.SourceLanguage, so the binding follows
        /// both the popup property and the member of the document it holds.
        /// </summary>
        private void Bind(DocumentGlossarySelection selection, DependencyProperty property, string documentProperty, BindingMode mode) =>
            selection.SetBinding(property, new Binding(nameof(SelectedDocumentViewModel) + "." + documentProperty) { Source = this, Mode = mode });
    }
}
