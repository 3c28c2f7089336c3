using System;
using System.Windows;
using Autofac;
using DeepL.ViewModels.DocumentTranslation.Pdf;
using DeepL.ViewModels.DocumentTranslation.Quota;
using DeepL.Views.DocumentTranslation.Quota;
using DeepL.Views.Helper;

namespace StrategyChoiceExample
{
    /// <summary>
    /// Wires the views library the way its calling program does, asks for a PDF strategy and shows
    /// the quota dialog. WPF runs on Windows only.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            var builder = new ContainerBuilder();
            builder.RegisterAssemblyTypes(typeof(DisplayDocumentQuotaReachedView).Assembly, typeof(DocumentQuotaReachedViewModel).Assembly)
                   .AsSelf()
                   .AsImplementedInterfaces();
            builder.RegisterType<NoActiveWindow>().As<ICurrentActiveWindow>();

            using var container = builder.Build();
            var choice = container.Resolve<IDisplayPdfTranslateStrategyChoice>().Show();
            Console.WriteLine($"Chosen strategy: {choice}");
            container.Resolve<IDisplayDocumentQuotaReachedView>().Show(0);
        }

        /// <summary>
        /// The example has no main window, so its dialogs have no owner.
        /// </summary>
        private sealed class NoActiveWindow : ICurrentActiveWindow
        {
            public Window GetCurrentActiveWindow() => null;
        }
    }
}
