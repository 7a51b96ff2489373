using System.Text;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows;
using VirtualUserControlLib.Common;

namespace SiImpactEditor.Views
{
    /// <summary>
    /// CEncoderCenterLEDView
    /// 
    /// Description:
    /// This is the encoder center LED control. It is a click-able visual button that
    /// displays the center LED status of the Encoder alongside other visual indicators.
    /// </summary>
    public partial class CEncoderCenterLEDView : Button
    {  
        #region CONSTRUCTORS
        /// <summary>
        /// Constructor
        /// 
        /// Description: Default Constructor
        /// 
        /// Constraints:
        /// None
        /// </summary>
        public CEncoderCenterLEDView()
            : base()
        {
            // Loads the markup, which declares only the Button root and gives it no content.
            InitializeComponent();
        }
        #endregion CONSTRUCTORS
    }
}
