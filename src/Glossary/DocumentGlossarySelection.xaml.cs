/*
 * Drop-down content that lets the user pick one glossary, or no glossary, from a list narrowed to
 * the glossaries that have a language pair matching the source and target filters. Replacing
 * Glossaries, changing its items, or changing either filter rebuilds FilteredGlossaries. Changing
 * SelectedGlossary or a filter refreshes the checkmarks and the two selection flags. Each
 * BlueCheckmark adds itself to the checkmarks dictionary when it loads and removes itself when it
 * unloads, so only checkmarks that are currently realized get shown or hidden. Both rebuild steps
 * do nothing until the control is loaded, which is why the Loaded handler runs them.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using DeepL.ViewModels.DocumentTranslation.Glossary;
using DeepL.ViewModels.Helper;
using DeepL.Views.Resources.VectorIcons;
using MrMeeseeks.ResXToViewModelGenerator;
using Button = System.Windows.Controls.Button;
using UserControl = System.Windows.Controls.UserControl;

#endregion

namespace DeepL.Views.DocumentTranslation.Glossary
{
    public partial class DocumentGlossarySelection
    {
        #region Constructors

        public DocumentGlossarySelection()
        {
            InitializeComponent();

            // Property callbacks that fire before loading are skipped by the IsLoaded guards, so
            // the list and the checkmarks are built here on each Loaded event. A selection that is
            // no longer in the filtered list is then dropped.
            Loaded += (d, e) =>
                      {
                          UpdateFilteredGlossaries();
                          UpdateCheckmarks();

                          // Setting SelectedGlossary to null goes through
                          // OnGlossarySelectionChanged, which runs UpdateCheckmarks again and
                          // flips the two selection flags.
                          if (SelectedGlossary != null && !FilteredGlossaries.Contains(SelectedGlossary))
                          {
                              SelectedGlossary = null;
                          }
                      };
        }

        #endregion

        #region Members

        /// <summary>
        /// Popup that CloseParentPopup closes after any item click; while it is null, clicks still
        /// select but close nothing.
        /// </summary>
        public static readonly DependencyProperty ParentPopupProperty = DependencyProperty.Register(
            nameof(ParentPopup),
            typeof(System.Windows.Controls.Primitives.Popup),
            typeof(DocumentGlossarySelection),
            new PropertyMetadata(null));

        /// <summary>
        /// Every change, whether from a binding or from the click handlers, reaches
        /// UpdateCheckmarks through OnGlossarySelectionChanged.
        /// </summary>
        public static readonly DependencyProperty SelectedGlossaryProperty = DependencyProperty.Register(
            nameof(SelectedGlossary),
            typeof(GlossaryViewModel),
            typeof(DocumentGlossarySelection),
            new PropertyMetadata(null, OnGlossarySelectionChanged));

        /// <summary>
        /// Kept as the opposite of IsNoGlossarySelected by UpdateCheckmarks. The defaults of false
        /// and true match a null SelectedGlossary before the first update.
        /// </summary>
        public static readonly DependencyProperty IsGlossarySelectedProperty = DependencyProperty.Register(
            nameof(IsGlossarySelected),
            typeof(bool),
            typeof(DocumentGlossarySelection),
            new PropertyMetadata(false));

        public static readonly DependencyProperty IsNoGlossarySelectedProperty = DependencyProperty.Register(
            nameof(IsNoGlossarySelected),
            typeof(bool),
            typeof(DocumentGlossarySelection),
            new PropertyMetadata(true));

        public static readonly DependencyProperty ShowLoadingProperty = DependencyProperty.Register(
            nameof(ShowLoading),
            typeof(bool),
            typeof(DocumentGlossarySelection),
            new PropertyMetadata(default(bool)));

        /// <summary>
        /// The default is one empty read-only collection held in the metadata. The change callback
        /// does not run for it, so no collection-changed subscription exists until a value is
        /// actually set.
        /// </summary>
        public static readonly DependencyProperty GlossariesProperty = DependencyProperty.Register(
            nameof(Glossaries),
            typeof(ReadOnlyObservableCollection<GlossaryViewModel>),
            typeof(DocumentGlossarySelection),
            new PropertyMetadata(
                new ReadOnlyObservableCollection<GlossaryViewModel>(new ObservableCollection<GlossaryViewModel>()),
                OnGlossariesChanged));

        /// <summary>
        /// Starts empty. Each change rebuilds the filtered list, refreshes the checkmarks and
        /// recomputes IsFiltered.
        /// </summary>
        public static readonly DependencyProperty SourceLanguageFilterProperty = DependencyProperty.Register(
            nameof(SourceLanguageFilter),
            typeof(string),
            typeof(DocumentGlossarySelection),
            new PropertyMetadata(string.Empty, OnSourceLanguageFilterChanged));

        public static readonly DependencyProperty TargetLanguageFilterProperty = DependencyProperty.Register(
            nameof(TargetLanguageFilter),
            typeof(string),
            typeof(DocumentGlossarySelection),
            new PropertyMetadata(string.Empty, OnTargetLanguageFilterChanged));

        public static readonly DependencyProperty IsFilteredProperty = DependencyProperty.Register(
            nameof(IsFiltered),
            typeof(bool),
            typeof(DocumentGlossarySelection),
            new PropertyMetadata(default(bool)));

        /// <summary>
        /// Written only by UpdateFilteredGlossaries, so it stays false until the control has
        /// loaded.
        /// </summary>
        public static readonly DependencyProperty HasFilteredGlossariesProperty = DependencyProperty.Register(
            nameof(HasFilteredGlossaries),
            typeof(bool),
            typeof(DocumentGlossarySelection),
            new PropertyMetadata(default(bool)));

        public static readonly DependencyProperty ShowProMessageProperty = DependencyProperty.Register(
            nameof(ShowProMessage),
            typeof(bool),
            typeof(DocumentGlossarySelection),
            new PropertyMetadata(false));

        public static readonly DependencyProperty ProCommandProperty = DependencyProperty.Register(
            nameof(ProCommand),
            typeof(ICommand),
            typeof(DocumentGlossarySelection),
            new PropertyMetadata(default(ICommand)));

        /// <summary>
        /// The click handlers call Execute(null) on this without a null check, so it is expected to
        /// always hold a command. The default is a SimpleCommand instance stored in the metadata.
        /// </summary>
        public static readonly DependencyProperty GlossaryItemClickedCommandProperty = DependencyProperty.Register(
            nameof(GlossaryItemClickedCommand),
            typeof(ICommand),
            typeof(DocumentGlossarySelection),
            new PropertyMetadata(new SimpleCommand()));

        public static readonly DependencyProperty ShowNoGlossarySeparatorProperty = DependencyProperty.Register(
            nameof(ShowNoGlossarySeparator),
            typeof(bool),
            typeof(DocumentGlossarySelection),
            new PropertyMetadata(false));

        public static readonly DependencyProperty CurrentTextsViewModelProperty = DependencyProperty.Register(
            nameof(CurrentTextsViewModel),
            typeof(ICurrentTextsViewModel),
            typeof(DocumentGlossarySelection),
            new PropertyMetadata(default(ICurrentTextsViewModel)));

        /// <summary>
        /// Maps each glossary to the checkmark element currently realized for it. Entries are added
        /// and removed by the BlueCheckmark Loaded and Unloaded handlers, and UpdateCheckmarks
        /// reads them.
        /// </summary>
        private readonly IDictionary<GlossaryViewModel, BlueCheckmark> checkmarks =
            new Dictionary<GlossaryViewModel, BlueCheckmark>();

        #endregion

        #region Properties

        public Popup ParentPopup
        {
            get => (Popup)GetValue(ParentPopupProperty);
            set => SetValue(ParentPopupProperty, value);
        }

        public GlossaryViewModel SelectedGlossary
        {
            get => (GlossaryViewModel)GetValue(SelectedGlossaryProperty);
            set => SetValue(SelectedGlossaryProperty, value);
        }

        public bool IsGlossarySelected
        {
            get => (bool)GetValue(IsGlossarySelectedProperty);
            private set => SetValue(IsGlossarySelectedProperty, value);
        }

        public bool IsNoGlossarySelected
        {
            get => (bool)GetValue(IsNoGlossarySelectedProperty);
            private set => SetValue(IsNoGlossarySelectedProperty, value);
        }

        public bool ShowLoading
        {
            get => (bool)GetValue(ShowLoadingProperty);
            set => SetValue(ShowLoadingProperty, value);
        }

        public ReadOnlyObservableCollection<GlossaryViewModel> Glossaries
        {
            get => (ReadOnlyObservableCollection<GlossaryViewModel>)GetValue(GlossariesProperty);
            set => SetValue(GlossariesProperty, value);
        }

        /// <summary>
        /// The same instance for the control's whole life, with no setter. Bindings follow its
        /// in-place Clear and Add changes rather than a new reference.
        /// </summary>
        public ObservableCollection<GlossaryViewModel> FilteredGlossaries { get; } =
            new ObservableCollection<GlossaryViewModel>();

        public string SourceLanguageFilter
        {
            get => (string)GetValue(SourceLanguageFilterProperty);
            set => SetValue(SourceLanguageFilterProperty, value);
        }

        public string TargetLanguageFilter
        {
            get => (string)GetValue(TargetLanguageFilterProperty);
            set => SetValue(TargetLanguageFilterProperty, value);
        }

        public bool IsFiltered
        {
            get => (bool)GetValue(IsFilteredProperty);
            private set => SetValue(IsFilteredProperty, value);
        }

        public bool HasFilteredGlossaries
        {
            get => (bool)GetValue(HasFilteredGlossariesProperty);
            private set => SetValue(HasFilteredGlossariesProperty, value);
        }

        public bool ShowProMessage
        {
            get => (bool)GetValue(ShowProMessageProperty);
            set => SetValue(ShowProMessageProperty, value);
        }

        public ICommand ProCommand
        {
            get => (ICommand)GetValue(ProCommandProperty);
            set => SetValue(ProCommandProperty, value);
        }

        public ICommand GlossaryItemClickedCommand
        {
            get => (ICommand)GetValue(GlossaryItemClickedCommandProperty);
            set => SetValue(GlossaryItemClickedCommandProperty, value);
        }

        public bool ShowNoGlossarySeparator
        {
            get => (bool)GetValue(ShowNoGlossarySeparatorProperty);
            set => SetValue(ShowNoGlossarySeparatorProperty, value);
        }

        public ICurrentTextsViewModel CurrentTextsViewModel
        {
            get => (ICurrentTextsViewModel)GetValue(CurrentTextsViewModelProperty);
            set => SetValue(CurrentTextsViewModelProperty, value);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The selection is cleared before the command executes with a null parameter, and the
        /// popup is closed last.
        /// </summary>
        private void NoGlossaryButton_OnClick(object sender, RoutedEventArgs e)
        {
            SelectedGlossary = null;
            GlossaryItemClickedCommand.Execute(null);
            CloseParentPopup();
        }

        private void GlossaryItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The clicked glossary travels in the button's Tag. A sender that is not a button, or
            // has no GlossaryViewModel tag, changes nothing and runs no command, but the popup is
            // still closed.
            if (sender is Button button)
            {
                if (button.Tag is GlossaryViewModel glossaryViewModel)
                {
                    SelectedGlossary = glossaryViewModel;
                    GlossaryItemClickedCommand.Execute(null);
                }
            }

            CloseParentPopup();
        }

        private static void OnGlossarySelectionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is DocumentGlossarySelection selection)
            {
                selection.UpdateCheckmarks();
            }
        }

        /// <summary>
        /// Hides every registered checkmark, then shows only the one keyed by SelectedGlossary. If
        /// the selected glossary has no realized checkmark, for example because it is filtered out,
        /// none is visible, yet IsGlossarySelected is still true. Before the control is loaded,
        /// neither the checkmarks nor the flags change.
        /// </summary>
        private void UpdateCheckmarks()
        {
            if (IsLoaded)
            {
                foreach (var blueCheckmark in checkmarks.Values)
                {
                    blueCheckmark.Visibility = Visibility.Hidden;
                }

                if (SelectedGlossary != null)
                {
                    if (checkmarks.ContainsKey(SelectedGlossary))
                    {
                        checkmarks[SelectedGlossary].Visibility = Visibility.Visible;
                    }
                }

                IsGlossarySelected = SelectedGlossary != null;
                IsNoGlossarySelected = SelectedGlossary == null;
            }
        }

        /// <summary>
        /// Runs each time the Glossaries property is assigned a new collection.
        /// </summary>
        private static void OnGlossariesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is DocumentGlossarySelection selection)
            {
                selection.UpdateFilteredGlossaries();

                // Also rebuilds when items are added to or removed from the bound collection, not
                // only when the collection is replaced. The replaced collection is let go, and the
                // weak subscription keeps no collection from holding the control alive.
                if (e.OldValue is INotifyCollectionChanged oldCollection)
                {
                    CollectionChangedEventManager.RemoveHandler(oldCollection, selection.OnGlossariesCollectionChanged);
                }

                if (e.NewValue is INotifyCollectionChanged newCollection)
                {
                    CollectionChangedEventManager.AddHandler(newCollection, selection.OnGlossariesCollectionChanged);
                }
            }
        }

        /// <summary>
        /// Any add, remove, replace, move or reset in the bound collection rebuilds the whole
        /// filtered list. Checkmarks for new rows update themselves when they load.
        /// </summary>
        private void OnGlossariesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UpdateFilteredGlossaries();
        }

        /// <summary>
        /// The list is rebuilt before the checkmarks are refreshed. Unlike the Loaded handler, a
        /// filter change keeps SelectedGlossary even when that glossary drops out of
        /// FilteredGlossaries.
        /// </summary>
        private static void OnSourceLanguageFilterChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is DocumentGlossarySelection selection)
            {
                selection.UpdateFilteredGlossaries();
                selection.UpdateCheckmarks();

                // IsFiltered holds while either of the two filters is set.
                selection.IsFiltered = !string.IsNullOrWhiteSpace(selection.SourceLanguageFilter) || !string.IsNullOrWhiteSpace(selection.TargetLanguageFilter);
            }
        }

        /// <summary>
        /// Mirrors the source filter handler, so a change to either filter has the same effects.
        /// </summary>
        private static void OnTargetLanguageFilterChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is DocumentGlossarySelection selection)
            {
                selection.UpdateFilteredGlossaries();
                selection.UpdateCheckmarks();

                selection.IsFiltered = !string.IsNullOrWhiteSpace(selection.SourceLanguageFilter) || !string.IsNullOrWhiteSpace(selection.TargetLanguageFilter);
            }
        }

        /// <summary>
        /// Keeps a glossary if at least one of its LanguagePairs passes pair.IsFiltered with the
        /// two current filters, and preserves the order of Glossaries. For example, if only the
        /// second of three glossaries has a passing pair, the list ends as just that one and
        /// HasFilteredGlossaries is true. If none pass, the list ends empty and the flag is false.
        /// </summary>
        private void UpdateFilteredGlossaries()
        {
            if (IsLoaded)
            {
                // The list is emptied and refilled in place because FilteredGlossaries cannot be
                // reassigned.
                FilteredGlossaries.Clear();
                foreach (var item in Glossaries)
                {
                    if (item.LanguagePairs
                            .Any(pair => pair.IsFiltered(SourceLanguageFilter, TargetLanguageFilter)))
                    {
                        FilteredGlossaries.Add(item);
                    }
                }

                HasFilteredGlossaries = FilteredGlossaries.Any();
            }
        }

        /// <summary>
        /// Does nothing when no popup is set.
        /// </summary>
        private void CloseParentPopup()
        {
            if (ParentPopup != null)
            {
                ParentPopup.IsOpen = false;
            }
        }

        /// <summary>
        /// The checkmark's Tag carries the glossary it belongs to. If two checkmarks share a
        /// glossary, the first one registered keeps the entry. Calling UpdateCheckmarks gives a
        /// newly loaded checkmark the correct visibility at once.
        /// </summary>
        private void BlueCheckmark_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (sender is BlueCheckmark blueCheckmark)
            {
                if (blueCheckmark.Tag is GlossaryViewModel glossaryViewModel)
                {
                    if (!checkmarks.ContainsKey(glossaryViewModel))
                    {
                        checkmarks[glossaryViewModel] = blueCheckmark;
                    }

                    UpdateCheckmarks();
                }
            }
        }

        /// <summary>
        /// Removes the entry by glossary key, whichever checkmark was registered for it, and then
        /// re-applies visibility to the checkmarks that remain.
        /// </summary>
        private void BlueCheckmark_OnUnloaded(object sender, RoutedEventArgs e)
        {
            if (sender is BlueCheckmark blueCheckmark)
            {
                if (blueCheckmark.Tag is GlossaryViewModel glossaryViewModel)
                {
                    checkmarks.Remove(glossaryViewModel);
                    UpdateCheckmarks();
                }
            }
        }

        #endregion
    }
}
