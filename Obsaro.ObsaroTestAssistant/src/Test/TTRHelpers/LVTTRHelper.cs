/*
 * Holds the table of LV turns-ratio setups and answers per-transformer questions about which ratio
 * formula, circuit set and vector offsets apply. The shared table is read once into the singleton
 * from an XML file of RECORD elements under a TABLE root. The two-argument constructor picks the
 * record whose HV type, LV type and offset match the given HV and LV winding details, and keeps
 * that record along with the details. The query methods read that record or the stored details, so
 * an object made with the parameterless constructor answers from a default setup and default
 * details. When nothing matches, the kept record is a new TTRSetup whose HV type is Undefined.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Reflection;
using log4net;
using Obsaro.SFRA6DataModel;
using System;
using Obsaro.DtaCommon;
using Obsaro.IO;

namespace Obsaro.ObsaroTestAssistant.Test.TTRHelpers
{
    [XmlRoot("TABLE")]
    public class LVTTRHelper : TTRHelper
    {
        /// <summary>
        /// Set on the first read of SingletonInstance and never reset here.
        /// </summary>
        static LVTTRHelper s_oSingletonInstance;

        /// <summary>
        /// Serialized as repeated RECORD elements. The deserializer fills this list, and the
        /// singleton copies its contents into its own list.
        /// </summary>
        [XmlElement("RECORD")]
        public List<TTRSetup> LVTTRSetup
        {
            get
            {
                return m_cLVTTRSetup;
            }
            set
            {
                m_cLVTTRSetup = value;
            }
        }

        /// <summary>
        /// This logger is per instance, so static code such as SingletonInstance fetches its own.
        /// </summary>
        protected ILog m_oLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        List<TTRSetup> m_cLVTTRSetup = new List<TTRSetup>();

        // Instance variables
        WindingDetails m_oHVWindingDetails = new WindingDetails();
        WindingDetails m_oLVWindingDetails = new WindingDetails();
        /// <summary>
        /// The record chosen for this helper; it stays a default TTRSetup when the parameterless
        /// constructor is used.
        /// </summary>
        TTRSetup m_oLVTTRSetup = new TTRSetup();

        /// <summary>
        /// The parameterless constructor serves both XmlSerializer, which needs it to create the
        /// root object, and the singleton.
        /// </summary>
        public LVTTRHelper()
        {
        }

        private static LVTTRHelper Deserialize( string sFilePath )
        {
            // FromTypes returns one serializer per type in the array, and index 0 is the one for
            // LVTTRHelper. Exceptions from opening or parsing the file propagate to the caller.
            XmlSerializer oSerializer = XmlSerializer.FromTypes( new Type[] { typeof(LVTTRHelper) } )[0];
            FileStream fs = new FileStream( sFilePath, FileMode.Open, FileAccess.Read );
            LVTTRHelper oHelper = (LVTTRHelper)oSerializer.Deserialize( fs );
            fs.Close();
            return oHelper;
        }

        /// <summary>
        /// Created lazily and not thread-safe. When the file is absent or unreadable, the instance
        /// stays with an empty setup list, so every lookup returns the "Undefined" setup.
        /// </summary>
        public static LVTTRHelper SingletonInstance
        {
            get
            {
                if( s_oSingletonInstance == null )
                {
                    // The instance is stored before the file is read, so a failed read still
                    // leaves a non-null singleton and the load is not retried.
                    s_oSingletonInstance = new LVTTRHelper();
                    string sFilePath = Path.Combine( DataModel.CommonDataFolder, "LVTTRHelper.xml" );

                    try
                    {
                        if( File.Exists( sFilePath ) )
                        {
                            LVTTRHelper oHelper = Deserialize( sFilePath );
                            // Only the records are kept; the deserialized helper itself is
                            // discarded.
                            s_oSingletonInstance.LVTTRSetup.AddRange( oHelper.LVTTRSetup );
                        }
                    }

                    catch( Exception oException )
                    {
                        // The error is logged and not rethrown, so callers see only an empty
                        // table.
                        ILog oLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
                        oLog.Error( "Reading file: " + sFilePath + " failed" + oException.Message);
                    }
                }
                return s_oSingletonInstance;
            }
        }

        #region Set up variables
        public LVTTRHelper( WindingDetails oHVWindingDetails, WindingDetails oLVWindingDetails )
        {
            m_oHVWindingDetails = oHVWindingDetails;
            m_oLVWindingDetails = oLVWindingDetails;

            // The lookup reads SingletonInstance, so the first helper built this way loads the XML
            // table.
            m_oLVTTRSetup = LookupLVTTRSetup( oHVWindingDetails, oLVWindingDetails );

            // Only logs when a real match was found; the default setup has HVType Undefined.
            if( m_oLVTTRSetup.HVType != EIECVectorType.Undefined )
            {
                String sDebugMessage = String.Format( "HV:{0}  LV:{1}  Offset:{2}  TTRatio:{3}  CW_CW_or_CC_CC_Circuits:{4}  CW_CC_Circuits:{5}, CC_CW_Circuits:{6}",
                                    oHVWindingDetails.IECVectorGroup(),
                                    oLVWindingDetails.IECVectorGroup(),
                                    m_oLVTTRSetup.Offset,
                                    m_oLVTTRSetup.TTRRatioType,
                                    m_oLVTTRSetup.Circuits_CW_CW_or_CC_CC,
                                    m_oLVTTRSetup.Circuits_CW_CC,
                                    m_oLVTTRSetup.Circuits_CC_CW );

                m_oLog.Debug( sDebugMessage );
            }
        }

        /// <summary>
        /// Used by the setup lookup. Subtypes with an accessible or separable neutral map to YN or
        /// ZN, and inaccessible or internally grounded ones map to Y or Z. The four
        /// non-autotransformer delta subtypes map to D, and the autotransformer subtypes map to
        /// their AT_ types. Any subtype not listed throws when looked up.
        /// </summary>
        private static Dictionary<EWindingSubType, EIECVectorType> WindingSubType_To_VectorType =
        new Dictionary<EWindingSubType, EIECVectorType>()
        {
            {EWindingSubType.Undefined,           EIECVectorType.Undefined},   // Low Wdg Configurtion is unknown, so assume 0 degrees
            {EWindingSubType.Single_Standard,                       EIECVectorType.S},
            {EWindingSubType.Single_Autotransformer,                EIECVectorType.AT_S},
            {EWindingSubType.Delta_Standard,                        EIECVectorType.D},
            {EWindingSubType.Delta_InaccessibleInternallyGrounded,  EIECVectorType.D},
            {EWindingSubType.Delta_OneCornerAccessible,             EIECVectorType.D},
            {EWindingSubType.Delta_Separable,                       EIECVectorType.D},
            {EWindingSubType.Wye_AccessibleNeutral,                 EIECVectorType.YN},
            {EWindingSubType.Wye_InaccessibleNeutral,               EIECVectorType.Y},
            {EWindingSubType.Wye_InternallyGroundedNeutral,         EIECVectorType.Y},
            {EWindingSubType.Wye_Separable,                         EIECVectorType.YN},
            {EWindingSubType.ZigZagLeft_AccessibleNeutral,          EIECVectorType.ZN},
            {EWindingSubType.ZigZagLeft_InaccessibleNeutral,        EIECVectorType.Z},
            {EWindingSubType.ZigZagLeft_InternallyGroundedNeutral,  EIECVectorType.Z},
            {EWindingSubType.ZigZagLeft_Separable,                  EIECVectorType.ZN},
            {EWindingSubType.ZigZagRight_AccessibleNeutral,         EIECVectorType.ZN},
            {EWindingSubType.ZigZagRight_InaccessibleNeutral,       EIECVectorType.Z},
            {EWindingSubType.ZigZagRight_InternallyGroundedNeutral, EIECVectorType.Z},
            {EWindingSubType.ZigZagRight_Separable,                 EIECVectorType.ZN},
            {EWindingSubType.ScottTee_Standard,                     EIECVectorType.Unknown},
            {EWindingSubType.Delta_AutotransformerLVLeft,           EIECVectorType.AT_D},
            {EWindingSubType.Delta_AutotransformerLVRight,          EIECVectorType.AT_D},
            {EWindingSubType.Wye_Autotransformer,                   EIECVectorType.AT_YN}
        };


        /// <summary>
        /// Used for offset checks and keyed by the broader winding type. Any type not listed
        /// throws when looked up.
        /// </summary>
        private static Dictionary<EWindingType, EIECVectorType> WindingType_To_VectorType =
        new Dictionary<EWindingType, EIECVectorType>
        {
            {EWindingType.Undefined,             EIECVectorType.Undefined},
            {EWindingType.Delta,                 EIECVectorType.D},
            {EWindingType.Wye,                   EIECVectorType.Y},
            {EWindingType.ZigZag,                EIECVectorType.Z},
            {EWindingType.ZigZagLeft,            EIECVectorType.Z},
            {EWindingType.ZigZagRight,           EIECVectorType.Z},
            {EWindingType.Single,                EIECVectorType.S},
            {EWindingType.ScottTee,              EIECVectorType.Unknown},
            {EWindingType.DeltaAutotransformer,  EIECVectorType.D},   // the shared HV/LV winding is checked as its broader type
            {EWindingType.WyeAutotransformer,    EIECVectorType.Y},
            {EWindingType.SingleAutotransformer, EIECVectorType.S}
        };

        /// <summary>
        /// This is the basis for LV TTR
        /// </summary>
        TTRSetup LookupLVTTRSetup(WindingDetails oHVWindingDetails, WindingDetails oLVWindingDetails)
        {
            // The offset that VectorDifference returns for the two vectors must equal the record's
            // Offset exactly.
            int nVectorDifference = oHVWindingDetails.VectorDifference(oHVWindingDetails.IECVector,
                                                                       oLVWindingDetails.IECVector);


            // Types are taken from the subtype map, so neutral accessibility affects the match
            // here. AllowedLVOffsets uses the broader type map instead.
            var eHVVectorType = WindingSubType_To_VectorType[oHVWindingDetails.WindingSubType];
            var eLVVectorType = WindingSubType_To_VectorType[oLVWindingDetails.WindingSubType];

            // The first match in file order wins, so a later duplicate record is never used.
            foreach (TTRSetup oSetup in SingletonInstance.LVTTRSetup)
            {
                if (oSetup.HVType == eHVVectorType && oSetup.LVType == eLVVectorType && oSetup.Offset == nVectorDifference)
                    {
                    return oSetup;
                    }
                }

            return new TTRSetup();  // Vector type "Undefined"
            }

        /// <summary>
        /// An empty list is returned when the HV vector is Undefined or no offset definition matches the
        /// type pair.
        /// </summary>
        public List<int> AllowedLVOffsets()
        {
            List<int> cAllowedOffsets = new List<int>();
            // When the HV vector is Undefined, no offsets are produced.
            if( m_oHVWindingDetails.IECVector != EIECVector.Undefined )
            {
                // The HV vector's enum value serves as the base that each defined offset is
                // shifted by.
                int nHVOffset = (int)m_oHVWindingDetails.IECVector;
                // The broader WindingType map is used here, so YN and Y, or ZN and Z, fall under
                // the same definitions.
                EIECVectorType eHVVectorType = WindingType_To_VectorType[m_oHVWindingDetails.WindingType];
                EIECVectorType eLVVectorType = WindingType_To_VectorType[m_oLVWindingDetails.WindingType];

                foreach( OffsetDefinitions oOffsetDefinition in OffsetDefinitionsList )
                {
                    if( oOffsetDefinition.HVVectorType == eHVVectorType && oOffsetDefinition.LVVectorType == eLVVectorType )
                    {
                        foreach( int i in oOffsetDefinition.Offsets )
                        {
                            // Each offset is wrapped at 12: an HV offset of 1 with definition
                            // offsets 0, 6 and 11 gives 1, 7 and 0.
                            int nNewOffset = ( i + nHVOffset ) % 12;
                            cAllowedOffsets.Add( nNewOffset );
                        }
                        // Only the first definition for the type pair is used.
                        break;
                    }
                }
            }


            return cAllowedOffsets;
        }

        public List<int> AllowedHVOffsets( bool bShowNonStandardOrientations )
        {
            List<int> cAllowedOffsets = new List<int>();
            // The list holds just 0 when the HV winding is defined and non-standard orientations
            // are not requested; otherwise it is empty.
            if( m_oHVWindingDetails.Winding != EWinding.Undefined && bShowNonStandardOrientations == false )
                cAllowedOffsets.Add( 0 );

            return cAllowedOffsets;
        }

        #endregion

        public ETTRRatioType TurnsRatioFormulaType()
        {
            // The result depends on the match made in the constructor, so a helper without a
            // matched record returns the default setup's ratio type.
            return m_oLVTTRSetup.TTRRatioType;
        }

        /// <summary>
        /// Picks the circuit set from the HV and LV terminal rotations. Equal rotations, Undefined
        /// included, take the first set; other mixes give ETest.None.
        /// </summary>
        public ETest LVTTRCircuitDefinition()
        {
            if(m_oHVWindingDetails.TerminalRotation == m_oLVWindingDetails.TerminalRotation)
            {
                return m_oLVTTRSetup.Circuits_CW_CW_or_CC_CC;
            }
            if (m_oHVWindingDetails.TerminalRotation == ETerminalRotation.Clockwise && m_oLVWindingDetails.TerminalRotation == ETerminalRotation.CounterClockwise)//HV Tran is CW & LV Tran is CC
            {
                return m_oLVTTRSetup.Circuits_CW_CC;
            }
            if (m_oHVWindingDetails.TerminalRotation == ETerminalRotation.CounterClockwise && m_oLVWindingDetails.TerminalRotation == ETerminalRotation.Clockwise)//HV Tran is CC & LV Tran is CW
            {
                return m_oLVTTRSetup.Circuits_CC_CW;
            }
            return ETest.None;
        }

        public bool IsLVTTRSupported( EApparatus eApparatusType )
        {
            // Only these six transformer types can support LV TTR.
            if( ( eApparatusType == EApparatus.Transformer30_2W ) ||
                ( eApparatusType == EApparatus.Transformer30_3W ) ||
                ( eApparatusType == EApparatus.Transformer60_2W ) ||
                ( eApparatusType == EApparatus.Transformer60_3W ) ||
                ( eApparatusType == EApparatus.StaticSourceTransformer ) ||
                ( eApparatusType == EApparatus.M5000_SST ) )
            {
                // Support also needs the circuit factory to give more than one circuit for the
                // chosen circuit set; one or zero circuits means no support.
                if( CircuitFactory.GetLVTTRCircuits( LVTTRCircuitDefinition() ).Length <= 1 )
                    return false;
                else
                    return true;
            }

            return false;
        }

        public bool IsObsaroTTRSupported(EApparatus eApparatusType)
        {
            // TN 4482  Treat M5000 SST like a Obsaro3PhaseTransformer

            if (eApparatusType == EApparatus.Circuit ||
                eApparatusType == EApparatus.Generator ||
                eApparatusType == EApparatus.Line ||
                eApparatusType == EApparatus.RotatingMachinery)
            {
                return true; // several of these have winding configuration
            }

            if (eApparatusType == EApparatus.Transformer30_2W ||
                eApparatusType == EApparatus.Transformer30_3W ||
                eApparatusType == EApparatus.Transformer60_2W ||
                eApparatusType == EApparatus.Transformer60_3W ||
                eApparatusType == EApparatus.StaticSourceTransformer ||
                eApparatusType == EApparatus.M5000_SST)
            {
                // Transformers need a matched setup, whose ratio type is not Undefined.
                return TurnsRatioFormulaType() != ETTRRatioType.Undefined;
            }            
            // Apparatus types in neither list are not supported.
            return false;
        }

        public bool IsExcitationCurrentSupportedForTheseWindings(EApparatus eApparatusType)
        {
            // Only these transformer types are checked, and every other apparatus type reports
            // support.
            if (eApparatusType == EApparatus.Transformer30_2W ||
                eApparatusType == EApparatus.Transformer30_3W ||
                eApparatusType == EApparatus.Transformer60_2W ||
                eApparatusType == EApparatus.Transformer60_3W ||
                eApparatusType == EApparatus.StaticSourceTransformer ||
                eApparatusType == EApparatus.M5000_SST)
            {
                // They are refused only when the HV subtype is Undefined or Center; the LV winding
                // is not examined.
                if (m_oHVWindingDetails.WindingSubType == EWindingSubType.Undefined || m_oHVWindingDetails.WindingSubType == EWindingSubType.Center)
                {
                    return false;
                }
            }
            return true;
        }

        public bool AreWindingsConfigured(EApparatus eApparatusType)
        {
            // TN 4482  Treat M5000 SST like a Obsaro3PhaseTransformer

            if (eApparatusType == EApparatus.Transformer30_2W ||
                eApparatusType == EApparatus.Transformer30_3W ||
                eApparatusType == EApparatus.Transformer60_2W ||
                eApparatusType == EApparatus.Transformer60_3W ||
                eApparatusType == EApparatus.StaticSourceTransformer ||
                eApparatusType == EApparatus.M5000_SST)
            {
                // An Undefined subtype or terminal rotation on either winding counts as
                // unconfigured; other apparatus types skip this check and pass.
                if( m_oHVWindingDetails.WindingSubType == EWindingSubType.Undefined || 
                    m_oLVWindingDetails.WindingSubType == EWindingSubType.Undefined || 
                    m_oHVWindingDetails.TerminalRotation == ETerminalRotation.Undefined || 
                    m_oLVWindingDetails.TerminalRotation == ETerminalRotation.Undefined )
                {
                    return false;
                }
            }
            return true;
        }

        public bool IsLowWindingCompatible()
        {
            // Check for the valid vectors
            if( ( m_oLVWindingDetails.Winding == EWinding.Undefined ) ||
                ( m_oLVWindingDetails.WindingType == EWindingType.Undefined ) )
            {
                // An LV winding whose Winding or WindingType is Undefined is reported compatible
                // rather than rejected.
                return true;
            }

            int nVectorDifference = m_oHVWindingDetails.VectorDifference(m_oHVWindingDetails.IECVector,
                                                                       m_oLVWindingDetails.IECVector);

            // The LV vector's value must equal one of the allowed offsets. For example, allowed
            // offsets 1 and 7 with an LV vector of value 7 give true. An empty allowed list, as
            // when the HV vector is Undefined, makes the result false.
            List<int> cAllowedLVOffsets = AllowedLVOffsets();

            int nLVOffset = (int)m_oLVWindingDetails.IECVector;
            foreach (int nAllowedOffset in cAllowedLVOffsets)
            {
                if (nLVOffset == nAllowedOffset)
                    return true;
            }
            return false;
        }
    }
}
