/*
 * Builds the winding helper for an undefined configuration. The constructor sets the inherited
 * image folder, then replaces the three inherited lookup tables with ones that ignore the vector.
 * Each key from Undefined through V11 maps to the same bitmap name, and to the Undefined terminal
 * designator in both rotation tables, so a lookup with any of these keys gives a placeholder
 * instead of failing. The base constructor runs before these assignments, so these tables
 * overwrite any the base may have set.
 */
namespace Obsaro.ObsaroTestAssistant.util.WindingConfigHelpers
{
    internal class UndefinedWinding : WindingImageHelpersBase
    {
        public UndefinedWinding()
        {
            m_sImageFolder = @"Undefined";
            // Lists Undefined and V0 to V11 with one shared file name, so the image never varies
            // with the vector. A key missing here would make the Dictionary indexer throw
            // KeyNotFoundException, and a repeated key would throw ArgumentException when this
            // constructor runs.
            ImageFilename = new System.Collections.Generic.Dictionary<Obsaro.SFRA6DataModel.EIECVector, string>
            {
                {SFRA6DataModel.EIECVector.Undefined,   "Undefined.bmp"},
                {SFRA6DataModel.EIECVector.V0,          "Undefined.bmp"},
                {SFRA6DataModel.EIECVector.V1,         "Undefined.bmp"},
                {SFRA6DataModel.EIECVector.V2,         "Undefined.bmp"},
                {SFRA6DataModel.EIECVector.V3,         "Undefined.bmp"},
                {SFRA6DataModel.EIECVector.V4,        "Undefined.bmp"},
                {SFRA6DataModel.EIECVector.V5,        "Undefined.bmp"},
                {SFRA6DataModel.EIECVector.V6,        "Undefined.bmp"},
                {SFRA6DataModel.EIECVector.V7,        "Undefined.bmp"},
                {SFRA6DataModel.EIECVector.V8,        "Undefined.bmp"},
                {SFRA6DataModel.EIECVector.V9,        "Undefined.bmp"},
                {SFRA6DataModel.EIECVector.V10,        "Undefined.bmp"},
                {SFRA6DataModel.EIECVector.V11,        "Undefined.bmp"}
            };

            // In the clockwise table each listed vector maps to ETerminalDesignators.Undefined, so
            // no terminal order is given for any vector of this winding.
            ClockwiseTerminals = new System.Collections.Generic.Dictionary<Obsaro.SFRA6DataModel.EIECVector, ETerminalDesignators>
            {
                {SFRA6DataModel.EIECVector.Undefined,   ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.V0,          ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.V1,         ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.V2,         ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.V3,         ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.V4,        ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.V5,        ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.V6,        ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.V7,        ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.V8,        ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.V9,        ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.V10,        ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.V11,        ETerminalDesignators.Undefined}
            };

            // Mirrors the clockwise table entry for entry, so the rotation direction does not
            // change the result either. Keep the key sets of both tables in step when adding a
            // vector.
            CounterClockwiseTerminals = new System.Collections.Generic.Dictionary<Obsaro.SFRA6DataModel.EIECVector, ETerminalDesignators>
            {
                {SFRA6DataModel.EIECVector.Undefined,   ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.V0,          ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.V1,         ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.V2,         ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.V3,         ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.V4,        ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.V5,        ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.V6,        ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.V7,        ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.V8,        ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.V9,        ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.V10,        ETerminalDesignators.Undefined},
                {SFRA6DataModel.EIECVector.V11,        ETerminalDesignators.Undefined}
            };
        }
    }
}
