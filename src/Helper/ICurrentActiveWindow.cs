using System.Windows;

namespace DeepL.Views.Helper
{
    /// <summary>
    /// Supplied by the calling program: the window that is active now, which owns a new dialog.
    /// </summary>
    public interface ICurrentActiveWindow
    {
        Window GetCurrentActiveWindow();
    }
}
