/*
 * Holds the three formality preferences for document translation and a command that hides the
 * formality overlay for free users.
 */
using System.Windows.Input;

namespace DeepL.ViewModels.DocumentTranslation.Formality
{
    public enum DocTransFormalityViewModel
    {
        Prefer_Default,
        Prefer_More,
        Prefer_Less
    }

    public interface IFormalitiesViewModel
    {
        ICommand HideFormalityForFreeOverlayCommand { get; }
    }
}
