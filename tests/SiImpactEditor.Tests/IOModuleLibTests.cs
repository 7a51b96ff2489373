/*
 * Exercises CIOModuleConfigViewModel, built with two slots, from both sides. User actions on a
 * slot, such as card menu choices, range toggles, stage-box card changes and name edits, must
 * raise card events that carry the slot index, state variable and value, and each event the slot
 * list records is followed by one mirrors event. Engine string and word data must reach the slot
 * picked by the low byte of its index and leave the other slot untouched. lstRecord hooks a slot
 * and its stage-box slot 3 into one ordered list that the tests compare.
 */
using System.Collections.Generic;
using System.Linq;
using IOModuleLib.Common;
using IOModuleLib.Events;
using IOModuleLib.ViewModels;
using nsIOModuleDatabase;
using Xunit;

namespace SiImpactEditor.Tests
{
    public class IOModuleLibTests
    {
        /// <summary>
        /// Records the card events of a slot card (and its stage box slot 3) in the order raised.
        /// </summary>
        private static List<(string, CIOCardEventArgs)> lstRecord(CIOSlotCardViewModel cSlot)
        {
            // Slot and stage-box events share one list, so the asserts check their order against
            // each other.
            var lstEvents = new List<(string, CIOCardEventArgs)>();
            cSlot.RaiseRequestAddCard += (s, e) => lstEvents.Add(("add", e));
            cSlot.RaiseRequestRemoveCard += (s, e) => lstEvents.Add(("remove", e));
            cSlot.RaiseRangeToggleEvent += (s, e) => lstEvents.Add(("range", e));
            cSlot.RaiseRequestExpansionCardSelectionChange += (s, e) => lstEvents.Add(("select", e));
            cSlot.RaiseChangeCardInfo += (s, e) => lstEvents.Add(("info", e));
            // Mirrors events are stored with null args; only their position is checked.
            cSlot.RaiseUpdateMirrors += (s, e) => lstEvents.Add(("mirrors", null));
            var cStageSlot = cSlot.StageBoxInstance.StageBoxSlot[3];
            cStageSlot.RaiseRequestAddCard += (s, e) => lstEvents.Add(("stage add", e));
            cStageSlot.RaiseRequestRemoveCard += (s, e) => lstEvents.Add(("stage remove", e));
            cStageSlot.RaiseUpdateMirrors += (s, e) => lstEvents.Add(("mirrors", null));
            return lstEvents;
        }

        [Fact]
        public void AddingThenChangingAndRemovingACardRaisesModuleAndCardWrites()
        {
            // Two slots: Slot_Border[1] is index 1 in events and 2 in its default description.
            var cWnd = new CIOModuleConfigViewModel(2, "IO");
            var lstEvents = lstRecord(cWnd.Slot_Border[1]);

            // The eMadiUsb add comes from vInitializeMADIUSBAddCard(1), not the menu: it writes
            // module type and card type together, addressed with the editing API surface tag.
            cWnd.vInitializeMADIUSBAddCard(1);
            // After that add, the menu's add-Dante choice is reported as a selection change to
            // eDante, not as a second add.
            cWnd.Slot_Border[1].vOnMenuSelect(CIOModuleCommonData.m_str_MENU_ADD + CIOModuleCommonData.m_strDEF_CARD_NAME_DANTE);
            // Removing sends card type eNone and puts the description back to the default plus 2.
            cWnd.Slot_Border[1].vOnMenuSelect(CIOModuleCommonData.m_str_MENU_REMOVE_CARD);

            Assert.Equal(new[] { "add", "mirrors", "select", "mirrors", "remove", "mirrors" }, lstEvents.ConvertAll(t => t.Item1));
            var cAdd = lstEvents[0].Item2;
            Assert.Equal((1, CIOModuleStateVariables.m_nSV_MODULE_TYPE, (ushort)EIOModuleType.eExpansionCard,
                CIOModuleStateVariables.m_nSV_EXPANSION_CARD_TYPE, (ushort)EEmmaExpansionCardType.eMadiUsb,
                CIOModuleCommonData.m_strSiModuleDatabaseEditingAPISurfaceTagName),
                (cAdd.SlotIndex, cAdd.DestModuleSV, cAdd.ModuleType, cAdd.DestCardSV, cAdd.ExpansionCardType, cAdd.IoModuleAPITag));
            var cSelect = lstEvents[2].Item2;
            Assert.Equal((1, CIOModuleStateVariables.m_nSV_EXPANSION_CARD_TYPE, (ushort)EEmmaExpansionCardType.eDante),
                (cSelect.SlotIndex, cSelect.StateVariable, cSelect.ExpansionCardType));
            var cRemove = lstEvents[4].Item2;
            Assert.Equal((1, CIOModuleStateVariables.m_nSV_EXPANSION_CARD_TYPE, (ushort)EEmmaExpansionCardType.eNone),
                (cRemove.SlotIndex, cRemove.StateVariable, cRemove.ExpansionCardType));
            Assert.Equal(CIOModuleCommonData.m_strDefaultSlotDescription + "2", cWnd.Slot_Border[1].Description);
        }

        [Fact]
        public void TogglingARangeSendsItsNumberAndNewState()
        {
            // A range number past the first output range; it must come back unchanged in
            // ExtendedValue.
            uint nRange = CIOModuleCommonData.m_nFIRST_OUTPUT_RANGES + 2;
            var cSlot = new CIOModuleConfigViewModel(2, "IO").Slot_Border[0];
            var lstEvents = lstRecord(cSlot);

            // Toggled twice: the new state travels in ExpansionCardType, 1 after the first call
            // and 0 after the second.
            cSlot.vToggleRange(nRange);
            cSlot.vToggleRange(nRange);

            Assert.Equal(new[] { "range", "mirrors", "range", "mirrors" }, lstEvents.ConvertAll(t => t.Item1));
            Assert.Equal((0, CIOModuleStateVariables.m_nSV_RANGE_ENABLED, (ushort)1, nRange),
                (lstEvents[0].Item2.SlotIndex, lstEvents[0].Item2.StateVariable, lstEvents[0].Item2.ExpansionCardType, lstEvents[0].Item2.ExtendedValue));
            Assert.Equal((ushort)0, lstEvents[2].Item2.ExpansionCardType);
        }

        [Fact]
        public void StageBoxSlotAndNameEditsCarryTheModuleSlotAndStageBoxSlot()
        {
            var cSlot = new CIOModuleConfigViewModel(2, "IO").Slot_Border[1];
            var lstEvents = lstRecord(cSlot);
            var lstStageBox = new List<CIOCardEventArgs>();
            // The stage-box name is reported on the stage box, not the slot: the slot's list gets
            // only the card-name info event.
            cSlot.StageBoxInstance.RaiseChangeCardInfo += (s, e) => lstStageBox.Add(e);

            cSlot.StageBoxInstance.StageBoxSlot[3].vAddCard(EEmmaExpansionCardType.eMadi);
            cSlot.StageBoxInstance.StageBoxSlot[3].vRemoveCard();
            cSlot.CardName = "Front";
            cSlot.StageBoxInstance.Name = "Stage";

            Assert.Equal(new[] { "stage add", "mirrors", "stage remove", "mirrors", "info", "mirrors" }, lstEvents.ConvertAll(t => t.Item1));
            // SlotIndex is the module slot, 1, and ExtendedValue is the stage-box slot, 3; the
            // removal keeps the 3 and sends eNone.
            Assert.Equal((1, CIOModuleStateVariables.m_nSV_STAGE_BOX_CARD_TYPE, (ushort)EEmmaExpansionCardType.eMadi, 3u),
                (lstEvents[0].Item2.SlotIndex, lstEvents[0].Item2.StateVariable, lstEvents[0].Item2.ExpansionCardType, lstEvents[0].Item2.ExtendedValue));
            Assert.Equal(((ushort)EEmmaExpansionCardType.eNone, 3u), (lstEvents[2].Item2.ExpansionCardType, lstEvents[2].Item2.ExtendedValue));
            Assert.Equal((1, CIOModuleStateVariables.m_nSV_CARD_NAME, "Front"),
                (lstEvents[4].Item2.SlotIndex, lstEvents[4].Item2.StateVariable, lstEvents[4].Item2.NewValue));
            Assert.Equal((1, CIOModuleStateVariables.m_nSV_STAGE_BOX_NAME, "Stage"),
                (lstStageBox[0].SlotIndex, lstStageBox[0].StateVariable, lstStageBox[0].NewValue));
        }

        [Fact]
        public void EngineDataReachesTheSlotTheLowByteOfTheIndexNames()
        {
            var cWnd = new CIOModuleConfigViewModel(2, "IO");

            // 0x301 has low byte 1, so all three writes reach Slot_Border[1] even though the high
            // byte is 3.
            cWnd.vProcessStringExData(new CStringExEventEventArgs(0, CIOModuleStateVariables.m_nSV_CARD_NAME, 0x301, "Rack"));
            cWnd.vProcessUInt16ExData(new CUInt16ExEventArgs(0, CIOModuleStateVariables.m_nSV_EXPANSION_CARD_TYPE, 0x301, (ushort)EEmmaExpansionCardType.eAviom, 0));
            // The last argument, 6, picks the range: Ranges[6] becomes enabled.
            cWnd.vProcessUInt16ExData(new CUInt16ExEventArgs(0, CIOModuleStateVariables.m_nSV_RANGE_ENABLED, 0x301, 1, 6));

            var cSlot = cWnd.Slot_Border[1];
            // Setting the card type also changes the description to that card's default, the Aviom
            // one here.
            Assert.Equal(("Rack", CIOModuleCommonData.m_strDEF_CARD_DESC_AVIOM, true),
                (cSlot.CardName, cSlot.Description, cSlot.Ranges[6].Enabled));
            // Slot 0 keeps its empty name and default description.
            Assert.Equal((string.Empty, CIOModuleCommonData.m_strDefaultSlotDescription + "1"), (cWnd.Slot_Border[0].CardName, cWnd.Slot_Border[0].Description));
        }

        [Fact]
        public void EngineDataForNoSlotChangesNothing()
        {
            var cWnd = new CIOModuleConfigViewModel(2, "IO");

            // 0x102 and 2 both have low byte 2, and with only slots 0 and 1 that names no slot, so
            // all three writes change nothing.
            cWnd.vProcessStringExData(new CStringExEventEventArgs(0, CIOModuleStateVariables.m_nSV_CARD_NAME, 0x102, "Rack"));
            cWnd.vProcessUInt16ExData(new CUInt16ExEventArgs(0, CIOModuleStateVariables.m_nSV_EXPANSION_CARD_TYPE, 2, (ushort)EEmmaExpansionCardType.eAviom, 0));
            cWnd.vProcessUInt16ExData(new CUInt16ExEventArgs(0, CIOModuleStateVariables.m_nSV_RANGE_ENABLED, 2, 1, 0));

            string strEmpty = CIOModuleCommonData.m_strDefaultSlotDescription;
            Assert.Equal(new[] { (string.Empty, strEmpty + "1", false), (string.Empty, strEmpty + "2", false) },
                cWnd.Slot_Border.Select(cSlot => (cSlot.CardName, cSlot.Description, cSlot.Ranges[0].Enabled)));
        }
    }
}
