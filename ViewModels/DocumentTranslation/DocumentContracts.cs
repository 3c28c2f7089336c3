/*
 * Declares the view-model shapes that the document translation views bind to: the document list
 * with its translate command, each document's file name, languages and glossary choice, the
 * pending-file browse command, and the target language picker.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using DeepL.ViewModels.DocumentTranslation.Glossary;

namespace DeepL.ViewModels.DocumentTranslation
{
    // Contracts that the calling program implements and hands in; the views bind these members.

    public interface IDocumentTranslateViewModel
    {
        ReadOnlyObservableCollection<IDocumentViewModel> Documents { get; }
        ICommand TranslateCommand { get; }
    }

    public interface IDocumentViewModel
    {
        string FileName { get; }
        string SourceLanguage { get; }
        string TargetLanguage { get; }
        /// <summary>
        /// Has a setter because the glossary popup binds it two-way and writes the user's pick back
        /// to the document.
        /// </summary>
        GlossaryViewModel SelectedGlossary { get; set; }
    }

    public interface IPendingFilesViewModel
    {
        bool HasPendingFiles { get; }
        ICommand BrowseCommand { get; }
    }

    public interface ISelectedTargetLanguageViewModel
    {
        IEnumerable<string> TargetLanguages { get; }
        string SelectedTargetLanguage { get; set; }
    }
}
