/*
 * Code-behind that binds the panel to its supplied data context.
 */
#region Using

using System;
using System.Windows.Controls;
using JetBrains.Annotations;

#endregion

namespace DeepL.Views.DocumentTranslation
{
  public partial class DocumentTargetSelection : StackPanel
  {
    public DocumentTargetSelection([NotNull] DocumentTargetSelectionDataContext documentTargetSelectionDataContext)
    {
      InitializeComponent();
      DataContext = documentTargetSelectionDataContext;
    }
    
    void Popup_OnOpened(object sender, EventArgs e)
    {
      // Each opening of the popup starts its list at the top, not at the previous scroll offset.
      PopupScrollViewer.ScrollToTop();
    }
  }
}
