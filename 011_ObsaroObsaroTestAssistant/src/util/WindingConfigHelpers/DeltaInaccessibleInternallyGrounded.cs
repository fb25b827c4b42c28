namespace Obsaro.ObsaroTestAssistant.util.WindingConfigHelpers
{
    /// <summary>
    /// Delta winding with an inaccessible, internally grounded corner: it has pictures for each
    /// vector group but no terminal order for any of them.
    /// </summary>
    internal class DeltaInaccessibleInternallyGrounded : WindingImageHelpersBase
    {
        public DeltaInaccessibleInternallyGrounded()
        {
            // Subfolder for the pictures of the internally grounded delta.
            m_sImageFolder = @"Delta.InaccessibleInternallyGrounded";
            // Every vector group has its own picture even though no terminal order is defined, so
            // the diagram can still be shown.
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

            // All clockwise entries are Undefined, so no terminal sequence is offered for this
            // arrangement.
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

            // All counter-clockwise entries are Undefined as well, so no rotation direction yields
            // terminals.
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
