/*
 * Describes a single-phase winding. The constructor names the embedded image folder and fills
 * three per-vector tables: the image file, the clockwise terminal designator and the
 * counterclockwise terminal designator. Each table has keys only for Undefined and V0. The
 * override narrows the vectors offered for a rotation to V0 alone.
 */
using System;
using System.Collections.Generic;
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.util.WindingConfigHelpers
{
    class SingleStandard : WindingImageHelpersBase
    {
        public SingleStandard()
        {
            m_sImageFolder = @"Single.Standard";

            ImageFilename = new Dictionary<EIECVector, string>()
            {
                //Diagram not provided
                {EIECVector.Undefined, "Undefined.bmp"},

                {EIECVector.V0,"V0.bmp"},
            };
            // CW_12 and CC_21 are two-terminal designators. The diagram renderer reads them as
            // terminal numbers 1 then 2, or 2 then 1, at the red and green markers.
            ClockwiseTerminals = new Dictionary<EIECVector, ETerminalDesignators> {
                //Diagram not provided
                {EIECVector.Undefined, ETerminalDesignators.Undefined},

                {EIECVector.V0,ETerminalDesignators.CW_12},
            };

            CounterClockwiseTerminals = new Dictionary<EIECVector, ETerminalDesignators>
            {
                //Diagram not provided
                {EIECVector.Undefined, ETerminalDesignators.Undefined},

                {EIECVector.V0,ETerminalDesignators.CC_21},
            };
        }
        /// <summary>
        /// Ignores the requested vector and offsets and always offers V0. A rotation other than
        /// Clockwise or CounterClockwise gives an empty list.
        /// </summary>
        public override List<TerminalVectors> NamplateImageVectorsAndRotations(EIECVector eVectorOrientation,
                                                                   List<int> AllowedOffsets,
                                                                   ETerminalRotation eTerminalRotation)
        {
            List<TerminalVectors> lReturn = new List<TerminalVectors>();
            if (eTerminalRotation == ETerminalRotation.Clockwise)
            {
                // A vector is always paired with the requested rotation, so each call yields at
                // most one choice.
                lReturn.Add(new TerminalVectors(EIECVector.V0, ETerminalRotation.Clockwise));
            }
            else if (eTerminalRotation == ETerminalRotation.CounterClockwise)
            {
                lReturn.Add(new TerminalVectors(EIECVector.V0, ETerminalRotation.CounterClockwise));
            }
            return lReturn;
        }
    }
}
