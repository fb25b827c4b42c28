/*
 * Supplies the lookup data for a delta winding whose corner is internally grounded and cannot be
 * reached: a picture folder, one bitmap name per vector group, and clockwise and counter-clockwise
 * terminal tables. The class derives from WindingImageHelpersBase, adds no methods, and does all
 * its work in the constructor by assigning the inherited m_sImageFolder, ImageFilename,
 * ClockwiseTerminals and CounterClockwiseTerminals members. The picture names follow the same
 * pattern as the other arrangements: the number in each file name is the vector's index times 30,
 * so V4 gives V120.bmp and V11 gives V330.bmp. Unlike the picture table, both terminal tables
 * return Undefined for all thirteen keys, so whatever reads them gets no terminal order for this
 * arrangement in either rotation direction.
 */
namespace Obsaro.ObsaroTestAssistant.util.WindingConfigHelpers
{
    /// <summary>
    /// Delta winding with an inaccessible, internally grounded corner: it has pictures for each
    /// vector group but no terminal order for any of them.
    /// </summary>
    internal class DeltaInaccessibleInternallyGrounded : WindingImageHelpersBase
    {
        /// <summary>
        /// Each instance builds its own three dictionaries, so no table is shared between
        /// instances. The collection initializers call Add, so a key written twice throws
        /// ArgumentException when the object is built rather than replacing the first entry. All
        /// three tables carry the same thirteen keys, Undefined and V0 through V11. If a key were
        /// dropped from one of them, an indexer lookup with that vector would throw
        /// KeyNotFoundException instead of returning a value.
        /// </summary>
        public DeltaInaccessibleInternallyGrounded()
        {
            // Subfolder for the pictures of the internally grounded delta.
            m_sImageFolder = @"Delta.InaccessibleInternallyGrounded";
            // Every vector group has its own picture even though no terminal order is defined, so
            // the diagram can still be shown.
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

            // All clockwise entries are Undefined, so no terminal sequence is offered for this
            // arrangement.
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

            // All counter-clockwise entries are Undefined as well, so no rotation direction yields
            // terminals.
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
