using System;
using System.Collections.Generic;
using Caliburn.Micro;
using IOModuleLib.Common;
using IOModuleLib.Events;
using nsIOModuleDatabase;

namespace IOModuleLib.ViewModels
{
    /// <summary>
    /// One card slot (0..11) of a stage box.
    /// </summary>
    public class CIOStageBoxSlotViewModel : PropertyChangedBase
    {
        #region MEMBERS

        private readonly int m_nSlotIndex;
        private readonly uint m_nStageBoxSlotIndex;
        private EEmmaExpansionCardType m_eCardType;

        #endregion MEMBERS

        #region EVENTS

        public event EventHandler<CIOCardEventArgs> RaiseRequestAddCard;
        public event EventHandler<CIOCardEventArgs> RaiseRequestRemoveCard;
        public event EventHandler RaiseUpdateMirrors;

        #endregion EVENTS

        #region CONSTRUCTORS

        /// <param name="nSlotIndex">The module slot (0..1) of the owning expansion card.</param>
        /// <param name="nStageBoxSlotIndex">The slot inside the stage box (0..11).</param>
        public CIOStageBoxSlotViewModel(int nSlotIndex, uint nStageBoxSlotIndex)
        {
            m_nSlotIndex = nSlotIndex;
            m_nStageBoxSlotIndex = nStageBoxSlotIndex;
        }

        #endregion CONSTRUCTORS

        #region PROPERTIES

        public List<string> MenuItems
        {
            get { return CIOSlotCardViewModel.m_lstMenuItems; }
        }

        /// <summary>The card description, or m_strDefaultSlotDescription and the slot number when empty.</summary>
        public string Description
        {
            get
            {
                return m_eCardType == EEmmaExpansionCardType.eNone
                    ? CIOModuleCommonData.m_strDefaultSlotDescription + (m_nStageBoxSlotIndex + 1)
                    : CIOSlotCardViewModel.m_strCardDescriptions[(int)m_eCardType];
            }
        }

        #endregion PROPERTIES

        #region METHODS

        /// <summary>
        /// A menu entry was chosen: the last removes the card, the others add that card kind.
        /// </summary>
        public void vOnMenuSelect(string strMenuItem)
        {
            int nItem = CIOSlotCardViewModel.m_lstMenuItems.IndexOf(strMenuItem);
            if (nItem == CIOSlotCardViewModel.m_lstMenuItems.Count - 1)
                vRemoveCard();
            else
                vAddCard((EEmmaExpansionCardType)(nItem + 1));
        }

        /// <summary>
        /// Puts a card of this kind in the stage box slot and requests it.
        /// </summary>
        public void vAddCard(EEmmaExpansionCardType eCardType)
        {
            vShowCard(eCardType);
            RaiseRequestAddCard?.Invoke(this, cCardEventArgs(eCardType));
            RaiseUpdateMirrors?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Empties the stage box slot and requests the removal (card type eNone).
        /// </summary>
        public void vRemoveCard()
        {
            vShowCard(EEmmaExpansionCardType.eNone);
            RaiseRequestRemoveCard?.Invoke(this, cCardEventArgs(EEmmaExpansionCardType.eNone));
            RaiseUpdateMirrors?.Invoke(this, EventArgs.Empty);
        }

        private void vShowCard(EEmmaExpansionCardType eCardType)
        {
            m_eCardType = eCardType;
            NotifyOfPropertyChange(nameof(Description));
        }

        private CIOCardEventArgs cCardEventArgs(EEmmaExpansionCardType eCardType)
        {
            return new CIOCardEventArgs { SlotIndex = m_nSlotIndex, StateVariable = CIOModuleStateVariables.m_nSV_STAGE_BOX_CARD_TYPE,
                ExpansionCardType = (ushort)eCardType, ExtendedValue = m_nStageBoxSlotIndex };
        }

        #endregion METHODS
    }
}
