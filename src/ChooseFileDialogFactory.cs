/*
 * Hands out a new dialog for each set of allowed extensions, so each dialog keeps its own fixed
 * filter.
 */
using System.Collections.Generic;

using DeepL.ViewModels.DocumentTranslation;

namespace DeepL.Views.DocumentTranslation
{
    internal sealed class ChooseFileDialogFactory : IChooseFileDialogFactory
    {
        public IChooseFileDialog Create(IEnumerable<string> allowedFileExtensions) => new ChooseFileDialog(allowedFileExtensions);
    }
}
