/*
 * Supplies the lookup data for a delta winding that can be reached at one corner: the picture
 * folder, one bitmap name per vector group, and the terminal order for each rotation direction.
 * Like its sibling helpers, it derives from WindingImageHelpersBase, adds no methods, and sets the
 * inherited m_sImageFolder, ImageFilename, ClockwiseTerminals and CounterClockwiseTerminals in its
 * constructor. Its picture names match those of the other delta, wye and zigzag helpers, the
 * number in each being the vector's index times 30, so V2 gives V60.bmp; only the folder tells the
 * sets apart. The internally grounded delta answers Undefined everywhere, but here twelve of the
 * thirteen keys name a real order, CW_12 or CC_21.
 */
namespace Obsaro.ObsaroTestAssistant.util.WindingConfigHelpers
{
    /// <summary>
    /// Delta winding with one accessible corner: the terminal orders cover only two terminals
    /// instead of three.
    /// </summary>
    internal class DeltaOneCornerAccessible : WindingImageHelpersBase
    {
        /// <summary>
        /// The clockwise and counter-clockwise tables hold, key for key, the two directions of the
        /// same two-terminal order. For V5, clockwise yields CW_12 and counter-clockwise yields
        /// CC_21, while Undefined yields Undefined in both. The orders do not vary with the vector
        /// group, so the phase shift only changes which picture is shown. Because the initializers
        /// call Add, a repeated key throws ArgumentException during construction. A missing key
        /// would make an indexer lookup for that vector throw KeyNotFoundException.
        /// </summary>
        public DeltaOneCornerAccessible()
        {
            // Subfolder for the pictures of the delta with one accessible corner.
            m_sImageFolder = @"Delta.OneCornerAccessible";
            // Full per-vector picture table, Undefined included, laid out like the other
            // arrangements.
            ImageFilename = new System.Collections.Generic.Dictionary<Obsaro.SFRA6DataModel.EIECVector, string>
            {
                {SFRA6DataModel.EIECVector.Undefined,   "Undefined.bmp"},
                {SFRA6DataModel.EIECVector.V0,          "V0.bmp"},
                {SFRA6DataModel.EIECVector.V1,         "V30.bmp"},
                {SFRA6DataModel.EIECVector.V2,         "V60.bmp"},
                {SFRA6DataModel.EIECVector.V3,         "V90.bmp"},
                {SFRA6DataModel.EIECVector.V4,        "V120.bmp"},
                {SFRA6DataModel.EIECVector.V5,        "V150.bmp"},
                {SFRA6DataModel.EIECVector.V6,        "V180.bmp"},
                {SFRA6DataModel.EIECVector.V7,        "V210.bmp"},
                {SFRA6DataModel.EIECVector.V8,        "V240.bmp"},
                {SFRA6DataModel.EIECVector.V9,        "V270.bmp"},
                {SFRA6DataModel.EIECVector.V10,        "V300.bmp"},
                {SFRA6DataModel.EIECVector.V11,        "V330.bmp"}
            };

            // The clockwise order is CW_12 for every defined vector group, a two-terminal order
            // instead of the three-terminal CW_123 used by wye and zigzag.
            ClockwiseTerminals = new System.Collections.Generic.Dictionary<Obsaro.SFRA6DataModel.EIECVector, ETerminalDesignators>
            {
                {SFRA6DataModel.EIECVector.Undefined,   ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.V0,          ETerminalDesignators.CW_12},
                {SFRA6DataModel.EIECVector.V1,         ETerminalDesignators.CW_12},
                {SFRA6DataModel.EIECVector.V2,         ETerminalDesignators.CW_12},
                {SFRA6DataModel.EIECVector.V3,         ETerminalDesignators.CW_12},
                {SFRA6DataModel.EIECVector.V4,        ETerminalDesignators.CW_12},
                {SFRA6DataModel.EIECVector.V5,        ETerminalDesignators.CW_12},
                {SFRA6DataModel.EIECVector.V6,        ETerminalDesignators.CW_12},
                {SFRA6DataModel.EIECVector.V7,        ETerminalDesignators.CW_12},
                {SFRA6DataModel.EIECVector.V8,        ETerminalDesignators.CW_12},
                {SFRA6DataModel.EIECVector.V9,        ETerminalDesignators.CW_12},
                {SFRA6DataModel.EIECVector.V10,        ETerminalDesignators.CW_12},
                {SFRA6DataModel.EIECVector.V11,        ETerminalDesignators.CW_12}
            };

            // The counter-clockwise order is CC_21, the reverse of CW_12; Undefined alone stays
            // Undefined.
            CounterClockwiseTerminals = new System.Collections.Generic.Dictionary<Obsaro.SFRA6DataModel.EIECVector, ETerminalDesignators>
            {
                {SFRA6DataModel.EIECVector.Undefined,   ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.V0,          ETerminalDesignators.CC_21},
                {SFRA6DataModel.EIECVector.V1,         ETerminalDesignators.CC_21},
                {SFRA6DataModel.EIECVector.V2,         ETerminalDesignators.CC_21},
                {SFRA6DataModel.EIECVector.V3,         ETerminalDesignators.CC_21},
                {SFRA6DataModel.EIECVector.V4,        ETerminalDesignators.CC_21},
                {SFRA6DataModel.EIECVector.V5,        ETerminalDesignators.CC_21},
                {SFRA6DataModel.EIECVector.V6,        ETerminalDesignators.CC_21},
                {SFRA6DataModel.EIECVector.V7,        ETerminalDesignators.CC_21},
                {SFRA6DataModel.EIECVector.V8,        ETerminalDesignators.CC_21},
                {SFRA6DataModel.EIECVector.V9,        ETerminalDesignators.CC_21},
                {SFRA6DataModel.EIECVector.V10,        ETerminalDesignators.CC_21},
                {SFRA6DataModel.EIECVector.V11,        ETerminalDesignators.CC_21}
            };
        }
    }
}
