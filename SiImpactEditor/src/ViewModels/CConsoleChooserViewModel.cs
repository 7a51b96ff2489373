/*
 * Turns the first console-variant button click into a virtual console description and publishes it
 * on the UI thread through the injected event aggregator. Each of the three four-screen variants
 * is mapped to a console type and to the matching one-, two- or three-mixer variant. A
 * ClickEventArgs wrapping a new CVirtualConsole is then published. A static flag lets only one
 * selection through, shared by every instance of this class.
 */
namespace SiImpactEditor.ViewModels
{
    using Caliburn.Micro;
    using VCommonConsoleLib.Common;
    using VCommonConsoleLib.Interfaces;
    using VCommonConsoleLib.Events;
    using SiImpactEditor.Common;

    public class CConsoleChooserViewModel : ISiConsoleVariant, ISiConsole
    {

        private readonly IEventAggregator m_iEvent;
        /// <summary>
        /// Static, so the first click on any instance blocks later clicks on all of them; the only
        /// assignment sets it to true.
        /// </summary>
        private static bool m_bConsoleSelected = false;

        private EConsoleType m_eConsoleType;

        public CConsoleChooserViewModel(IEventAggregator iEvent)
        {
            m_iEvent = iEvent;
        }

        public void vOnConsoleBtnClick(EConsoleVariant eConsoleVariant)
        {
            EConsoleVariant eNewConsoleVariant = eConsoleVariant;

            if (!m_bConsoleSelected)
            {
                // Set before the switch, so even a variant that falls to the default case uses up
                // the single allowed selection.
                m_bConsoleSelected = true;
                switch (eConsoleVariant)
                {
                    case EConsoleVariant.SINGLE_MIXER_CONSOLE_WITH_FOUR_SURFACE_SCREEN:
                    {
                        m_eConsoleType = EConsoleType.E_CONSOLE_TYPE_SI_IMPACT_1;
                        eNewConsoleVariant = EConsoleVariant.ONE_MIXER_CONSOLE;
                        break;
                    }

                    case EConsoleVariant.DUAL_MIXER_CONSOLE_WITH_FOUR_SURFACE_SCREEN:
                    {
                        m_eConsoleType = EConsoleType.E_CONSOLE_TYPE_SI_IMPACT_2;
                        eNewConsoleVariant = EConsoleVariant.TWO_MIXER_CONSOLE;
                        break;
                    }

                    case EConsoleVariant.TRIPLE_MIXER_CONSOLE_WITH_FOUR_SURFACE_SCREEN:
                    {
                        m_eConsoleType = EConsoleType.E_CONSOLE_TYPE_SI_IMPACT_3;
                        eNewConsoleVariant = EConsoleVariant.THREE_MIXER_CONSOLE;
                        break;     
                    }
                    // Other variants leave the console type at its current value, the enum's
                    // default on a first click, and are published unchanged.
                    default:
                        break;
                }
                // The task returned by the publish call is not awaited here.
                m_iEvent.PublishOnUIThreadAsync(new ClickEventArgs(new CVirtualConsole(m_eConsoleType, eNewConsoleVariant))); 
            }
        }
    }
}
