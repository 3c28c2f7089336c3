/*
 * Groups three view models into one object. The target-selection panel can then bind to
 * main-window state, the selected target language and the current texts through a single data
 * context.
 */
#region Using

using DeepL.ViewModels.DocumentTranslation;
using DeepL.ViewModels.MainWindow;
using MrMeeseeks.ResXToViewModelGenerator;

#endregion

namespace DeepL.Views.DocumentTranslation
{
  public class DocumentTargetSelectionDataContext
  {
    public IMainWindowStateViewModel MainWindowStateViewModel { get; }
    public ISelectedTargetLanguageViewModel SelectedTargetLanguageViewModel { get; }
    public ICurrentTextsViewModel CurrentTextsViewModel { get; }

    /// <summary>
    /// Stores the given instances as they are, with no null checks, and the getter-only properties
    /// never change afterward.
    /// </summary>
    public DocumentTargetSelectionDataContext(
      IMainWindowStateViewModel mainWindowStateViewModel,
      ISelectedTargetLanguageViewModel selectedTargetLanguageViewModel,
      ICurrentTextsViewModel currentTextsViewModel)
    {
      MainWindowStateViewModel = mainWindowStateViewModel;
      SelectedTargetLanguageViewModel = selectedTargetLanguageViewModel;
      CurrentTextsViewModel = currentTextsViewModel;
    }
  }
}
