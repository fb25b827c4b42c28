using System.Collections.Generic;
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.util.WindingConfigHelpers
{
    /// <summary>
    /// Single-phase autotransformer with one V0 diagram. In this diagram the magenta marker is
    /// labelled X1 rather than H0X0.
    /// </summary>
    class SingleAutotransformer : WindingImageHelpersBase
    {
        public SingleAutotransformer()
        {
            m_sImageFolder = @"SingleAutotransformer.Standard";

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
            TVSeparated_or_AutoTransLVDesignatorFormat = "X{0}";
            // The shared HV, LV and TV terminal is labelled X1 for every winding, in black,
            // because the neutral colour index is never changed.
            HVNeutral_or_SinglePhaseAutoLV_Designator = "X1";
            LVNeutral_or_SinglePhaseAutoLV_Designator = "X1";
            TVNeutral_or_SinglePhaseAutoLV_Designator = "X1";

            ImageFilename = new Dictionary<EIECVector, string> {
                //Diagram not provided
                {EIECVector.Undefined, "Undefined.bmp"},


                {EIECVector.V0,"V0.bmp"},
            };
            // Only two terminals, so a blue marker in this diagram would be labelled with index 0.
            ClockwiseTerminals = new Dictionary<EIECVector, ETerminalDesignators>
            {
                //Diagram not provided
                {EIECVector.Undefined, ETerminalDesignators.Undefined},

                {EIECVector.V0,ETerminalDesignators.CW_12},
            };

            CounterClockwiseTerminals = new Dictionary<EIECVector, ETerminalDesignators>
            {
                //Diagram not provided
                {EIECVector.Undefined, ETerminalDesignators.Undefined},

                {EIECVector.V0,ETerminalDesignators.CC_21},
            };
        }
        /// <summary>
        /// Always offers V0, whatever vector or offsets are passed. A rotation other than Clockwise
        /// or CounterClockwise gives an empty list.
        /// </summary>
        public override List<TerminalVectors> NamplateImageVectorsAndRotations(EIECVector eVectorOrientation,
                                                                   List<int> AllowedOffsets,
                                                                   ETerminalRotation eTerminalRotation)
        {
            List<TerminalVectors> lReturn = new List<TerminalVectors>();
            if (eTerminalRotation == ETerminalRotation.Clockwise)
            {
                lReturn.Add(new TerminalVectors(EIECVector.V0, ETerminalRotation.Clockwise));
            }
            else if (eTerminalRotation == ETerminalRotation.CounterClockwise)
            {
                lReturn.Add(new TerminalVectors(EIECVector.V0, ETerminalRotation.CounterClockwise));
            }
            return lReturn;
        }
    }
}
