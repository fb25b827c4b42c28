/*
 * Fills the lookup data for this winding type. The constructor names the inherited image folder,
 * then assigns the inherited image-name, clockwise and counter-clockwise tables, each keyed by
 * Undefined and V0 through V11. These assignments follow the base constructor, so they replace any
 * tables it created. Only the folder string differs from ZigZagRightAccessibleNeutral, whose three
 * tables match these entry for entry.
 */
namespace Obsaro.ObsaroTestAssistant.util.WindingConfigHelpers
{
    internal class ZigZagLeftAccessibleNeutral : WindingImageHelpersBase
    {
        public ZigZagLeftAccessibleNeutral()
        {
            m_sImageFolder = @"ZigZagLeft.AccessibleNeutral";
            // Maps each vector to a bitmap whose number is its index times 30; for example, V7
            // gives V210.bmp and V10 gives V300.bmp. Undefined maps to Undefined.bmp. Keys must
            // stay unique or the initializer throws ArgumentException during construction.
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

            // All twelve numbered vectors share CW_123 and Undefined is kept apart, so the vector
            // index never changes the clockwise terminal order for this winding.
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

            // The counter-clockwise counterpart uses CC_132 for V0 to V11. A key added to one
            // table needs a matching entry here and in ImageFilename, or a Dictionary indexer
            // lookup for that key would throw KeyNotFoundException.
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
