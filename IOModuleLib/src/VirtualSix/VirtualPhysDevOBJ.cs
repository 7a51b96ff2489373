using System;
using nsIOModuleDatabase;

namespace VirtualSix
{
	/// <summary>
	/// This object is essentially a copy of IOModule_Domino_SixOSC_PhysDevOBJ
	/// without the events, so that we can change some of the config parametres
	/// of the I/O modules anduse them in a dialog. 
	/// </summary>
	public class VirtualPhysDevOBJ
	{
		// ===========================
        // General stuff about module
        // ===========================


        // Basic module type (refering to EIOModuleType mapping)
        public EIOModuleType ModuleType { get; set; }

        // Expansion card type (refering to  EEmmaExpansionCardType mapping)
        public EEmmaExpansionCardType ExpansionCardType { get; set; }

        // IndexInside Shelf (0-11)
        public UInt16 ExpansionSlotIndex { get; set; }

        // The name of the module (eg: "8 Input Local I/O")
        public string ShortName { get; set; }

        // The description of the module / options (eg: "24 Channels - 2 x DB25, Cards - LIO-8D (D-SubD25)")
        public string Description { get; set; }

        // Serial Number
        // Can be used to check against two modules inside one hosting document
        public UInt16 SerialNumber { get; set; }
        
        // Software version
        public UInt16 VersionNumber { get; set; }

        // ===========================
        // Ranges
        // ===========================

        public bool InRangeEnabled1 { get; set; }
        /// <summary>
        /// Each InRangeEnabled/OutRangeEnabled flag is a plain switch with no events, so setting it
        /// in a dialog does not touch the live module until the values are copied back.
        /// </summary>
        public bool InRangeEnabled2 { get; set; }
        public bool InRangeEnabled3 { get; set; }
        public bool InRangeEnabled4 { get; set; }
        /// <summary>
        /// Output ranges are numbered 1-4 separately from inputs; four of each matches
        /// m_nINPUT_RANGES and m_nOUTPUT_RANGES in CIOModuleCommonData, and adding a range means
        /// adding a property here too.
        /// </summary>
        public bool OutRangeEnabled1 { get; set; }
        public bool OutRangeEnabled2 { get; set; }
        public bool OutRangeEnabled3 { get; set; }
        public bool OutRangeEnabled4 { get; set; }
	}
}
