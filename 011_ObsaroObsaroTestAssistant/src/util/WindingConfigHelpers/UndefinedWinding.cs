namespace Obsaro.ObsaroTestAssistant.util.WindingConfigHelpers
{
    /// <summary>
    /// Fallback helper for a winding arrangement that is not set; every vector group resolves to
    /// the same placeholder picture and to no terminal order.
    /// </summary>
    internal class UndefinedWinding : WindingImageHelpersBase
    {
        public UndefinedWinding()
        {
            // The placeholder picture is read from this folder, not from a folder of any winding
            // arrangement.
            m_sImageFolder = @"Undefined";
            // Every vector maps to Undefined.bmp, so a vector group chosen before the winding
            // arrangement still shows a picture instead of failing the lookup.
            ImageFilename = new System.Collections.Generic.Dictionary<Obsaro.SFRA6DataModel.EIECVector, string>
            {
                {SFRA6DataModel.EIECVector.Undefined,   "Undefined.bmp"},
                {SFRA6DataModel.EIECVector.v0,          "Undefined.bmp"},
                {SFRA6DataModel.EIECVector.v30,         "Undefined.bmp"},
                {SFRA6DataModel.EIECVector.v60,         "Undefined.bmp"},
                {SFRA6DataModel.EIECVector.v90,         "Undefined.bmp"},
                {SFRA6DataModel.EIECVector.v120,        "Undefined.bmp"},
                {SFRA6DataModel.EIECVector.v150,        "Undefined.bmp"},
                {SFRA6DataModel.EIECVector.v180,        "Undefined.bmp"},
                {SFRA6DataModel.EIECVector.v210,        "Undefined.bmp"},
                {SFRA6DataModel.EIECVector.v240,        "Undefined.bmp"},
                {SFRA6DataModel.EIECVector.v270,        "Undefined.bmp"},
                {SFRA6DataModel.EIECVector.v300,        "Undefined.bmp"},
                {SFRA6DataModel.EIECVector.v330,        "Undefined.bmp"}
            };

            // Every clockwise entry is Undefined, so no terminal order can be taken from a winding
            // arrangement that is not set.
            ClockwiseTerminals = new System.Collections.Generic.Dictionary<Obsaro.SFRA6DataModel.EIECVector, ETerminalDesignators>
            {
                {SFRA6DataModel.EIECVector.Undefined,   ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.v0,          ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.v30,         ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.v60,         ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.v90,         ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.v120,        ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.v150,        ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.v180,        ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.v210,        ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.v240,        ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.v270,        ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.v300,        ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.v330,        ETerminalDesignators.Undefined}
            };

            // Counter-clockwise entries are all Undefined as well, matching the clockwise table.
            CounterClockwiseTerminals = new System.Collections.Generic.Dictionary<Obsaro.SFRA6DataModel.EIECVector, ETerminalDesignators>
            {
                {SFRA6DataModel.EIECVector.Undefined,   ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.v0,          ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.v30,         ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.v60,         ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.v90,         ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.v120,        ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.v150,        ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.v180,        ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.v210,        ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.v240,        ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.v270,        ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.v300,        ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.v330,        ETerminalDesignators.Undefined}
            };
        }
    }
}
