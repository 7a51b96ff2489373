using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace TestHarnessLib.Common
{
    /// <summary>
    /// Raises PropertyChanged for the window's bindings. It may be raised from the run thread.
    /// </summary>
    public abstract class CNotifyPropertyChanged : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void vNotifyPropertyChanged([CallerMemberName] string strPropertyName = null)
        {
            if (null != PropertyChanged)
                PropertyChanged(this, new PropertyChangedEventArgs(strPropertyName));
        }
    }
}
