using System;
using System.Collections.Generic;
using Caliburn.Micro;
using IOModuleLib.Common;
using IOModuleLib.Events;
using nsIOModuleDatabase;

namespace IOModuleLib.ViewModels
{
    /// <summary>
    /// One expansion card slot: its card, its range switches and its stage box.
    /// </summary>
    public class CIOSlotCardViewModel : PropertyChangedBase
    {
        #region CONSTANTS

        /// <summary>Card names by EEmmaExpansionCardType.</summary>
        private static readonly string[] m_strCardNames = { string.Empty,
            CIOModuleCommonData.m_strDEF_CARD_NAME_4CHAES, CIOModuleCommonData.m_strDEF_CARD_NAME_8CHAES,
            CIOModuleCommonData.m_strDEF_CARD_NAME_AVIOM, CIOModuleCommonData.m_strDEF_CARD_NAME_COBRANET,
            CIOModuleCommonData.m_strDEF_CARD_NAME_MADI, CIOModuleCommonData.m_strDEF_CARD_NAME_MULTI,
            CIOModuleCommonData.m_strDEF_CARD_NAME_BLUX, CIOModuleCommonData.m_strDEF_CARD_NAME_DANTE,
            CIOModuleCommonData.m_strDEF_CARD_NAME_MADI_USB };

        /// <summary>Card descriptions by EEmmaExpansionCardType.</summary>
        internal static readonly string[] m_strCardDescriptions = { string.Empty,
            CIOModuleCommonData.m_strDEF_CARD_DESC_4CHAES, CIOModuleCommonData.m_strDEF_CARD_DESC_8CHAES,
            CIOModuleCommonData.m_strDEF_CARD_DESC_AVIOM, CIOModuleCommonData.m_strDEF_CARD_DESC_COBRANET,
            CIOModuleCommonData.m_strDEF_CARD_DESC_MADI, CIOModuleCommonData.m_strDEF_CARD_DESC_MULTI,
            CIOModuleCommonData.m_strDEF_CARD_DESC_BLUX, CIOModuleCommonData.m_strDEF_CARD_DESC_DANTE,
            CIOModuleCommonData.m_strDEF_CARD_DESC_MADI_USB };

        /// <summary>"Add " + each card name, in EEmmaExpansionCardType order from 1, then "Remove card".</summary>
        internal static readonly List<string> m_lstMenuItems = lstBuildMenu();

        #endregion CONSTANTS

        #region MEMBERS

        private readonly int m_nSlotIndex;
        private EEmmaExpansionCardType m_eCardType;
        private string m_strCardName = string.Empty;

        #endregion MEMBERS

        #region EVENTS

        public event EventHandler<CIOCardEventArgs> RaiseRequestAddCard;
        public event EventHandler<CIOCardEventArgs> RaiseChangeCardInfo;
        public event EventHandler<CIOCardEventArgs> RaiseRequestRemoveCard;
        public event EventHandler<CIOCardEventArgs> RaiseRangeToggleEvent;
        public event EventHandler<CIOCardEventArgs> RaiseRequestExpansionCardSelectionChange;
        public event EventHandler RaiseUpdateMirrors;

        #endregion EVENTS

        #region CONSTRUCTORS

        /// <param name="nSlotIndex">The module slot (0..1) this card sits in.</param>
        public CIOSlotCardViewModel(int nSlotIndex)
        {
            m_nSlotIndex = nSlotIndex;
            Ranges = new CIORangeViewModel[CIOModuleCommonData.m_nINPUT_RANGES + CIOModuleCommonData.m_nOUTPUT_RANGES];
            for (uint nRange = 0; nRange < Ranges.Length; nRange++)
            {
                Ranges[nRange] = nRange < CIOModuleCommonData.m_nFIRST_OUTPUT_RANGES
                    ? new CIORangeViewModel(nRange, "In " + (nRange + 1))
                    : new CIORangeViewModel(nRange, "Out " + (nRange - CIOModuleCommonData.m_nFIRST_OUTPUT_RANGES + 1));
            }
            StageBoxInstance = new CIOStageBoxViewModel(nSlotIndex);
        }

        #endregion CONSTRUCTORS

        #region PROPERTIES

        public CIOStageBoxViewModel StageBoxInstance { get; }

        /// <summary>The input ranges, then the output ranges; the index is the range number.</summary>
        public CIORangeViewModel[] Ranges { get; }

        public List<string> MenuItems
        {
            get { return m_lstMenuItems; }
        }

        /// <summary>The card description, or m_strDefaultSlotDescription and the slot number when empty.</summary>
        public string Description
        {
            get
            {
                return m_eCardType == EEmmaExpansionCardType.eNone
                    ? CIOModuleCommonData.m_strDefaultSlotDescription + (m_nSlotIndex + 1)
                    : m_strCardDescriptions[(int)m_eCardType];
            }
        }

        /// <summary>
        /// The card's name. Setting it (the user's edit) sends it to the device.
        /// </summary>
        public string CardName
        {
            get { return m_strCardName; }
            set
            {
                vShowCardName(value);
                RaiseChangeCardInfo?.Invoke(this, new CIOCardEventArgs { SlotIndex = m_nSlotIndex,
                    StateVariable = CIOModuleStateVariables.m_nSV_CARD_NAME, NewValue = value });
                RaiseUpdateMirrors?.Invoke(this, EventArgs.Empty);
            }
        }

        #endregion PROPERTIES

        #region METHODS

        /// <summary>
        /// A menu entry was chosen: the last removes the card, the others choose that card kind.
        /// </summary>
        public void vOnMenuSelect(string strMenuItem)
        {
            int nItem = m_lstMenuItems.IndexOf(strMenuItem);
            if (nItem == m_lstMenuItems.Count - 1)
                vRemoveCard();
            else
                vSelectCard((EEmmaExpansionCardType)(nItem + 1));
        }

        /// <summary>
        /// Puts a card of this kind in the slot: an empty slot requests the addition (module type, then
        /// card type), an occupied one requests the change of card type.
        /// </summary>
        public void vSelectCard(EEmmaExpansionCardType eCardType)
        {
            bool bOccupied = m_eCardType != EEmmaExpansionCardType.eNone;
            vShowCard(eCardType);
            vShowCardName(m_strCardNames[(int)eCardType]);
            if (bOccupied)
                RaiseRequestExpansionCardSelectionChange?.Invoke(this, new CIOCardEventArgs { SlotIndex = m_nSlotIndex,
                    StateVariable = CIOModuleStateVariables.m_nSV_EXPANSION_CARD_TYPE, ExpansionCardType = (ushort)eCardType });
            else
                RaiseRequestAddCard?.Invoke(this, new CIOCardEventArgs { SlotIndex = m_nSlotIndex,
                    DestModuleSV = CIOModuleStateVariables.m_nSV_MODULE_TYPE, ModuleType = (ushort)EIOModuleType.eExpansionCard,
                    DestCardSV = CIOModuleStateVariables.m_nSV_EXPANSION_CARD_TYPE, ExpansionCardType = (ushort)eCardType });
            RaiseUpdateMirrors?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Empties the slot and requests the removal (card type eNone).
        /// </summary>
        public void vRemoveCard()
        {
            vShowCard(EEmmaExpansionCardType.eNone);
            vShowCardName(string.Empty);
            RaiseRequestRemoveCard?.Invoke(this, new CIOCardEventArgs { SlotIndex = m_nSlotIndex,
                StateVariable = CIOModuleStateVariables.m_nSV_EXPANSION_CARD_TYPE, ExpansionCardType = (ushort)EEmmaExpansionCardType.eNone });
            RaiseUpdateMirrors?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Switches a range (inputs first, outputs from m_nFIRST_OUTPUT_RANGES) and sends its new state.
        /// </summary>
        public void vToggleRange(uint nRange)
        {
            Ranges[nRange].Enabled = !Ranges[nRange].Enabled;
            RaiseRangeToggleEvent?.Invoke(this, new CIOCardEventArgs { SlotIndex = m_nSlotIndex,
                StateVariable = CIOModuleStateVariables.m_nSV_RANGE_ENABLED,
                ExpansionCardType = (ushort)(Ranges[nRange].Enabled ? 1 : 0), ExtendedValue = nRange });
            RaiseUpdateMirrors?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Shows a card type without sending it.
        /// </summary>
        internal void vShowCard(EEmmaExpansionCardType eCardType)
        {
            m_eCardType = eCardType;
            NotifyOfPropertyChange(nameof(Description));
        }

        /// <summary>
        /// Shows a card name without sending it.
        /// </summary>
        internal void vShowCardName(string strCardName)
        {
            m_strCardName = strCardName;
            NotifyOfPropertyChange(nameof(CardName));
        }

        private static List<string> lstBuildMenu()
        {
            List<string> lstMenu = new List<string>();
            for (int nCard = 1; nCard < m_strCardNames.Length; nCard++)
                lstMenu.Add(CIOModuleCommonData.m_str_MENU_ADD + m_strCardNames[nCard]);
            lstMenu.Add(CIOModuleCommonData.m_str_MENU_REMOVE_CARD);
            return lstMenu;
        }

        #endregion METHODS
    }
}
