namespace Obsaro.ObsaroTestAssistant.util.WindingConfigHelpers
{
    /// <summary>
    /// Mirror of the LV-left delta helper, with the LV drawn on the right and the same labels. No
    /// vector image map or terminal-ordering map is set in this constructor.
    /// </summary>
    class DeltaAutotransformerLVRight : WindingImageHelpersBase
    {
        public DeltaAutotransformerLVRight()
        {
            m_sImageFolder = @"DeltaAutotransformer.DeltaLVRight";

            // Delta-2025         HV = H0X0, LV = X1X2X3, TV = X1X2X3

            //HV terminals are always H0X0 (H0=bushing 0)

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
            // Same format for all windings, so the label depends only on the terminal index; index
            // 1 gives "X1".
            LVSeparated_or_AutoTransLVDesignatorFormat = "X{0}";
            TVSeparated_or_AutoTransLVDesignatorFormat = "X{0}";

            // The neutral marker always reads H0X0, whichever winding is drawn.
            HVNeutral_or_SinglePhaseAutoLV_Designator = "H0X0";
            LVNeutral_or_SinglePhaseAutoLV_Designator = "H0X0";
            TVNeutral_or_SinglePhaseAutoLV_Designator = "H0X0";
        }

    }
}
