namespace Obsaro.ObsaroTestAssistant.util.WindingConfigHelpers
{
    /// <summary>
    /// Image helper for the right-hand zigzag winding with an accessible neutral; every vector
    /// group has its own picture and the same terminal orders.
    /// </summary>
    internal class ZigZagRightAccessibleNeutral : WindingImageHelpersBase
    {
        public ZigZagRightAccessibleNeutral()
        {
            // Subfolder name under which the pictures below are looked up; it must match the
            // folder on disk exactly, or no picture is found.
            m_sImageFolder = @"ZigZagRight.AccessibleNeutral";
            // One entry per EIECVector value, including Undefined, so a lookup with any vector in
            // the enum finds a file name; a vector added to the enum needs an entry here too.
            ImageFilename = new System.Collections.Generic.Dictionary<Obsaro.SFRA6DataModel.EIECVector, string>
            {
                {SFRA6DataModel.EIECVector.Undefined,   "Undefined.bmp"},
                {SFRA6DataModel.EIECVector.v0,          "V0.bmp"},
                {SFRA6DataModel.EIECVector.v30,         "V30.bmp"},
                {SFRA6DataModel.EIECVector.v60,         "V60.bmp"},
                {SFRA6DataModel.EIECVector.v90,         "V90.bmp"},
                {SFRA6DataModel.EIECVector.v120,        "V120.bmp"},
                {SFRA6DataModel.EIECVector.v150,        "V150.bmp"},
                {SFRA6DataModel.EIECVector.v180,        "V180.bmp"},
                {SFRA6DataModel.EIECVector.v210,        "V210.bmp"},
                {SFRA6DataModel.EIECVector.v240,        "V240.bmp"},
                {SFRA6DataModel.EIECVector.v270,        "V270.bmp"},
                {SFRA6DataModel.EIECVector.v300,        "V300.bmp"},
                {SFRA6DataModel.EIECVector.v330,        "V330.bmp"}
            };

            // Clockwise order is CW_123 for every defined vector group, so the phase shift does
            // not change which terminals are walked clockwise.
            ClockwiseTerminals = new System.Collections.Generic.Dictionary<Obsaro.SFRA6DataModel.EIECVector, ETerminalDesignators>
            {
                {SFRA6DataModel.EIECVector.Undefined,   ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.v0,          ETerminalDesignators.CW_123},
                {SFRA6DataModel.EIECVector.v30,         ETerminalDesignators.CW_123},
                {SFRA6DataModel.EIECVector.v60,         ETerminalDesignators.CW_123},
                {SFRA6DataModel.EIECVector.v90,         ETerminalDesignators.CW_123},
                {SFRA6DataModel.EIECVector.v120,        ETerminalDesignators.CW_123},
                {SFRA6DataModel.EIECVector.v150,        ETerminalDesignators.CW_123},
                {SFRA6DataModel.EIECVector.v180,        ETerminalDesignators.CW_123},
                {SFRA6DataModel.EIECVector.v210,        ETerminalDesignators.CW_123},
                {SFRA6DataModel.EIECVector.v240,        ETerminalDesignators.CW_123},
                {SFRA6DataModel.EIECVector.v270,        ETerminalDesignators.CW_123},
                {SFRA6DataModel.EIECVector.v300,        ETerminalDesignators.CW_123},
                {SFRA6DataModel.EIECVector.v330,        ETerminalDesignators.CW_123}
            };

            // Counter-clockwise order is CC_132 for every defined vector group; only Undefined
            // maps to Undefined, keeping an unset vector from producing a real terminal order.
            CounterClockwiseTerminals = new System.Collections.Generic.Dictionary<Obsaro.SFRA6DataModel.EIECVector, ETerminalDesignators>
            {
                {SFRA6DataModel.EIECVector.Undefined,   ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.v0,          ETerminalDesignators.CC_132},
                {SFRA6DataModel.EIECVector.v30,         ETerminalDesignators.CC_132},
                {SFRA6DataModel.EIECVector.v60,         ETerminalDesignators.CC_132},
                {SFRA6DataModel.EIECVector.v90,         ETerminalDesignators.CC_132},
                {SFRA6DataModel.EIECVector.v120,        ETerminalDesignators.CC_132},
                {SFRA6DataModel.EIECVector.v150,        ETerminalDesignators.CC_132},
                {SFRA6DataModel.EIECVector.v180,        ETerminalDesignators.CC_132},
                {SFRA6DataModel.EIECVector.v210,        ETerminalDesignators.CC_132},
                {SFRA6DataModel.EIECVector.v240,        ETerminalDesignators.CC_132},
                {SFRA6DataModel.EIECVector.v270,        ETerminalDesignators.CC_132},
                {SFRA6DataModel.EIECVector.v300,        ETerminalDesignators.CC_132},
                {SFRA6DataModel.EIECVector.v330,        ETerminalDesignators.CC_132}
            };
        }      
    }
}
