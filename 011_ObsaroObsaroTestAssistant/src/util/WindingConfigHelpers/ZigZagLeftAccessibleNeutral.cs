namespace Obsaro.ObsaroTestAssistant.util.WindingConfigHelpers
{
    /// <summary>
    /// Image helper for the left-hand zigzag winding with an accessible neutral; its tables hold
    /// the same entries as the right-hand variant, and only the picture folder differs.
    /// </summary>
    internal class ZigZagLeftAccessibleNeutral : WindingImageHelpersBase
    {
        public ZigZagLeftAccessibleNeutral()
        {
            // Only this folder name separates the left-hand pictures from the right-hand ones,
            // since the file names are the same.
            m_sImageFolder = @"ZigZagLeft.AccessibleNeutral";
            // Holds every EIECVector value, Undefined included, so no vector group fails a
            // dictionary lookup.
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

            // Clockwise order stays CW_123 for all defined vector groups, as in the right-hand
            // zigzag.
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

            // Counter-clockwise order stays CC_132 for all defined groups; Undefined maps to
            // Undefined so an unset vector never gets a real order.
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
