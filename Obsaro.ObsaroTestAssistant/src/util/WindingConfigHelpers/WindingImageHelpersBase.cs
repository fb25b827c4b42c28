using System;
using System.Collections.Generic;
using System.Linq;
using Obsaro.SFRA6DataModel;
using System.Drawing;
using System.Windows.Forms;


namespace Obsaro.ObsaroTestAssistant.util.WindingConfigHelpers
{
    #region WindingImageHelpsers

    /// <summary>
    /// This class has the following members used by most winding types that get inherited by the individual winding types.
    /// Nameplate Designators  H, X, Y
    /// Static Designators:  Phase A, B, C, N
    /// VectorOrientations (populates a dropdown)
    /// The winding image file path based on EIECVector
    /// </summary>
    public abstract class WindingImageHelpersBase 
    {

        /// <summary>
        /// One instance per subtype is created when the type is first used and is shared by all
        /// callers. Each subclass is expected to set m_sImageFolder, which picks its subfolder of
        /// diagrams.
        /// </summary>
        public static Dictionary<EWindingSubType, WindingImageHelpersBase> WindingImageHelper = new Dictionary<EWindingSubType, WindingImageHelpersBase>()
        {
            {EWindingSubType.Undefined, new UndefinedWinding()},
            {EWindingSubType.Single_Standard, new SingleStandard()},
            {EWindingSubType.Single_Autotransformer, new SingleAutotransformer()},
            {EWindingSubType.Delta_Standard, new DeltaStandard()},
            {EWindingSubType.Delta_OneCornerAccessible, new DeltaOneCornerAccessible()},
            {EWindingSubType.Delta_InaccessibleInternallyGrounded, new DeltaInaccessibleInternallyGrounded()},
            {EWindingSubType.Delta_Separable, new DeltaSeparable()},
            {EWindingSubType.Delta_AutotransformerLVLeft, new DeltaAutotransformerLVLeft()},
            {EWindingSubType.Delta_AutotransformerLVRight, new DeltaAutotransformerLVRight()},
            {EWindingSubType.Wye_AccessibleNeutral, new WyeAccessibleNeutral()},
            {EWindingSubType.Wye_InaccessibleNeutral, new WyeInaccessibleNeutral()},
            {EWindingSubType.Wye_InternallyGroundedNeutral, new WyeInternallyGroundedNeutral()},
            {EWindingSubType.Wye_Separable, new WyeSeparable()},
            {EWindingSubType.Wye_Autotransformer, new WyeAutotransformer()},
            {EWindingSubType.ZigZagLeft_AccessibleNeutral, new ZigZagLeftAccessibleNeutral()},
            {EWindingSubType.ZigZagLeft_InaccessibleNeutral, new ZigZagLeftInaccessibleNeutral()},
            {EWindingSubType.ZigZagLeft_InternallyGroundedNeutral, new ZigZagLeftInternallyGroundedNeutral()},
            {EWindingSubType.ZigZagLeft_Separable, new ZigZagLeftSeparable()},
            {EWindingSubType.ZigZagRight_AccessibleNeutral, new ZigZagRightAccessibleNeutral()},
            {EWindingSubType.ZigZagRight_InaccessibleNeutral, new ZigZagRightInaccessibleNeutral()},
            {EWindingSubType.ZigZagRight_InternallyGroundedNeutral, new ZigZagRightInternallyGroundedNeutral()},
            {EWindingSubType.ZigZagRight_Separable, new ZigZagRightSeparable()}
        };

        /// <summary>
        /// Default winding type to vector offset for missing information.  Note areas of ambiguity exist between 
        /// winding types 1, 2 and 4 for some vectors
        /// </summary>
        public static Dictionary<EWindingType, EWindingSubType> VectorDiagramByWindingType = new Dictionary<EWindingType, EWindingSubType>()
        {
          {EWindingType.Delta , EWindingSubType.Delta_Standard},
          {EWindingType.Wye,  EWindingSubType.Wye_InaccessibleNeutral},
          {EWindingType.ZigZagLeft,  EWindingSubType.ZigZagLeft_InaccessibleNeutral},
          {EWindingType.ZigZagRight,  EWindingSubType.ZigZagRight_InaccessibleNeutral},
          {EWindingType.Single,  EWindingSubType.Single_Standard},
          {EWindingType.DeltaAutotransformer,  EWindingSubType.Delta_Standard},
          {EWindingType.WyeAutotransformer,  EWindingSubType.Wye_InaccessibleNeutral},
          {EWindingType.SingleAutotransformer,  EWindingSubType.Single_Autotransformer},
        };

        /// <summary>
        /// Which winding types it is possible to create bismarks for
        /// </summary>
        private static Dictionary<EWindingSubType, EWindingType> SubTypesByWindingType = new Dictionary<EWindingSubType, EWindingType>()
        {
            {EWindingSubType.Undefined, EWindingType.Undefined},
            {EWindingSubType.Single_Standard, EWindingType.Single},
            {EWindingSubType.Delta_Standard, EWindingType.Delta},
            {EWindingSubType.Delta_InaccessibleInternallyGrounded, EWindingType.Delta},
            {EWindingSubType.Delta_OneCornerAccessible, EWindingType.Delta},
            {EWindingSubType.Delta_Separable, EWindingType.Delta},
            {EWindingSubType.Wye_AccessibleNeutral, EWindingType.Wye},
            {EWindingSubType.Wye_InaccessibleNeutral, EWindingType.Wye},
            {EWindingSubType.Wye_InternallyGroundedNeutral, EWindingType.Wye},
            {EWindingSubType.Wye_Separable, EWindingType.Wye},
            {EWindingSubType.ZigZagLeft_AccessibleNeutral, EWindingType.ZigZagLeft},
            {EWindingSubType.ZigZagLeft_InaccessibleNeutral, EWindingType.ZigZagLeft},
            {EWindingSubType.ZigZagLeft_InternallyGroundedNeutral, EWindingType.ZigZagLeft},
            {EWindingSubType.ZigZagLeft_Separable, EWindingType.ZigZagLeft},
            {EWindingSubType.ZigZagRight_AccessibleNeutral, EWindingType.ZigZagRight},
            {EWindingSubType.ZigZagRight_InaccessibleNeutral, EWindingType.ZigZagRight},
            {EWindingSubType.ZigZagRight_InternallyGroundedNeutral, EWindingType.ZigZagRight},
            {EWindingSubType.ZigZagRight_Separable, EWindingType.ZigZagRight},
            {EWindingSubType.Delta_AutotransformerLVLeft, EWindingType.DeltaAutotransformer},
            {EWindingSubType.Delta_AutotransformerLVRight, EWindingType.DeltaAutotransformer},
            {EWindingSubType.Wye_Autotransformer, EWindingType.WyeAutotransformer},
            {EWindingSubType.Single_Autotransformer, EWindingType.SingleAutotransformer}
        };


        /// <summary>
        /// Get a list of winding subtypes for a given winding
        /// </summary>
        /// <param name="oWindingDetails"></param>
        /// <returns></returns>
        public static List<EWindingSubType> WindingSubTypes(WindingDetails oWindingDetails)
        {
            List<EWindingSubType> lSubTypes = new List<EWindingSubType>();

            // The subtypes come back in dictionary enumeration order, which Dictionary does not
            // guarantee. A winding type with no mapped subtypes gives an empty list, and
            // SingleAutotransformer yields only Single_Autotransformer.
            foreach(KeyValuePair<EWindingSubType, EWindingType> kvp in SubTypesByWindingType)
            {
                // This reads oWindingDetails without a null check, so a null argument throws
                // NullReferenceException.
                if(kvp.Value == oWindingDetails.WindingType)
                {
                    lSubTypes.Add(kvp.Key);
                }
            }

            return lSubTypes;
        }
        
        /// <summary>
        /// Get a list of list of nameplate like designators H, X, Y ... Or N, A, B, C either clockwise or counterclockwise
        /// and for the same eVector for HV and LV
        /// </summary>
        /// <param name="oWindingDetails"></param>
        /// <returns></returns>
        public ETerminalDesignators TerminalDesignators(WindingDetails oWindingDetails)
        {

            // Undefined is returned whenever the rotation is not set to one of the two directions.
            ETerminalDesignators eTerminalRotation = ETerminalDesignators.Undefined;
            if (oWindingDetails.TerminalRotation == ETerminalRotation.Clockwise)
            {
                // This throws KeyNotFoundException if the vector is not in the table. A rotation
                // that is neither Clockwise nor CounterClockwise falls through and returns
                // Undefined.
                eTerminalRotation = ClockwiseTerminals[oWindingDetails.IECVector];
            }
            else if (oWindingDetails.TerminalRotation == ETerminalRotation.CounterClockwise)
            {
                eTerminalRotation = CounterClockwiseTerminals[oWindingDetails.IECVector];
            }
            return eTerminalRotation;
        }

       
        /// <summary>
        /// Image designators on real transformer nameplates vary by manufacturer.  Common examples are H, X, Y, but also be
        /// 1, 2, 3 or A, B, C... We have these standardized options
        /// </summary>
        public string HVTerminalDesignator = "H";
        /// <summary>
        /// These are public instance fields on shared helpers, so an assignment persists for later
        /// lookups of the same subtype.
        /// </summary>
        public string LVTerminalDesignator = "X";
        public string TVTerminalDesignator = "Y";

        /// <summary>
        /// There are generally separate terminal designators for the individual phases of separable windings
        /// </summary>
        public string HVSeparated_or_AutoTransLVDesignatorFormat = "H{0}'";
        /// <summary>
        /// The {0} placeholder takes the phase number. For example,
        /// string.Format(LVSeparated_or_AutoTransLVDesignatorFormat, 2) gives "X2'".
        /// </summary>
        public string LVSeparated_or_AutoTransLVDesignatorFormat = "X{0}'";
        public string TVSeparated_or_AutoTransLVDesignatorFormat = "Y{0}'";

        /// <summary>
        /// These terminal designators represent the common neutral for Wye and Autotransformer winding types.
        /// </summary>
        public string HVNeutral_or_SinglePhaseAutoLV_Designator = "H0";
        /// <summary>
        /// The neutral designators use the number 0 after the base letter, as in H0 and X0.
        /// </summary>
        public string LVNeutral_or_SinglePhaseAutoLV_Designator = "X0";
        public string TVNeutral_or_SinglePhaseAutoLV_Designator = "Y0";
        
        public string ImageFolder
        {
          get {return m_sImageFolder;}
        }

        /// <summary>
        /// Embedded resource names use dots in place of folder separators, so this prefix has to
        /// match the resource path of the diagrams.
        /// </summary>
        private const string IMAGE_LOCATION = "Obsaro.ObsaroTestAssistant.image.New_Winding_Diagrams";

        /// <summary>
        /// If a subclass leaves this null, ImageFilePath produces an empty segment between two dots
        /// and the resource is not found.
        /// </summary>
        protected string m_sImageFolder;
        /// <summary>
        /// The image names refer to the clock position of the vector.  If we assume an x and a y axis point straight
        /// down and to the right, V0 is at 12 o'clock.  V30 is at 1 o'clock with negative x and positive y, V60 at
        /// two o'clock, and V90 at 3 o'clock in the positive x quadrant.  The image names are the same whether the phasors
        /// are rotation CW or CCW.  The images indicate the arrows rotation... The key point here is that, it is only the
        /// labels which are rotated with a clockwise transformation.  The arrow bodies and the pressheads are always the 
        /// same.  The arrow of a vector arranged clockwise, versus counterclockwise is independent from the actual winding
        /// that is selected.  They nameplate designators however, will be either clockwise or counterclockwise.  The winding
        /// property page now contains a terminal designator label
        /// </summary>
        protected Dictionary<EIECVector, string> ImageFilename = new Dictionary<EIECVector, string>
        {
            {EIECVector.Undefined,"Undefined.bmp" },
            {EIECVector.V0, "V0.bmp"},
            {EIECVector.V1,"V30.bmp"},
            {EIECVector.V2, "V60.bmp"},
            {EIECVector.V3, "V90.bmp"},
            {EIECVector.V4,"V0.bmp"},
            {EIECVector.V5, "V30.bmp"},
            {EIECVector.V6,"V60.bmp"},
            {EIECVector.V7, "V90.bmp"},
            {EIECVector.V8, "V0.bmp"},
            {EIECVector.V9,"V30.bmp"},
            {EIECVector.V10,"V60.bmp"},
            {EIECVector.V11,"V90.bmp"},
        };

        /// <summary>
        /// CW representes the arrows as they appear implying that one rotates clockwise (CW) starting Phase A at 12 o'clock, Phase B at 4
        /// o'clock, Phase C at 8 o'clock.  On the transformer nameplate this will be manifest by a designator A, B, C or H1, H2, H3, X1, X2, X3
        /// </summary>
        protected Dictionary<EIECVector, ETerminalDesignators> ClockwiseTerminals = new Dictionary<EIECVector, ETerminalDesignators>
        {
            {EIECVector.Undefined, ETerminalDesignators.Undefined},
            {EIECVector.V0, ETerminalDesignators.CW_123},
            {EIECVector.V1, ETerminalDesignators.CW_123 },
            {EIECVector.V2, ETerminalDesignators.CW_123 },
            {EIECVector.V3, ETerminalDesignators.CW_123 },
            {EIECVector.V4,ETerminalDesignators.CW_312 },
            {EIECVector.V5, ETerminalDesignators.CW_312 },
            {EIECVector.V6,ETerminalDesignators.CW_312 },
            {EIECVector.V7,ETerminalDesignators.CW_312 },
            {EIECVector.V8, ETerminalDesignators.CW_231},
            {EIECVector.V9,ETerminalDesignators.CW_231},
            {EIECVector.V10,ETerminalDesignators.CW_231},
            {EIECVector.V11,ETerminalDesignators.CW_231}
        };

        /// <summary>
        /// CCW means the opposite that designators from Phase A at 12 o'clock goes CCW to Phase C at 8 o'clock whereas
        /// we already know from the arrows that B is at 4 o'clock.  One would find H1, H2, H3, X1, X2, X3 so we know that
        /// we are not to assume this.  These correlate to the terminal vector in the single terminal set that the user creates.
        /// Note however, that assuming CW or CCW doesn't change the base terminal designators for Wye or Delta... 
        /// CV1 refers to CV = ClockwiseVector, number 1... Same thing with the rest of the physical labels below...
        /// </summary>
        protected Dictionary<EIECVector, ETerminalDesignators> CounterClockwiseTerminals = new Dictionary<EIECVector, ETerminalDesignators>
        {
            {EIECVector.Undefined, ETerminalDesignators.Undefined},
            {EIECVector.V0, ETerminalDesignators.CC_132},
            {EIECVector.V1, ETerminalDesignators.CC_132},
            {EIECVector.V2, ETerminalDesignators.CC_132},
            {EIECVector.V3, ETerminalDesignators.CC_132},
            {EIECVector.V4, ETerminalDesignators.CC_213},
            {EIECVector.V5, ETerminalDesignators.CC_213},
            {EIECVector.V6, ETerminalDesignators.CC_213},
            {EIECVector.V7, ETerminalDesignators.CC_213},
            {EIECVector.V8, ETerminalDesignators.CC_321},
            {EIECVector.V9, ETerminalDesignators.CC_321},
            {EIECVector.V10, ETerminalDesignators.CC_321},
            {EIECVector.V11, ETerminalDesignators.CC_321}
        };


        /// <summary>
        /// The constructor is protected so that only the winding subclasses can create helpers. In
        /// practice they are created once, in the static table.
        /// </summary>
        protected WindingImageHelpersBase()
        {
        }

        /// <summary>
        /// Return the name of an image file corresponding to the winding type.
        /// </summary>
        /// <param name="oWindingDetails"></param>
        /// <returns></returns>
        public string ImageFilePath(WindingDetails oWindingDetails)
        {
            // The resource name is built as prefix, folder and file joined by dots, for example
            // "Obsaro.ObsaroTestAssistant.image.New_Winding_Diagrams.<ImageFolder>.V30.bmp". The
            // indexer throws KeyNotFoundException if the winding's IECVector has no entry in
            // ImageFilename.
            return string.Format("{0}.{1}.{2}", IMAGE_LOCATION, ImageFolder, ImageFilename[oWindingDetails.IECVector]);
        }

        /// <summary>
        /// Unique visual vector orientations.  The Offset is an int that represents the angular difference between H1Xn from the reference
        /// H1H2H3 based on vector group... i.e the image 30 has a 30 degree LV shift from the Reference 0 Phasor
        /// </summary>
        /// <param name="AllowedOffsets"></param>
        /// <returns></returns>
        public List<EIECVector> VectorOrientations(List<int> AllowedOffsets)
        {
            // The result keeps one vector for each distinct image, in enum order, and leaves out
            // any vector whose offset is not allowed.
            List<EIECVector> cVectors = new List<EIECVector>();
            List<string> FileNames = new List<string>();

            foreach (EIECVector eVector in System.Enum.GetValues(typeof(EIECVector)))
            {

                // Undefined is never offered as an orientation, even though it has an image entry.
                if ((eVector != EIECVector.Undefined) &&
                    !FilteredVector(AllowedOffsets, eVector))
                {
                    // This skips enum members that have no image, so new EIECVector values do not
                    // throw here until a file is mapped for them.
                    if (ImageFilename.ContainsKey(eVector))
                    {
                        string sFileName = ImageFilename[eVector];
                        // Vectors four clock hours apart (V0, V4, V8...) can share one
                        // bitmap, so only the first vector seen for each file is kept.
                        // Enum.GetValues returns values in order of their underlying value, and
                        // that order decides which of the three represents the image.
                        if (!FileNames.Contains(sFileName))
                        {
                            FileNames.Add(sFileName);
                            cVectors.Add(eVector);
                        }
                    }
                }
            }

            return cVectors;
        }

        /// <summary>
        /// Simple convenience to determine if some phasor offsets are allowed for the image.
        /// </summary>
        /// <param name="cAllowedOffsets"></param>
        /// <param name="eVector"></param>
        /// <returns></returns>
        private bool FilteredVector(List<int> cAllowedOffsets, EIECVector eVector)
        {
            // An empty list means no filtering, so every vector is allowed.
            if (cAllowedOffsets.Count == 0)
            {
                return false;
            }

            // The enum value is cast straight to int and compared with the offsets. A vector
            // passes only when its underlying value equals one of the allowed numbers, so the enum
            // values must stay aligned with the offsets that callers supply.
            int iOffset=(int)eVector;
            foreach (int iAllowed in cAllowedOffsets)
            {
                if (iAllowed == iOffset)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The nameplate designation of the vectors on the diagram
        /// </summary>
        /// <param name="eVectorOrientation"></param>
        /// <param name="AllowedOffsets"></param>
        /// <param name="eTerminalRotation"></param>
        /// <returns></returns>
        public virtual List<TerminalVectors> NamplateImageVectorsAndRotations(EIECVector eVectorOrientation, 
            List<int> AllowedOffsets, ETerminalRotation eTerminalRotation)
        {
            // The result stays empty when the orientation is not one of the twelve angle vectors.
            List<TerminalVectors> cResult = new List<TerminalVectors>();

            if (eTerminalRotation == ETerminalRotation.Clockwise)
            {
                // A vector that matches no case, such as Undefined, leaves the result empty.
                switch (eVectorOrientation)
                {
                    // These represent the possible H to X vector offsets for clockwise rotated terminals
                    // Wherein one gets the corresponding Phase A/ H0, X0 to terminal 1 and 4, 
                    // Phase B to terminal 2 and 5 and Phase C to terminal 3 and 6
                    case EIECVector.V0:
                    case EIECVector.V4:
                    case EIECVector.V8:
                        // The three vectors drawn on this bitmap are offered, phase A at its
                        // arrow, then four and eight clock hours on. Each one is dropped on its own if its
                        // offset is not allowed, so the list can hold zero to three entries.
                        AddTerminalVector(cResult, AllowedOffsets, EIECVector.V0, eTerminalRotation);
                        AddTerminalVector(cResult, AllowedOffsets, EIECVector.V4, eTerminalRotation);
                        AddTerminalVector(cResult, AllowedOffsets, EIECVector.V8, eTerminalRotation);
                        break;
                    case EIECVector.V1:
                    case EIECVector.V5:
                    case EIECVector.V9:
                        AddTerminalVector(cResult, AllowedOffsets, EIECVector.V1, eTerminalRotation);
                        AddTerminalVector(cResult, AllowedOffsets, EIECVector.V5, eTerminalRotation);
                        AddTerminalVector(cResult, AllowedOffsets, EIECVector.V9, eTerminalRotation);
                        break;
                    case EIECVector.V2:
                    case EIECVector.V6:
                    case EIECVector.V10:
                        AddTerminalVector(cResult, AllowedOffsets, EIECVector.V2, eTerminalRotation);
                        AddTerminalVector(cResult, AllowedOffsets, EIECVector.V6, eTerminalRotation);
                        AddTerminalVector(cResult, AllowedOffsets, EIECVector.V10, eTerminalRotation);
                        break;
                    case EIECVector.V3:
                    case EIECVector.V7:
                    case EIECVector.V11:
                        AddTerminalVector(cResult, AllowedOffsets, EIECVector.V3, eTerminalRotation);
                        AddTerminalVector(cResult, AllowedOffsets, EIECVector.V7, eTerminalRotation);
                        AddTerminalVector(cResult, AllowedOffsets, EIECVector.V11, eTerminalRotation);
                        break;
                }
            }
            else if (CounterClockwiseTerminals[eVectorOrientation] != ETerminalDesignators.Undefined)
            {
                switch (eVectorOrientation)
                {
                    case EIECVector.V0:
                    case EIECVector.V4:
                    case EIECVector.V8:
                        AddTerminalVector(cResult, AllowedOffsets, EIECVector.V0, ETerminalRotation.CounterClockwise);
                        AddTerminalVector(cResult, AllowedOffsets, EIECVector.V4, ETerminalRotation.CounterClockwise);
                        AddTerminalVector(cResult, AllowedOffsets, EIECVector.V8, ETerminalRotation.CounterClockwise);
                        break;
                    case EIECVector.V1:
                    case EIECVector.V5:
                    case EIECVector.V9:
                        AddTerminalVector(cResult, AllowedOffsets, EIECVector.V1, ETerminalRotation.CounterClockwise);
                        AddTerminalVector(cResult, AllowedOffsets, EIECVector.V5, ETerminalRotation.CounterClockwise);
                        AddTerminalVector(cResult, AllowedOffsets, EIECVector.V9, ETerminalRotation.CounterClockwise);
                        break;
                    case EIECVector.V2:
                    case EIECVector.V6:
                    case EIECVector.V10:
                        AddTerminalVector(cResult, AllowedOffsets, EIECVector.V2, ETerminalRotation.CounterClockwise);
                        AddTerminalVector(cResult, AllowedOffsets, EIECVector.V6, ETerminalRotation.CounterClockwise);
                        AddTerminalVector(cResult, AllowedOffsets, EIECVector.V10, ETerminalRotation.CounterClockwise);
                        break;
                    case EIECVector.V3:
                    case EIECVector.V7:
                    case EIECVector.V11:
                        AddTerminalVector(cResult, AllowedOffsets, EIECVector.V3, ETerminalRotation.CounterClockwise);
                        AddTerminalVector(cResult, AllowedOffsets, EIECVector.V7, ETerminalRotation.CounterClockwise);
                        AddTerminalVector(cResult, AllowedOffsets, EIECVector.V11, ETerminalRotation.CounterClockwise);
                        break;
                }
            }
            return cResult;
        }

        /// <summary>
        /// Helper to add a new vector to the collection.
        /// </summary>
        /// <param name="cVectors"></param>
        /// <param name="AllowedOffsets"></param>
        /// <param name="eVector"></param>
        /// <param name="eRotation"></param>
        private void AddTerminalVector(List<TerminalVectors> cVectors, List<int> AllowedOffsets, EIECVector eVector, ETerminalRotation eRotation)
        {

            // A vector is added only when its offset is allowed, or when the allowed list is
            // empty.
            if (!FilteredVector(AllowedOffsets, eVector))
            {
                // Example:  Add a phase A H0, X0 to phase 1, 4; Phase B H0 X0 to 2,5; Phase C H0 X0 to 3, 6: ClockWise
                // Or:  Add a phase A H0, X0 to phase 1, 4; Phase B H0 X0 to 3,6; Phase C H0 X0 to 2, 5;
                cVectors.Add(new TerminalVectors(eVector, eRotation));
            }
        }

        public static WindingImageHelpersBase GetWindingImageHelper(EWindingSubType eSubType)
        {
            // This throws KeyNotFoundException for a subtype that is not in the table. The
            // returned instance is the single shared one, so changing its public designator fields
            // affects every caller.
            return WindingImageHelper[eSubType];
        }
        
    }
    #endregion
}
