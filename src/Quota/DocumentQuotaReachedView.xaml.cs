/*
 * A window that binds the supplied view model and closes when its close handler fires.
 */
using System.Windows;
using DeepL.ViewModels.DocumentTranslation.Quota;

namespace DeepL.Views.DocumentTranslation.Quota
{
    /// <summary>
    /// Interaction logic for DocumentQuotaReachedView.xaml
    /// </summary>
    public partial class DocumentQuotaReachedView
    {
        public DocumentQuotaReachedView(DocumentQuotaReachedViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
        
        /// <summary>
        /// Uses the routed-event signature so it can serve as a button click handler.
        /// </summary>
        private void CloseWindow(object sender, RoutedEventArgs e) => this.Close();
    }
}
