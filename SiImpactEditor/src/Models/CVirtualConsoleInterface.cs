using System;
using VCommonConsoleLib.Interfaces;
using SiImpactEditor.ViewModels;
using System.Windows.Forms;
using VirtualUserControlLib.ViewModels;
using System.Windows;
using SiImpactEditor.Common;

namespace SiImpactEditor.Models
{
    /// <summary>
    /// Common interface for the 3 different console types and variants.
    /// </summary>
    public static class CVirtualConsoleInterface
    {
        #region CONSTANTS

        /// <summary>
        /// Slot indices from the card events pick an entry here, so only indices 0 to 3 are valid
        /// and any other index throws IndexOutOfRangeException.
        /// </summary>
        private static string[] virtualSiPhysDevTagNames = {
            "PhysDev01",
            "PhysDev02",
            "PhysDev03",
            "PhysDev04"
        };
          /// <summary>
          /// When zoom in, mutiply size by this factor.
          /// </summary>
       private const double m_nZOOM_IN_FACTOR = 1.25;

        /// <summary>
        /// When zoom out, mutiply size by this factor.
        /// </summary>
        private const double m_nZOOM_OUT_FACTOR = 0.8;
        #endregion CONSTANTS

        #region MEMBERS
               
        /// <summary>
        /// The start comms interface.
        /// </summary>
        private static IStartComm m_iStartComm;

        /// <summary>
        /// The method Interface.
        /// </summary>
        private static CImpactInterop m_cInterop;

        /// <summary>
        /// Console Type SiImpact1, SiImpact2 or SiImpact3.
        /// </summary>
        private static EConsoleType m_eConsoleType;

        /// <summary>
        /// How many layer faders there are.
        /// </summary>
        private static int m_nLayerFaderCount;

        #endregion MEMBERS
        
        #region PROPERTY GET/SETS

        /// <summary>
        /// Returns the shared array itself rather than a copy, so writing to an element changes the
        /// tag name for every later caller.
        /// </summary>
        public static string[] SiPhysDevTagNames
        {
            get { return virtualSiPhysDevTagNames; }
        }

        /// <summary>
        /// The zoom factors are reciprocals (1.25 × 0.8 = 1.0), so one zoom in and one zoom out
        /// restore the original size, e.g. 100 to 125 and back to 100.
        /// </summary>
        public static double ZoomInFactor
        {
            get { return m_nZOOM_IN_FACTOR; }
        }

        public static double ZoomOutFactor
        {
            get { return m_nZOOM_OUT_FACTOR; }
        }

        /// <summary>
        /// Value for LayerFaderCount.
        /// </summary>
        public static int LayerFaderCount
        {
            get { return m_nLayerFaderCount; }
            set { m_nLayerFaderCount = value; }
        }

        /// <summary>
        /// The console type(SiImpact1, SiImpact2 or SiImpact3).
        /// </summary>
        public static EConsoleType eConsoleType
        {
            get
            {
                return m_eConsoleType;
            }

            set { m_eConsoleType = value; }
        }

        /// <summary>
        /// Window Instance for touch screen.
        /// </summary>
        public static Window Touchscreen { get; set; }

        /// <summary>
        /// Panel Instance for touch screen.
        /// </summary>
        public static Panel TouchPanel { get; set; }

       /// <summary>
       /// If touchscreen parent window is minimized, Restore the window.
       /// </summary>
        public static Window TouchScreenOwner { get; set; }


        /// <summary>
        /// The start communication interface.
        /// </summary>
        public static IStartComm IStartComms
        {
            get
            {
                // Created on first read and reused afterwards, so every caller shares one comms
                // instance for the life of the process.
                if (m_iStartComm == null)
                    m_iStartComm = new CStartCommImpact();

                return m_iStartComm;
            }
        }

        /// <summary>
        /// The current console.
        /// </summary>
        public static CMainFormImpactViewModel GCForm { get; set; }

        /// <summary>
        /// The viewmodel currently in use.
        /// </summary>
        public static CMainWindowViewModel MainWindow { get; set; }

        /// <summary>
        /// The SignalGenInterpreter(UserInterface).
        /// </summary>
        public static CImpactInterop PerformerInterop
        {
            get
            {
                // Created on first read and then shared by all callers.
                if(m_cInterop==null)
                    m_cInterop= new CImpactInterop();
               
                return m_cInterop;
            }
        }

        /// <summary>
        /// Is Console Instantiated.
        /// </summary>
        public static bool IsConsoleInvoked { get; set; }
        
        #endregion PROPERTY GET/SETS

        #region PUBLIC AND PRIVATE FUNCTIONS

        public static string AppTitle
        {
            get
            {
                // The title starts with the assembly's company attribute, or with an empty string
                // when that attribute is missing.
                var aCompanyAttributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyCompanyAttribute), false);
                var sTitle = aCompanyAttributes.Length > 0 ? ((System.Reflection.AssemblyCompanyAttribute)aCompanyAttributes[0]).Company : string.Empty;

                // The variant name is appended with no separator. Any console type not listed here
                // leaves only the company part.
                switch (eConsoleType)
                {
                    case EConsoleType.E_CONSOLE_TYPE_SI_IMPACT_1:
                        sTitle += Properties.Resources.SiImpact1Name;
                        break;

                    case EConsoleType.E_CONSOLE_TYPE_SI_IMPACT_2:
                        sTitle += Properties.Resources.SiImpact2Name;
                        break;

                    case EConsoleType.E_CONSOLE_TYPE_SI_IMPACT_3:
                        sTitle += Properties.Resources.SiImpact3Name;
                        break;
                }

                return sTitle;
            }
        }

        #endregion PUBLIC AND PRIVATE FUNCTIONS
    }
}
