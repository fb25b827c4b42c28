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
                {EIECVector.V30,"V30.bmp"},
                {EIECVector.V60,"V60.bmp"},
                {EIECVector.V90,"V90.bmp"},
                {EIECVector.V120,"V120.bmp"},
                {EIECVector.V150,"V150.bmp"},
                {EIECVector.V180,"V180.bmp"},
                {EIECVector.V210,"V210.bmp"},
                {EIECVector.V240,"V240.bmp"},
                {EIECVector.V270,"V270.bmp"},
                {EIECVector.V300,"V300.bmp"},
                {EIECVector.V330,"V330.bmp"},
            };

            // The terminal ordering does not depend on the vector: every defined vector uses 1-2-3
            // clockwise.
            ClockwiseTerminals = new Dictionary<EIECVector, ETerminalDesignators>
                                                 {
                {EIECVector.Undefined,ETerminalDesignators.Undefined},

                {EIECVector.V0,ETerminalDesignators.CW_123},
                {EIECVector.V30,ETerminalDesignators.CW_123},
                {EIECVector.V60,ETerminalDesignators.CW_123},
                {EIECVector.V90,ETerminalDesignators.CW_123},
                {EIECVector.V120,ETerminalDesignators.CW_123},
                {EIECVector.V150,ETerminalDesignators.CW_123},
                {EIECVector.V180,ETerminalDesignators.CW_123},
                {EIECVector.V210,ETerminalDesignators.CW_123},
                {EIECVector.V240,ETerminalDesignators.CW_123},
                {EIECVector.V270,ETerminalDesignators.CW_123},
                {EIECVector.V300,ETerminalDesignators.CW_123},
                {EIECVector.V330,ETerminalDesignators.CW_123},
            };

            // Counter-clockwise keeps terminal 1 in the red position and swaps 2 and 3.
            CounterClockwiseTerminals = new Dictionary<EIECVector, ETerminalDesignators>
                                                {
                {EIECVector.Undefined,ETerminalDesignators.Undefined},

                {EIECVector.V0,ETerminalDesignators.CC_132},
                {EIECVector.V30,ETerminalDesignators.CC_132},
                {EIECVector.V60,ETerminalDesignators.CC_132},
                {EIECVector.V90,ETerminalDesignators.CC_132},
                {EIECVector.V120,ETerminalDesignators.CC_132},
                {EIECVector.V150,ETerminalDesignators.CC_132},
                {EIECVector.V180,ETerminalDesignators.CC_132},
                {EIECVector.V210,ETerminalDesignators.CC_132},
                {EIECVector.V240,ETerminalDesignators.CC_132},
                {EIECVector.V270,ETerminalDesignators.CC_132},
                {EIECVector.V300,ETerminalDesignators.CC_132},
                {EIECVector.V330,ETerminalDesignators.CC_132},
            };
        }

    }
}
