using System.Windows.Media;
using VirtualUserControlLib.Common;
using VirtualUserControlLib.ViewModels;
using nsVirtualApiGc;

namespace SiImpactEditor.ViewModels
{
    /// <summary>
    /// CSOLOIndicatorsViewModel
    /// 
    /// Description:
    /// - visual indicator button viewmodel. This class defines the properties of the screen - soft key
    /// - indicators (SIP, PFL and AFL) and adds the appropriate properties to the componennt
    /// </summary>
    public class CSOLOIndicatorsViewModel
    {
        #region MEMBERS
        /// <summary>
        /// Solo - SIP(Solo-in-Place) indicator viewmodel.
        /// </summary>
        private CButtonViewModel m_cSIPIndicator;

        /// <summary>
        /// Solo - PFL(Pre-fader Listen) indicator viewmodel.
        /// </summary>
        private CButtonViewModel m_cPFLIndicator;

        /// <summary>
        /// Solo - AFL(After-fader Listen) indicator viewmodel.
        /// </summary>
        private CButtonViewModel m_cAFLIndicator;

        #endregion MEMBERS

        #region CONSTRUCTORS
        /// <summary>
        /// Constructor.
        /// 
        /// Description:
        /// - initializes SIP, AFL and PFL indicators with required colors.
        /// 
        /// Constraints:
        /// N/A
        /// </summary>
        public CSOLOIndicatorsViewModel()
        {
            //Solo - SIP(Solo-in-Place) indicator.
            m_cSIPIndicator = new CButtonViewModel(eButtonColor.eButtonColor_Green,
                    eButtonColor.eButtonColor_Off, string.Empty, (int)EGcControlID.E_GC_CONTROL_INVALID);

            //Solo - PFL(Pre-fader Listen) indicator.
            m_cPFLIndicator = new CButtonViewModel(eButtonColor.eButtonColor_Red,
                eButtonColor.eButtonColor_Off, string.Empty, (int)EGcControlID.E_GC_CONTROL_INVALID);

            //Solo - AFL(After-fader Listen) indicator.
            m_cAFLIndicator = new CButtonViewModel(eButtonColor.eButtonColor_Yellow,
                    eButtonColor.eButtonColor_Off, string.Empty, (int)EGcControlID.E_GC_CONTROL_INVALID);
        }

        #endregion CONSTRUCTORS

        #region PUBLIC AND PRIVATE FUNCTIONS
        /// <summary>
        /// Method to update LED's.
        /// </summary>
        /// <param name="eResponseID">response ID.</param>
        /// <param name="nColorIndex">LED Color to be set.</param>
        public void vUpdateScreenIndicators(EGcResponseID eResponseID, int nColorIndex)
        {
            // Response IDs other than SIP, PFL and AFL are ignored, so no indicator changes for
            // them.
            switch (eResponseID)
            {
                case EGcResponseID.E_GC_RESPONSE_LED_SCREEN_INDICATOR_SIP:
                    // The color index is passed on as given, and no range check is made here.
                    m_cSIPIndicator.vUpdateElement(nColorIndex);
                    break;

                case EGcResponseID.E_GC_RESPONSE_LED_SCREEN_INDICATOR_PFL:
                    m_cPFLIndicator.vUpdateElement(nColorIndex);
                    break;

                case EGcResponseID.E_GC_RESPONSE_LED_SCREEN_INDICATOR_AFL:
                    m_cAFLIndicator.vUpdateElement(nColorIndex);
                    break;
            }
        }

        /// <summary>
        /// Method to get LED status for the given response ID.
        /// </summary>
        /// <param name="nResponseID">response ID.</param>
        /// <returns>LED status.</returns>
        public SolidColorBrush GetLedStatus(int nResponseID)
        {
            // The off brush is the default, so an unknown response ID reads as off.
            SolidColorBrush cColor = ControlColorProperty.m_scbColor_OFF;
            // The raw int is compared with the enum values cast to int, so callers must pass the
            // numeric value of an EGcResponseID.
            switch (nResponseID)
            {
                case (int)EGcResponseID.E_GC_RESPONSE_LED_SCREEN_INDICATOR_SIP:
                    cColor = m_cSIPIndicator.ButtonBackGround;
                    break;

                case (int)EGcResponseID.E_GC_RESPONSE_LED_SCREEN_INDICATOR_PFL:
                    cColor = m_cPFLIndicator.ButtonBackGround;
                    break;

                case (int)EGcResponseID.E_GC_RESPONSE_LED_SCREEN_INDICATOR_AFL:
                    cColor = m_cAFLIndicator.ButtonBackGround;
                    break;
            }
            return cColor;
        }      
        #endregion PUBLIC AND PRIVATE FUNCTIONS

        #region PROPERTY GETS AND SETS
        /// <summary>
        /// Solo - SIP(Solo-in-Place) indicator.
        /// </summary>
        public CButtonViewModel SIPIndicator
        {
            // Returns the same instance on every read, so anything bound to it sees the updates
            // made by vUpdateScreenIndicators.
            get { return m_cSIPIndicator; }
        }

        /// <summary>
        /// Solo - PFL(Pre-fader Listen) indicator.
        /// </summary>
        public CButtonViewModel PFLIndicator
        {
            get { return m_cPFLIndicator; }
        }

        /// <summary>
        /// Solo - AFL(After-fader Listen) indicator.
        /// </summary>
        public CButtonViewModel AFLIndicator
        {
            get { return m_cAFLIndicator; }
        }     

        #endregion PROPERTY GETS AND SETS
    }
}
