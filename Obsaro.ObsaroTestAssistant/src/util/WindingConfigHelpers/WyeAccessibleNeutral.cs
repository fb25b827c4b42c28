/*
 * Supplies the image folder, a bitmap name for each vector and a terminal designator for each
 * rotation for this winding type. The constructor sets the inherited folder field, then replaces
 * the three inherited lookup tables; because the base constructor runs first, these assignments
 * override anything it set. All three tables share the same thirteen keys, Undefined and V0 to
 * V11, so one vector can be looked up in each table without a missing key.
 */
namespace Obsaro.ObsaroTestAssistant.util.WindingConfigHelpers
{
    internal class WyeAccessibleNeutral : WindingImageHelpersBase
    {
        public WyeAccessibleNeutral()
        {
            m_sImageFolder = @"Wye.AccessibleNeutral";
            // The number in each file name is the vector index times 30: V1 gives V30.bmp, V4
            // gives V120.bmp and V11 gives V330.bmp. Undefined falls back to Undefined.bmp. A
            // duplicate key here throws ArgumentException when the constructor runs.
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
            
            // Each numbered vector maps to CW_123 and only Undefined maps to Undefined. The
            // clockwise designator therefore depends only on whether a vector is set, not on which
            // vector it is.
            ClockwiseTerminals = new System.Collections.Generic.Dictionary<Obsaro.SFRA6DataModel.EIECVector, ETerminalDesignators>
            {
                {SFRA6DataModel.EIECVector.Undefined,   ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.V0,          ETerminalDesignators.CW_123},
                {SFRA6DataModel.EIECVector.V1,         ETerminalDesignators.CW_123},
                {SFRA6DataModel.EIECVector.V2,         ETerminalDesignators.CW_123},
                {SFRA6DataModel.EIECVector.V3,         ETerminalDesignators.CW_123},
                {SFRA6DataModel.EIECVector.V4,        ETerminalDesignators.CW_123},
                {SFRA6DataModel.EIECVector.V5,        ETerminalDesignators.CW_123},
                {SFRA6DataModel.EIECVector.V6,        ETerminalDesignators.CW_123},
                {SFRA6DataModel.EIECVector.V7,        ETerminalDesignators.CW_123},
                {SFRA6DataModel.EIECVector.V8,        ETerminalDesignators.CW_123},
                {SFRA6DataModel.EIECVector.V9,        ETerminalDesignators.CW_123},
                {SFRA6DataModel.EIECVector.V10,        ETerminalDesignators.CW_123},
                {SFRA6DataModel.EIECVector.V11,        ETerminalDesignators.CW_123}
            };

            // Has the same shape as the clockwise table, with CC_132 in place of CW_123. Switching
            // rotation changes the terminal order but not the set of valid keys.
            CounterClockwiseTerminals = new System.Collections.Generic.Dictionary<Obsaro.SFRA6DataModel.EIECVector, ETerminalDesignators>
            {
                {SFRA6DataModel.EIECVector.Undefined,   ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.V0,          ETerminalDesignators.CC_132},
                {SFRA6DataModel.EIECVector.V1,         ETerminalDesignators.CC_132},
                {SFRA6DataModel.EIECVector.V2,         ETerminalDesignators.CC_132},
                {SFRA6DataModel.EIECVector.V3,         ETerminalDesignators.CC_132},
                {SFRA6DataModel.EIECVector.V4,        ETerminalDesignators.CC_132},
                {SFRA6DataModel.EIECVector.V5,        ETerminalDesignators.CC_132},
                {SFRA6DataModel.EIECVector.V6,        ETerminalDesignators.CC_132},
                {SFRA6DataModel.EIECVector.V7,        ETerminalDesignators.CC_132},
                {SFRA6DataModel.EIECVector.V8,        ETerminalDesignators.CC_132},
                {SFRA6DataModel.EIECVector.V9,        ETerminalDesignators.CC_132},
                {SFRA6DataModel.EIECVector.V10,        ETerminalDesignators.CC_132},
                {SFRA6DataModel.EIECVector.V11,        ETerminalDesignators.CC_132}
            };
        }

    }
}
