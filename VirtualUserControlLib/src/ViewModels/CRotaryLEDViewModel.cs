using System.ComponentModel;
using System.Windows.Media;

namespace VirtualUserControlLib.ViewModels
{
    /// <summary>
    /// One LED segment of an encoder ring. It is unlit while its fill is the encoder's DefaultLEDFill
    /// instance.
    /// </summary>
    public class CRotaryLEDViewModel : INotifyPropertyChanged
    {
        private SolidColorBrush m_scbLEDFillColor;

        public CRotaryLEDViewModel(SolidColorBrush scbLEDFillColor)
        {
            m_scbLEDFillColor = scbLEDFillColor;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public SolidColorBrush LEDFillColor
        {
            get { return m_scbLEDFillColor; }
            set
            {
                m_scbLEDFillColor = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("LEDFillColor"));
            }
        }
    }
}
