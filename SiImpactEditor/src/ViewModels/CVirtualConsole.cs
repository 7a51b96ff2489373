using VCommonConsoleLib.Interfaces;
using VCommonConsoleLib.Common;
using SiImpactEditor.Common;
using SiImpactEditor.Models;

namespace SiImpactEditor.ViewModels
{
    /// <summary>
    /// Class to implement virtual console functionality.
    /// </summary>
    internal class CVirtualConsole : IConsoleFactory
    {

        #region MEMBERS
        /// <summary>
        /// Exposes dsp api to the console.
        /// </summary>
        private ISiConsole m_iExpConsole;

        /// <summary>
        /// value for console variant(SiImpact1-> 14 faders, Si Impact2-> 24 fadersand Si Impact3-> 32 faders).
        /// </summary>
        private EConsoleVariant m_eConsoleVariant;
        
        #endregion MEMBERS

        #region PUBLIC AND PRIVATE FUNCTIONS
        
        /// <summary>
        /// Constructor to intializes the console variant and console type.
        /// </summary>
        public CVirtualConsole(EConsoleType eConsoleType, EConsoleVariant eConsoleVariant)
        {
            m_eConsoleVariant = eConsoleVariant;
            // This writes shared static state, so creating another console replaces the console
            // type and fader count for all readers.
            CVirtualConsoleInterface.eConsoleType = eConsoleType;
            // The fader count is stored before the main form view model is created on the next
            // line.
            CVirtualConsoleInterface.LayerFaderCount = nGetLayerFaderCount(m_eConsoleVariant);
            m_iExpConsole = new CMainFormImpactViewModel();
        }

        /// <summary>
        /// Method to get layer fader count.
        /// 
        /// Constraints:
        /// N/A 
        /// </summary>
        /// <param name="eConsoleVariant">value for console variant</param>
        /// <returns>layer fader count</returns>
        private int nGetLayerFaderCount(EConsoleVariant eConsoleVariant)
        {
            // Mono, stereo and dual stereo give 14, 22 and 30 faders. Small, medium and full give
            // 16, 24 and 32. Each step up adds 8 in both groups.
            switch (eConsoleVariant)
            {
                case EConsoleVariant.E_CONSOLE_VARIANT_MONO:
                    return 14;

                case EConsoleVariant.E_CONSOLE_VARIANT_STEREO:
                    return 22;

                case EConsoleVariant.E_CONSOLE_VARIANT_DSTEREO:
                    return 30;

                case EConsoleVariant.E_CONSOLE_VARIANT_SMALL:
                    return 16;

                case EConsoleVariant.E_CONSOLE_VARIANT_MEDIUM:
                    return 24;

                case EConsoleVariant.E_CONSOLE_VARIANT_FULL:
                    return 32;
            }

            // Any variant not listed falls through to 0, so LayerFaderCount becomes 0 and no error
            // is raised.
            return 0;
        }

        #endregion PUBLIC AND PRIVATE FUNCTIONS

        #region PROPERTY GETS AND SETS

        /// <summary>
        /// Getter for the exposed api.
        /// </summary>
        public ISiConsole GetVirtualConsole
        {
            get { return m_iExpConsole; }
        }

        #endregion PROPERTY GETS AND SETS
    }
}
