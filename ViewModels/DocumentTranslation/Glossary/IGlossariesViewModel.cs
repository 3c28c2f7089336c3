/*
 * Exposes the read-only glossary list that the document glossary popup offers for selection.
 */
using System.Collections.ObjectModel;

namespace DeepL.ViewModels.DocumentTranslation.Glossary
{
    public interface IGlossariesViewModel
    {
        ReadOnlyObservableCollection<GlossaryViewModel> Glossaries { get; }
    }
}
