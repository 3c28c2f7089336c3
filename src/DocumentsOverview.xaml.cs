/*
 * Lays out the document list and switches each entry's glossary button, action buttons and text
 * between a wide and a narrow arrangement. Grids in the item templates register through Loaded
 * handlers and deregister through Unloaded, so three lists track the grids that are currently
 * loaded. UpdateButtonPlacements sets their row, column and span from IsShrinkMode. It runs on
 * load, on changes to that property while loaded, and when the window finishes rendering. Clicking
 * a small glossary button opens one shared popup for the document stored in that button's Tag.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.DocumentTranslation;
using DeepL.ViewModels.DocumentTranslation.Quota;
using DeepL.Views.DocumentTranslation.Glossary;
using DeepL.ViewModels.MainWindow;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.Views.DocumentTranslation
{
    /// <summary>
    /// Interaction logic for DocumentsOverview.xaml
    /// </summary>
    public partial class DocumentsOverview : UserControl
    {
        /// <summary>
        /// Collects the subscriptions made in the constructor. They live as long as the control,
        /// so that a control unloaded and loaded again still answers Loaded and Unloaded.
        /// </summary>
        private readonly CompositeDisposable compositeDisposable = new CompositeDisposable();
        /// <summary>
        /// Holds the shrink-mode subscription, made in OnLoaded and ended in OnUnloaded.
        /// </summary>
        private readonly CompositeDisposable loadedDisposable = new CompositeDisposable();
        /// <summary>
        /// One popup instance serves every document; ShowSmallGlossarySelectionPopup retargets it
        /// on each click.
        /// </summary>
        private readonly DocumentGlossarySelectionPopup glossarySelectionPopup;
        private readonly IMainWindowStateViewModel mainWindowStateViewModel;
        /// <summary>
        /// UpdateButtonPlacements touches only grids in these lists, so a grid that loads after the
        /// last update keeps its XAML placement until the next update runs.
        /// </summary>
        private readonly IList<Grid> glossaryButtons = new List<Grid>();
        private readonly IList<Grid> buttonGrids = new List<Grid>();
        private readonly IList<Grid> textGrids = new List<Grid>();

        public DocumentsOverview(DocumentGlossarySelectionPopup documentGlossarySelectionPopup, DocumentsOverviewDataContext dataContext)
        {
            this.glossarySelectionPopup = documentGlossarySelectionPopup;
            this.mainWindowStateViewModel = dataContext.MainWindowStateViewModel;

            this.InitializeComponent();

            this.DataContext = dataContext;

            Observable
                .FromEventPattern<RoutedEventArgs>(this, nameof(this.Loaded))
                .Subscribe(_ => this.OnLoaded())
                .DisposeLaterBy(compositeDisposable);

            Observable
                .FromEventPattern<RoutedEventArgs>(this, nameof(this.Unloaded))
                .Subscribe(_ => this.OnUnloaded())
                .DisposeLaterBy(compositeDisposable);

            // GetWindow returns null if the control is not yet part of a window's tree; in that
            // case ContentRendered is not watched and placement depends on OnLoaded.
            var window = Window.GetWindow(this);
            if (window != null)
            {
                Observable
                    .FromEventPattern<EventArgs>(window, nameof(window.ContentRendered))
                    .Subscribe(_ => this.UpdateButtonPlacements())
                    .DisposeLaterBy(this.compositeDisposable);
            }
        }

        private void OnLoaded()
        {
            // Each load adds a new subscription. Without the Clear in OnUnloaded, a control loaded
            // twice would run UpdateButtonPlacements twice for every change.
            this
                .mainWindowStateViewModel
                .ObserveProperty(nameof(IMainWindowStateViewModel.IsShrinkMode))
                .Subscribe(_ => this.UpdateButtonPlacements())
                .DisposeLaterBy(this.loadedDisposable);

            // Applies the current mode at load, in addition to reacting to later property changes.
            this.UpdateButtonPlacements();
        }

        private void UpdateButtonPlacements()
        {
            // In wide mode the glossary button sits in column 1 and the action buttons in column
            // 2, both spanning rows 1 to 3. The text spans a single column with no margin.
            if (!this.mainWindowStateViewModel.IsShrinkMode)
            {
                foreach (var glossaryButton in glossaryButtons)
                {
                    // Place the button at (1,1) [row, column] and span 3 rows
                    Grid.SetRow(glossaryButton, 1);
                    Grid.SetColumn(glossaryButton, 1);
                    Grid.SetRowSpan(glossaryButton, 3);
                }

                foreach (var buttonGrid in buttonGrids)
                {
                    // Place the button at (1,2) [row, column] and span 3 rows
                    Grid.SetRow(buttonGrid, 1);
                    Grid.SetColumn(buttonGrid, 2);
                    Grid.SetRowSpan(buttonGrid, 3);
                }

                foreach (var textGrid in textGrids)
                {
                    Grid.SetColumnSpan(textGrid, 1);
                    textGrid.Margin = new Thickness(0);
                }
            }
            else
            {
                // In narrow mode both button groups move down to row 4 with a span of one row, and
                // the text grids widen to three columns.
                foreach (var glossaryButton in glossaryButtons)
                {
                    // Place the button at (4,1) [row, column] and let it span only 1 row (default)
                    Grid.SetRow(glossaryButton, 4);
                    Grid.SetColumn(glossaryButton, 1);
                    Grid.SetRowSpan(glossaryButton, 1);
                }

                foreach (var buttonGrid in buttonGrids)
                {
                    // Same row-4, one-row placement as the glossary buttons, but in column 2.
                    Grid.SetRow(buttonGrid, 4);
                    Grid.SetColumn(buttonGrid, 2);
                    Grid.SetRowSpan(buttonGrid, 1);
                }

                foreach (var textGrid in textGrids)
                {
                    Grid.SetColumnSpan(textGrid, 3);
                    // Because an alignment was changed, add a space to seperate button and text
                    textGrid.Margin = new Thickness(0, 0, 0, 10);
                }
            }
        }

        private void OnUnloaded()
        {
            // Clear disposes the shrink-mode subscription yet leaves the collection usable for the
            // next load. After Dispose, later additions would be disposed at once.
            this.loadedDisposable.Clear();
        }

        /// <summary>
        /// These handlers register and deregister template grids; any sender that is not a Grid is
        /// ignored.
        /// </summary>
        private void SmallGlossaryButton_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (sender is Grid grid)
            {
                this.glossaryButtons.Add(grid);
            }
        }

        private void SmallGlossaryButton_OnUnloaded(object sender, RoutedEventArgs e)
        {
            if (sender is Grid grid)
            {
                this.glossaryButtons.Remove(grid);
            }
        }

        private void DocumentButton_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (sender is Grid grid)
            {
                this.buttonGrids.Add(grid);
            }
        }

        private void DocumentButton_OnUnloaded(object sender, RoutedEventArgs e)
        {
            if (sender is Grid grid)
            {
                this.buttonGrids.Remove(grid);
            }
        }

        private void TextGrid_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (sender is Grid grid)
            {
                this.textGrids.Add(grid);
            }
        }

        private void TextGrid_OnUnloaded(object sender, RoutedEventArgs e)
        {
            if (sender is Grid grid)
            {
                this.textGrids.Remove(grid);
            }
        }

        /// <summary>
        /// The button's Tag carries the document view model; a click whose sender or Tag has
        /// another type does nothing.
        /// </summary>
        private void SmallGlossaryButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (sender is Button smallGlossaryButton)
            {
                if (smallGlossaryButton.Tag is IDocumentViewModel docViewModel)
                {
                    this.ShowSmallGlossarySelectionPopup(smallGlossaryButton, docViewModel);
                }
            }
        }

        private void ShowSmallGlossarySelectionPopup(UIElement parent, IDocumentViewModel docViewModel)
        {
            var popup = this.glossarySelectionPopup;
            // Closing the popup before retargeting and reopening makes it reappear at the new
            // button, even if it was already open for another document.
            popup.IsOpen = false;
            popup.SelectedDocumentViewModel = docViewModel;
            popup.PlacementTarget = parent;
            popup.IsOpen = true;
        }
    }

    /// <summary>
    /// Bundles the view models the overview binds to. The control also reads
    /// MainWindowStateViewModel directly for the shrink-mode layout.
    /// </summary>
    public class DocumentsOverviewDataContext
    {
        public IDocumentTranslateQuotaViewModel QuotaViewModel { get; }
        public IDocumentTranslateViewModel DocumentTranslateViewModel { get; }
        public IMainWindowStateViewModel MainWindowStateViewModel { get; }
        public ICurrentTextsViewModel CurrentTextsViewModel { get; }

        public DocumentsOverviewDataContext(IDocumentTranslateQuotaViewModel quotaViewModel, IDocumentTranslateViewModel documentTranslateViewModel, IMainWindowStateViewModel mainWindowStateViewModel, ICurrentTextsViewModel currentTextsViewModel)
        {
            this.QuotaViewModel = quotaViewModel;
            this.DocumentTranslateViewModel = documentTranslateViewModel;
            this.MainWindowStateViewModel = mainWindowStateViewModel;
            this.CurrentTextsViewModel = currentTextsViewModel;
        }
    }
}
