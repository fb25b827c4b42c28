/*
 * Sets up this winding type's helper. The constructor assigns the inherited image folder name,
 * then builds three tables keyed by Undefined and V0 to V11: bitmap names, clockwise designators
 * and counter-clockwise designators. Because the base constructor has already run, these
 * assignments override whatever tables it left. The tables match those of
 * ZigZagLeftAccessibleNeutral entry for entry, so the folder string is the only difference between
 * the two classes.
 */
namespace Obsaro.ObsaroTestAssistant.util.WindingConfigHelpers
{
    internal class ZigZagRightAccessibleNeutral : WindingImageHelpersBase
    {
        public ZigZagRightAccessibleNeutral()
        {
            m_sImageFolder = @"ZigZagRight.AccessibleNeutral";
            // The file name number is the vector index times 30, so V2 gives V60.bmp, V6 gives
            // V180.bmp and V9 gives V270.bmp. Undefined keeps Undefined.bmp. A repeated key would
            // make this initializer throw ArgumentException when the object is created.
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

            // Every defined vector gets CW_123 and only Undefined gets Undefined. The clockwise
            // designator tells apart only a set vector from an unset one, never one vector from
            // another.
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

            // Uses the same keys as the clockwise table, with CC_132 in place of CW_123. The two
            // rotation tables must keep identical key sets, since the Dictionary indexer throws
            // KeyNotFoundException for any key absent from the table being read.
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
