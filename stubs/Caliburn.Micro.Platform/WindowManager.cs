// Stand-in for the window manager of Caliburn.Micro's WPF platform assembly (only Caliburn.Micro.Core
// is served here): finds a view model's view by name, binds it and shows it.
using System;
using System.Windows;

namespace Caliburn.Micro
{
    /// <summary>
    /// Shows view models in windows.
    /// </summary>
    public interface IWindowManager
    {
        void ShowWindow(object rootModel);
    }

    public class WindowManager : IWindowManager
    {
        /// <summary>
        /// The view is the type named like the model with ".ViewModels." as ".Views." and
        /// "ViewModel" as "View", in the model's assembly. Its DataContext is the model, a model that
        /// is IViewAware is attached to it, and the window is shown.
        /// </summary>
        public void ShowWindow(object rootModel)
        {
            Type tModel = rootModel.GetType();
            string strViewName = tModel.FullName.Replace(".ViewModels.", ".Views.").Replace("ViewModel", "View");
            Type tView = tModel.Assembly.GetType(strViewName, true);
            Window view = (Window)Activator.CreateInstance(tView);
            view.DataContext = rootModel;
            if (rootModel is IViewAware viewAware)
            {
                viewAware.AttachView(view);
            }
            view.Show();
        }
    }
}
