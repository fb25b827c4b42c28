namespace Obsaro.ObsaroTestAssistant.util.WindingConfigHelpers
{
    /// <summary>
    /// Image helper for a wye winding with an accessible neutral: one picture per vector group and
    /// fixed three-terminal orders.
    /// </summary>
    internal class WyeAccessibleNeutral : WindingImageHelpersBase
    {
        public WyeAccessibleNeutral()
        {
            // Subfolder for the wye pictures with an accessible neutral; the file names match
            // those of the other arrangements, so this folder alone picks the set.
            m_sImageFolder = @"Wye.AccessibleNeutral";
            // Keys cover the whole EIECVector enum, Undefined included, so lookups by any vector
            // succeed.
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
            
            // The clockwise order is CW_123 for every defined vector group; Undefined alone stays
            // Undefined.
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

            // The counter-clockwise order is CC_132 for every defined vector group; Undefined
            // alone stays Undefined.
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
