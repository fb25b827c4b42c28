namespace Obsaro.ObsaroTestAssistant.util.WindingConfigHelpers
{
    /// <summary>
    /// Delta winding with one accessible corner: the terminal orders cover only two terminals
    /// instead of three.
    /// </summary>
    internal class DeltaOneCornerAccessible : WindingImageHelpersBase
    {
        public DeltaOneCornerAccessible()
        {
            // Subfolder for the pictures of the delta with one accessible corner.
            m_sImageFolder = @"Delta.OneCornerAccessible";
            // Full per-vector picture table, Undefined included, laid out like the other
            // arrangements.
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

            // The clockwise order is CW_12 for every defined vector group, a two-terminal order
            // instead of the three-terminal CW_123 used by wye and zigzag.
            ClockwiseTerminals = new System.Collections.Generic.Dictionary<Obsaro.SFRA6DataModel.EIECVector, ETerminalDesignators>
            {
                {SFRA6DataModel.EIECVector.Undefined,   ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.v0,          ETerminalDesignators.CW_12},
                {SFRA6DataModel.EIECVector.v30,         ETerminalDesignators.CW_12},
                {SFRA6DataModel.EIECVector.v60,         ETerminalDesignators.CW_12},
                {SFRA6DataModel.EIECVector.v90,         ETerminalDesignators.CW_12},
                {SFRA6DataModel.EIECVector.v120,        ETerminalDesignators.CW_12},
                {SFRA6DataModel.EIECVector.v150,        ETerminalDesignators.CW_12},
                {SFRA6DataModel.EIECVector.v180,        ETerminalDesignators.CW_12},
                {SFRA6DataModel.EIECVector.v210,        ETerminalDesignators.CW_12},
                {SFRA6DataModel.EIECVector.v240,        ETerminalDesignators.CW_12},
                {SFRA6DataModel.EIECVector.v270,        ETerminalDesignators.CW_12},
                {SFRA6DataModel.EIECVector.v300,        ETerminalDesignators.CW_12},
                {SFRA6DataModel.EIECVector.v330,        ETerminalDesignators.CW_12}
            };

            // The counter-clockwise order is CC_21, the reverse of CW_12; Undefined alone stays
            // Undefined.
            CounterClockwiseTerminals = new System.Collections.Generic.Dictionary<Obsaro.SFRA6DataModel.EIECVector, ETerminalDesignators>
            {
                {SFRA6DataModel.EIECVector.Undefined,   ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.v0,          ETerminalDesignators.CC_21},
                {SFRA6DataModel.EIECVector.v30,         ETerminalDesignators.CC_21},
                {SFRA6DataModel.EIECVector.v60,         ETerminalDesignators.CC_21},
                {SFRA6DataModel.EIECVector.v90,         ETerminalDesignators.CC_21},
                {SFRA6DataModel.EIECVector.v120,        ETerminalDesignators.CC_21},
                {SFRA6DataModel.EIECVector.v150,        ETerminalDesignators.CC_21},
                {SFRA6DataModel.EIECVector.v180,        ETerminalDesignators.CC_21},
                {SFRA6DataModel.EIECVector.v210,        ETerminalDesignators.CC_21},
                {SFRA6DataModel.EIECVector.v240,        ETerminalDesignators.CC_21},
                {SFRA6DataModel.EIECVector.v270,        ETerminalDesignators.CC_21},
                {SFRA6DataModel.EIECVector.v300,        ETerminalDesignators.CC_21},
                {SFRA6DataModel.EIECVector.v330,        ETerminalDesignators.CC_21}
            };
        }
    }
}
