/*
 * Shows a Windows open-file dialog that lets the user pick several existing files, limited to the
 * given extensions. It returns the chosen paths, or an empty array on cancel.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using DeepL.ViewModels.DocumentTranslation;
using DeepL.Views.Helper;
using JetBrains.Annotations;

#endregion

namespace DeepL.Views.DocumentTranslation
{
  internal sealed class DisplayChooseFileDialog : IDisplayChooseFileDialog
  {
    [NotNull]
    public string[] ShowWithMultiSelection([NotNull]IEnumerable<string> allowedFileExtensions)
    {
      var openFileDialog = new Microsoft.Win32.OpenFileDialog
      {
        ValidateNames = true,
        CheckFileExists = true,
        CheckPathExists = true,
        DereferenceLinks = true,
        Multiselect = true,
        Filter = ConvertToFilter(allowedFileExtensions)
      };
      
      // ShowDialog returns a nullable bool, so comparing with true treats both false and null as a
      // cancel.
      if (openFileDialog.ShowDialog() != true)
      {
        return Array.Empty<string>();
      }

      return openFileDialog.FileNames;
    }

    static string ConvertToFilter(IEnumerable<string> fileExtensions)
    {
      // Builds one filter entry with a blank label. For example, [".docx", ".pdf"] becomes "
      // |*.docx;*.pdf", so each extension is expected to include its dot.
      return $@" |{string.Join(";", fileExtensions.Select(extension => $"*{extension}"))}";
    }
  }
}
