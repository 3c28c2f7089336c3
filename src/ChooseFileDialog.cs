/*
 * Wraps the Win32 open-file dialog so callers get the full paths of existing files they picked,
 * limited to the extensions given at construction.
 */
using System.Collections.Generic;
using System.Linq;

using DeepL.ViewModels.DocumentTranslation;

namespace DeepL.Views.DocumentTranslation
{
    internal sealed class ChooseFileDialog : IChooseFileDialog
    {
        private readonly string filter;

        public ChooseFileDialog(IEnumerable<string> allowedFileExtensions) => this.filter = ConvertToFilter(allowedFileExtensions);

        public string[] ShowWithMultiSelection()
        {
            var openFileDialog = new Microsoft.Win32.OpenFileDialog
                    {
                        ValidateNames = true,
                        CheckFileExists = true,
                        CheckPathExists = true,
                        DereferenceLinks = true,
                        Multiselect = true,
                        Filter = this.filter
                    };

            // ShowDialog returns a nullable bool, so a cancel or close yields an empty array,
            // never null.
            return openFileDialog.ShowDialog() != true ? new string[0] : openFileDialog.FileNames;
        }

        /// <summary>
        /// Builds one filter entry with a blank label, prefixing each extension with an asterisk,
        /// so ".pdf" and ".docx" give " |*.pdf;*.docx".
        /// </summary>
        private static string ConvertToFilter(IEnumerable<string> fileExtensions) => " |" + string.Join(";", fileExtensions.Select((extension) => "*" + extension));
    }
}
