/*
 * Shows a modal dialog about files that are too large and returns the user's answer. Each call
 * builds a new view model from the file names through the injected factory and hands it to one of
 * three injected view factories. It then blocks in ShowDialog and reads the view's Answer. PDF
 * files choose between two dialogs by login state, and any other file uses the generic dialog.
 */
using System;
using System.Collections.Generic;
using DeepL.ViewModels.DocumentTranslation;
using DeepL.Views.DocumentTranslation.Pdf;

namespace DeepL.Views.DocumentTranslation
{
    class DisplayFileTooLargeView : IDisplayFileTooLargeView
    {
        private readonly Func<IEnumerable<string>, IFileTooLargeViewModel> viewModelFactory;
        private readonly Func<IFileTooLargeViewModel, FileTooLargeGenericView> genericViewFactory;
        private readonly Func<IFileTooLargeViewModel, FileTooLargePdfFreeView> pdfViewFreeFactory;
        private readonly Func<IFileTooLargeViewModel, FileTooLargePdfProView> pdfViewProFactory;

        public DisplayFileTooLargeView(Func<IEnumerable<string>, IFileTooLargeViewModel> viewModelFactory, Func<IFileTooLargeViewModel, FileTooLargeGenericView> genericViewFactory, Func<IFileTooLargeViewModel, FileTooLargePdfFreeView> pdfViewFreeFactory, Func<IFileTooLargeViewModel, FileTooLargePdfProView> pdfViewProFactory)
        {
            this.viewModelFactory = viewModelFactory;
            this.genericViewFactory = genericViewFactory;
            this.pdfViewFreeFactory = pdfViewFreeFactory;
            this.pdfViewProFactory = pdfViewProFactory;
        }
        public FileTooLargeAnswer ShowGeneric(IEnumerable<string> tooBigFiles)
        {
            var viewModel = this.viewModelFactory(tooBigFiles);
            var view = this.genericViewFactory(viewModel);
            // Answer is read only after ShowDialog returns, that is, once the modal window has
            // closed.
            view.ShowDialog();
            return view.Answer;
        }
        /// <summary>
        /// When isLoggedIn is true the Pro PDF dialog is used, otherwise the Free one; both receive
        /// a view model built from the same tooBigFiles.
        /// </summary>
        public FileTooLargeAnswer ShowPdf(bool isLoggedIn, IEnumerable<string> tooBigFiles)
        {
            var viewModel = this.viewModelFactory(tooBigFiles);

            if (isLoggedIn)
            {
                var pdfProView = this.pdfViewProFactory(viewModel);
                pdfProView.ShowDialog();
                return pdfProView.Answer;

            }
            else
            {
                var pdfFreeView = this.pdfViewFreeFactory(viewModel);
                pdfFreeView.ShowDialog();
                return pdfFreeView.Answer;
            }
        }
    }
}
