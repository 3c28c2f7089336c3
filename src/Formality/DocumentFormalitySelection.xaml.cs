/*
 * Code-behind for a formality picker that exposes dependency properties a host sets or binds.
 * These are the selection command, the selected formality, the login state, title visibility, the
 * popup it sits in, and the texts view model. The constructor only loads the markup. The one
 * handler, run when a formality button is clicked, closes the parent popup if one was given.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using DeepL.ViewModels.DocumentTranslation.Formality;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.Views.DocumentTranslation.Formality
{
    /// <summary>
    /// Interaction logic for DocumentFormalitySelection.xaml
    /// </summary>
    public partial class DocumentFormalitySelection
    {
        public DocumentFormalitySelection() => InitializeComponent();

        /// <summary>
        /// The default is null, so no command is available until a host supplies one.
        /// </summary>
        public static readonly DependencyProperty SelectFormalityCommandProperty = DependencyProperty.Register(
            "SelectFormalityCommand", typeof(ICommand), typeof(DocumentFormalitySelection), new PropertyMetadata(null));
        public ICommand SelectFormalityCommand
        {
            get => (ICommand)GetValue(SelectFormalityCommandProperty);
            set => SetValue(SelectFormalityCommandProperty, value);
        }

        /// <summary>
        /// An unbound control reports Prefer_Default as its selected formality.
        /// </summary>
        public static readonly DependencyProperty SelectedFormalityProperty = 
            DependencyProperty.Register("SelectedFormality", typeof(DocTransFormalityViewModel), typeof(DocumentFormalitySelection),
            new PropertyMetadata(DocTransFormalityViewModel.Prefer_Default));
        public DocTransFormalityViewModel SelectedFormality
        {
            get => (DocTransFormalityViewModel)GetValue(SelectedFormalityProperty);
            set => SetValue(SelectedFormalityProperty, value);
        }

        /// <summary>
        /// The default is false, so the control assumes a logged-out user until told otherwise.
        /// </summary>
        public static readonly DependencyProperty IsLoggedInProperty = DependencyProperty.Register("IsLoggedIn", typeof(bool), typeof(DocumentFormalitySelection), new PropertyMetadata(false));
        public bool IsLoggedIn
        {
            get => (bool)GetValue(IsLoggedInProperty);
            set => SetValue(IsLoggedInProperty, value);
        }

        /// <summary>
        /// The default is true, so the title shows unless a host turns it off.
        /// </summary>
        public static readonly DependencyProperty ShowTitleProperty = DependencyProperty.Register("ShowTitle", typeof(bool), typeof(DocumentFormalitySelection), new PropertyMetadata(true));
        public bool ShowTitle
        {
            get => (bool)GetValue(ShowTitleProperty);
            set => SetValue(ShowTitleProperty, value);
        }

        /// <summary>
        /// This is optional. While it is null, clicking a formality button closes nothing.
        /// </summary>
        public static readonly DependencyProperty ParentPopupProperty = DependencyProperty.Register("ParentPopup", typeof(Popup), typeof(DocumentFormalitySelection), new PropertyMetadata(null));
        public Popup ParentPopup
        {
            get => (Popup)GetValue(ParentPopupProperty);
            set => SetValue(ParentPopupProperty, value);
        }

        /// <summary>
        /// The default is null, so no texts are available until a host sets this.
        /// </summary>
        public static readonly DependencyProperty CurrentTextsViewModelProperty = DependencyProperty.Register("CurrentTextsViewModel", typeof(ICurrentTextsViewModel), typeof(DocumentFormalitySelection), new PropertyMetadata(null));

        public ICurrentTextsViewModel CurrentTextsViewModel
        {
            get => (ICurrentTextsViewModel)GetValue(CurrentTextsViewModelProperty);
            set => SetValue(CurrentTextsViewModelProperty, value);
        }

        /// <summary>
        /// This only closes the popup. Applying the chosen formality is not done in this handler.
        /// </summary>
        private void OnFormalityButtonClick(object sender, RoutedEventArgs e)
        {
            if (ParentPopup != null) ParentPopup.IsOpen = false;
        }
    }
}
