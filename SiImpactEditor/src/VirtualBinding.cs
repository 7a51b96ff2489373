/*
 * Ninject module that registers Caliburn.Micro's window manager and event aggregator, plus three
 * view models, as singletons, so each resolution within a kernel returns the same instance. The
 * view models bind to themselves under fixed names that can be used for named lookups.
 */
using Caliburn.Micro;
using Ninject.Modules;
using System;
using System.Runtime.InteropServices;

namespace SiImpactEditor
{
    [ComVisible(false)]
    public class VirtualBinding : NinjectModule
    {
        public override void Load()
        {
            // Caliburn Micro
            Bind<IWindowManager>().To<WindowManager>().InSingletonScope();
            // With one aggregator, publishers and subscribers that are resolved separately still
            // share a single message bus.
            Bind<IEventAggregator>().To<EventAggregator>().InSingletonScope();

            // ViewModels
            Bind<ViewModels.CMainWindowViewModel>().To<ViewModels.CMainWindowViewModel>().InSingletonScope()
                                                   .Named("Impact Main Window");

            Bind<ViewModels.CConsoleChooserViewModel>().To<ViewModels.CConsoleChooserViewModel>().InSingletonScope()
                                                   .Named("Impact Console");

            // ViewModels
            Bind<ViewModels.CMainFormImpactViewModel>().To<ViewModels.CMainFormImpactViewModel>().InSingletonScope()
                                                   .Named("Impact Form");
        }
    }
}
