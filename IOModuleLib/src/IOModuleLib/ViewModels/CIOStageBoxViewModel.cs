using System;
using Caliburn.Micro;
using IOModuleLib.Common;
using IOModuleLib.Events;

namespace IOModuleLib.ViewModels
{
    /// <summary>
    /// The stage box of an expansion card slot, with m_nSTAGE_BOX_SLOTS card slots.
    /// </summary>
    public class CIOStageBoxViewModel : PropertyChangedBase
    {
        #region MEMBERS

        private readonly int m_nSlotIndex;
        private string m_strName = string.Empty;

        #endregion MEMBERS

        #region EVENTS

        public event EventHandler<CIOCardEventArgs> RaiseChangeCardInfo;
        public event EventHandler RaiseUpdateMirrors;

        #endregion EVENTS

        #region CONSTRUCTORS

        /// <param name="nSlotIndex">The module slot (0..1) of the owning expansion card.</param>
        public CIOStageBoxViewModel(int nSlotIndex)
        {
            m_nSlotIndex = nSlotIndex;
            StageBoxSlot = new CIOStageBoxSlotViewModel[CIOModuleCommonData.m_nSTAGE_BOX_SLOTS];
            for (uint nStageBoxSlot = 0; nStageBoxSlot < StageBoxSlot.Length; nStageBoxSlot++)
                StageBoxSlot[nStageBoxSlot] = new CIOStageBoxSlotViewModel(nSlotIndex, nStageBoxSlot);
        }

        #endregion CONSTRUCTORS

        #region PROPERTIES

        public CIOStageBoxSlotViewModel[] StageBoxSlot { get; }

        /// <summary>
        /// The stage box's name. Setting it (the user's edit) sends it to the device.
        /// </summary>
        public string Name
        {
            get { return m_strName; }
            set
            {
                Set(ref m_strName, value);
                RaiseChangeCardInfo?.Invoke(this, new CIOCardEventArgs { SlotIndex = m_nSlotIndex,
                    StateVariable = CIOModuleStateVariables.m_nSV_STAGE_BOX_NAME, NewValue = value });
                RaiseUpdateMirrors?.Invoke(this, EventArgs.Empty);
            }
        }

        #endregion PROPERTIES
    }
}
