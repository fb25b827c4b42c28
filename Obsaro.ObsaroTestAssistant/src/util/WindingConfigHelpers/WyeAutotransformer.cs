using System.Collections.Generic;
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.util.WindingConfigHelpers
{
    /// <summary>
    /// Wye autotransformer with an accessible neutral, with a diagram for each of the twelve
    /// 30-degree vector steps.
    /// </summary>
    class WyeAutotransformer : WindingImageHelpersBase
    {
        public WyeAutotransformer()
        {
            m_sImageFolder = @"WyeAutotransformer.AccessibleNeutral";

            // Wye-Auto-2030 HV = H_0H_1H_2H_3, LV = X1X2X3

            //For Auto-Transformers, there are three Windings to consider:
            //
            // 1) High-Voltage Winding
            //      Note: eWinding not considered for above Winding
            //      Note: eVector not considered for above Winding
            //
            // 2)  Auto-Transformer Low-Voltage Winding
            //      Note: Terminal definition (eTerminals) is also considered with these windings because
            //            these Terminals are also used with the HV associated with these Windings. 
            //      **Note** ETerminals now supports Negative Sequence rotation
            //
            //      For a Generator application, where the windings are the Stator (aka Armature) and the
            //      Field Currents, we have the following pairings.
            //
            //         Armature is Auto-Transformer LV (Defined by image selection)
            //         Field Currents is Auto-Transformer HV (Fixed "H0X0" designator)
            //
            //      For Power Transformer Applications these back-to-back windings consist of the Primary
            //      and Secondary Windings respectively, or the Secondary and Primary Windings respectively.
            //      The choice is made by the test engineer by identifying the H# and X# appropriately. 
            //
            //      Similarly to the Armature/Field Currents association described above is as follows:
            //
            //         X1   is Auto-Transformer LV (T1 bushing) when having an "H0' Auto-Transformer HV (Winding to the right)
            //         H2H3 is Auto-Transformer HV (H2H3 pair) when having an "X0' Auto-Transformer LV (Winding to the right)
            //         etc.
            //
            HVSeparated_or_AutoTransLVDesignatorFormat = "X{0}";
            LVSeparated_or_AutoTransLVDesignatorFormat = "X{0}";
            // The tertiary format adds a trailing apostrophe, so index 1 is labelled "X1'" and
            // stays distinct from the LV "X1".
            TVSeparated_or_AutoTransLVDesignatorFormat = "X{0}'";

            HVNeutral_or_SinglePhaseAutoLV_Designator = "H0X0";
            LVNeutral_or_SinglePhaseAutoLV_Designator = "H0X0";
            TVNeutral_or_SinglePhaseAutoLV_Designator = "H0X0";

            ImageFilename = new Dictionary<EIECVector, string>
                                                       {
                //Schematic not provided
                {EIECVector.Undefined, "Undefined.bmp"},

                {EIECVector.V0,"V0.bmp"},
                {EIECVector.V1,"V30.bmp"},
                {EIECVector.V2,"V60.bmp"},
                {EIECVector.V3,"V90.bmp"},
                {EIECVector.V4,"V120.bmp"},
                {EIECVector.V5,"V150.bmp"},
                {EIECVector.V6,"V180.bmp"},
                {EIECVector.V7,"V210.bmp"},
                {EIECVector.V8,"V240.bmp"},
                {EIECVector.V9,"V270.bmp"},
                {EIECVector.V10,"V300.bmp"},
                {EIECVector.V11,"V330.bmp"},
            };

            // The terminal ordering does not depend on the vector: every defined vector uses 1-2-3
            // clockwise.
            ClockwiseTerminals = new Dictionary<EIECVector, ETerminalDesignators>
                                                 {
                {EIECVector.Undefined,ETerminalDesignators.Undefined},

                {EIECVector.V0,ETerminalDesignators.CW_123},
                {EIECVector.V1,ETerminalDesignators.CW_123},
                {EIECVector.V2,ETerminalDesignators.CW_123},
                {EIECVector.V3,ETerminalDesignators.CW_123},
                {EIECVector.V4,ETerminalDesignators.CW_123},
                {EIECVector.V5,ETerminalDesignators.CW_123},
                {EIECVector.V6,ETerminalDesignators.CW_123},
                {EIECVector.V7,ETerminalDesignators.CW_123},
                {EIECVector.V8,ETerminalDesignators.CW_123},
                {EIECVector.V9,ETerminalDesignators.CW_123},
                {EIECVector.V10,ETerminalDesignators.CW_123},
                {EIECVector.V11,ETerminalDesignators.CW_123},
            };

            // Counter-clockwise keeps terminal 1 in the red position and swaps 2 and 3.
            CounterClockwiseTerminals = new Dictionary<EIECVector, ETerminalDesignators>
                                                {
                {EIECVector.Undefined,ETerminalDesignators.Undefined},

                {EIECVector.V0,ETerminalDesignators.CC_132},
                {EIECVector.V1,ETerminalDesignators.CC_132},
                {EIECVector.V2,ETerminalDesignators.CC_132},
                {EIECVector.V3,ETerminalDesignators.CC_132},
                {EIECVector.V4,ETerminalDesignators.CC_132},
                {EIECVector.V5,ETerminalDesignators.CC_132},
                {EIECVector.V6,ETerminalDesignators.CC_132},
                {EIECVector.V7,ETerminalDesignators.CC_132},
                {EIECVector.V8,ETerminalDesignators.CC_132},
                {EIECVector.V9,ETerminalDesignators.CC_132},
                {EIECVector.V10,ETerminalDesignators.CC_132},
                {EIECVector.V11,ETerminalDesignators.CC_132},
            };
        }

    }
}
