using System.Windows;
using Caliburn.Micro;
using Ninject;
using SiImpactEditor.ViewModels;

namespace SiImpactEditor
{
    /// <summary>
    /// Declared in app.xaml, so it is created when the application loads its resources. On start-up
    /// it builds the kernel from VirtualBinding and shows the main window view model.
    /// </summary>
    public class CAppBootstrapper
    {
        #region Members

        private StandardKernel m_cKernel;

        #endregion

        #region Constructors

        public CAppBootstrapper()
        {
            Application.Current.Startup += vOnStartup;
        }

        #endregion

        #region Methods

        private void vOnStartup(object sender, StartupEventArgs e)
        {
            m_cKernel = new StandardKernel(new VirtualBinding());
            m_cKernel.Get<IWindowManager>().ShowWindow(m_cKernel.Get<CMainWindowViewModel>());
        }

        #endregion
    }
}
