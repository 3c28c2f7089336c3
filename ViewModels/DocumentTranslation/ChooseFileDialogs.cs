using System.Collections.Generic;

namespace DeepL.ViewModels.DocumentTranslation
{
    /// <summary>
    /// A file dialog whose filter was fixed when it was created.
    /// </summary>
    public interface IChooseFileDialog
    {
        string[] ShowWithMultiSelection();
    }

    public interface IChooseFileDialogFactory
    {
        IChooseFileDialog Create(IEnumerable<string> allowedFileExtensions);
    }

    /// <summary>
    /// A file dialog that takes the allowed extensions on each call.
    /// </summary>
    public interface IDisplayChooseFileDialog
    {
        string[] ShowWithMultiSelection(IEnumerable<string> allowedFileExtensions);
    }
}
