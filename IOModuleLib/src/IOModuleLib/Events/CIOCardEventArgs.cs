using System;
using IOModuleLib.Common;

namespace IOModuleLib.Events
{
    /// <summary>
    /// A change of an expansion card, a range or a stage box, addressed to one physical device.
    /// </summary>
    public class CIOCardEventArgs : EventArgs
    {
        /// <summary>The module slot (0..1) whose physical device is addressed.</summary>
        public int SlotIndex { get; init; }

        /// <summary>The state variable written (see CIOModuleStateVariables).</summary>
        public int StateVariable { get; init; }

        /// <summary>When adding a card: the state variable that takes ModuleType.</summary>
        public int DestModuleSV { get; init; }

        /// <summary>When adding a card: the state variable that takes ExpansionCardType.</summary>
        public int DestCardSV { get; init; }

        /// <summary>The module type (EIOModuleType).</summary>
        public ushort ModuleType { get; init; }

        /// <summary>
        /// The word written with StateVariable: the card type (EEmmaExpansionCardType), or for a range
        /// toggle the range's new state (1 on, 0 off).
        /// </summary>
        public ushort ExpansionCardType { get; init; }

        /// <summary>The range number of a range toggle, or the stage box slot of a stage box card.</summary>
        public uint ExtendedValue { get; init; }

        /// <summary>The new name written with StateVariable.</summary>
        public string NewValue { get; init; }

        public string IoModuleAPITag { get; init; } = CIOModuleCommonData.m_strSiModuleDatabaseEditingAPISurfaceTagName;
    }
}
