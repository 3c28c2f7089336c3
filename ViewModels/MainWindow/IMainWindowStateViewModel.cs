using System.ComponentModel;

namespace DeepL.ViewModels.MainWindow
{
    /// <summary>
    /// Raises PropertyChanged when IsShrinkMode changes.
    /// </summary>
    public interface IMainWindowStateViewModel : INotifyPropertyChanged
    {
        bool IsShrinkMode { get; }
    }
}
