/*
 * Describes one external-reference test setup: its reference type and values, three
 * circuit-description modes (TestMode, single M7 and dual M7), limits, line frequency and a list
 * of result rows, each with one test kind. InitializeExtRefTestResults fills that list with one
 * row per kind. GetExtRefResultsRecord finds a row by kind, and HasCorrectionResults builds on it.
 * HasResults asks every row in turn. Copy duplicates all the settings whatever the flag says, and
 * passes the rows with the same model and flag to DataModel.CopyApparatusList, so bIncludeResults
 * affects only what each row keeps.
 */
using System;
using System.Collections.Generic;
using Obsaro.DtaCommon;

namespace Obsaro.SFRA6DataModel
{
    public class ExtRefTestBase : ICopyApparatus<ExtRefTestBase>
    {
        [System.Xml.Serialization.XmlElement("test-id")]
        public string TestId
        {
            get { return m_sTestId; }
            set { m_sTestId = value; }
        }

        [System.Xml.Serialization.XmlElement("reference-type")]
        public EExtReferenceType ExtReferenceType
        {
            get { return m_eExtReferenceType; }
            set { m_eExtReferenceType = value; }
        }

        [System.Xml.Serialization.XmlElement("test-mode")]
        public Obsaro.DtaCommon.ECircuitDescription TestMode
        {
            get { return m_eM4CircuitDescription; }
            set { m_eM4CircuitDescription = value; }
        }

        [System.Xml.Serialization.XmlElement("singleM7-test-mode")]
        public Obsaro.DtaCommon.ECircuitDescription SingleM7TestMode
        {
            get { return m_eSingleM7CircuitDescription; }
            set { m_eSingleM7CircuitDescription = value; }
        }

        [System.Xml.Serialization.XmlElement("dualM7-test-mode")]
        public Obsaro.DtaCommon.ECircuitDescription DualM7TestMode
        {
            get { return m_eDualM7CircuitDescription; }
            set { m_eDualM7CircuitDescription = value; }
        }

        /// <summary>
        /// Serialized as one wrapper element holding an item element per row, in list order.
        /// </summary>
        [System.Xml.Serialization.XmlArray("extref-test-results-set")]
        [System.Xml.Serialization.XmlArrayItem("extref-test-results")]
        public List<ExtRefResultsFields> ExtRefTestResults
        {
            get { return m_cExtRefResultsFields; }
            set { m_cExtRefResultsFields = value; }
        }

        [System.Xml.Serialization.XmlElement( "max-testkv" )]
        public double MaxTestkV
        {
            get { return m_dMaxTestkV; }
            set { m_dMaxTestkV = value; }
        }
 
        [System.Xml.Serialization.XmlElement("reference-capacitance")]
        public double ReferenceCapacitance
        {
            get { return m_dReferenceCapacitance; }
            set { m_dReferenceCapacitance = value; }
        }

        [System.Xml.Serialization.XmlElement("reference-powerfactor")]
        public double ReferencePowerFactor
        {
            get { return m_dReferencePowerFactor; }
            set { m_dReferencePowerFactor = value; }
        }

        [System.Xml.Serialization.XmlElement("current-attenuation")]
        public ECurrentAttenuation CurrentAttenuation
        {
            get { return m_eCurrentAttenuation; }
            set { m_eCurrentAttenuation = value; }
        }

        [System.Xml.Serialization.XmlElement("reference-resistance")]
        public double ReferenceResistance
        {
            get { return m_dReferenceResistance; }
            set { m_dReferenceResistance = value; }
        }

        [System.Xml.Serialization.XmlElement("line-frequency")]
        public double LineFrequency
        {
            get { return m_dLineFrequency; }
            set { m_dLineFrequency = value; }
        }

        /// <summary>
        /// Example: resistance 12.5 gives "12.500 Ω" and capacitance 1000 gives "1000.0 pF", with
        /// the decimal separator taken from the current culture. Any other reference type yields an
        /// empty string.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string FormattedReferenceValue
        {
            get
            {
                string sReturn = string.Empty;
                switch (ExtReferenceType)
                {
                    case EExtReferenceType.Resistance:
                        sReturn = ReferenceResistance.ToString( "0.000 Ω" );
                        break;

                    case EExtReferenceType.Capacitance:
                       sReturn = ReferenceCapacitance.ToString( "0.0 pF" );
                       break;
                }
                return sReturn;
            }
        }

        private string m_sTestId = string.Empty;

        /// <summary>
        /// A new test defaults to a resistance reference, so FormattedReferenceValue shows the
        /// resistance until the type changes.
        /// </summary>
        private EExtReferenceType m_eExtReferenceType = EExtReferenceType.Resistance;
        private Obsaro.DtaCommon.ECircuitDescription m_eM4CircuitDescription = Obsaro.DtaCommon.ECircuitDescription.HighVoltage;
        private Obsaro.DtaCommon.ECircuitDescription m_eSingleM7CircuitDescription = Obsaro.DtaCommon.ECircuitDescription.Explicit;
        private Obsaro.DtaCommon.ECircuitDescription m_eDualM7CircuitDescription = Obsaro.DtaCommon.ECircuitDescription.Explicit;
        private List<ExtRefResultsFields> m_cExtRefResultsFields = new List<ExtRefResultsFields>();
        /// <summary>
        /// Double.MinValue marks an unset value in this and the other numeric fields.
        /// </summary>
        private double m_dMaxTestkV = Double.MinValue;
        private double m_dReferenceCapacitance = Double.MinValue;
        private double m_dReferencePowerFactor = Double.MinValue;
        /// <summary>
        /// No initializer, so it starts as the enum's zero value.
        /// </summary>
        private ECurrentAttenuation m_eCurrentAttenuation;
        private double m_dReferenceResistance = Double.MinValue;
        private double m_dLineFrequency  = Double.MinValue;

        public ExtRefTestBase(  )
        {
        }

        /// <summary>
        /// The Clear comes first so that repeated calls reset the list instead of adding duplicate
        /// rows.
        /// </summary>
        public void InitializeExtRefTestResults()
        {
            ExtRefTestResults.Clear();
            // Six rows are added in a fixed order, one per kind, each through the typed
            // constructor, so every row starts with CorrectionFactor 1.0.
            ExtRefTestResults.Add( new ExtRefResultsFields( EExtRefTestType.Normal ) );
            ExtRefTestResults.Add( new ExtRefResultsFields( EExtRefTestType.Reverse ) );
            ExtRefTestResults.Add( new ExtRefResultsFields( EExtRefTestType.NormalCorrection ) );
            ExtRefTestResults.Add( new ExtRefResultsFields( EExtRefTestType.ReverseCorrection ) );
            ExtRefTestResults.Add( new ExtRefResultsFields( EExtRefTestType.Combined ) );
            ExtRefTestResults.Add( new ExtRefResultsFields( EExtRefTestType.Corrected  ) );
        }

        public ExtRefTestBase Copy( DataModel oModel, bool bIncludeResults )
        {
            // The initializer writes the private fields directly, except for the three reference
            // values, which go through their plain setters to the same effect.
            return new ExtRefTestBase
            {
                m_sTestId = m_sTestId,
                m_eExtReferenceType = m_eExtReferenceType,
                m_eM4CircuitDescription = m_eM4CircuitDescription,
                m_eSingleM7CircuitDescription = m_eSingleM7CircuitDescription,
                m_eDualM7CircuitDescription = m_eDualM7CircuitDescription,
                ReferenceCapacitance = m_dReferenceCapacitance,
                ReferenceResistance = m_dReferenceResistance,
                ReferencePowerFactor = m_dReferencePowerFactor,
                m_dMaxTestkV = m_dMaxTestkV,
                m_eCurrentAttenuation = m_eCurrentAttenuation,
                m_dLineFrequency = m_dLineFrequency,
                m_cExtRefResultsFields = DataModel.CopyApparatusList<ExtRefResultsFields>( this.m_cExtRefResultsFields, oModel, bIncludeResults )
            };
        }

        public ExtRefResultsFields GetExtRefResultsRecord( EExtRefTestType eExtRefTestType )
        {
            // A linear scan that returns the first row of the requested kind, so if kinds are
            // duplicated the later rows are never found.
            foreach( ExtRefResultsFields oResults in ExtRefTestResults )
            {
                if ( oResults.ExtRefTestType == eExtRefTestType )
                {
                    return oResults;
                }
            }
            // Null when no row matches, for example on an empty list or a deserialized list that
            // lacks this kind.
            return null;
        }

        public bool HasCorrectionResults()
        {
            // HasResults is called on the lookup result directly, so both correction rows must
            // exist, as they do after InitializeExtRefTestResults, or a NullReferenceException is
            // thrown. When the normal-correction row has results, the reverse row is not looked
            // up.
            if (GetExtRefResultsRecord(EExtRefTestType.NormalCorrection).HasResults() || GetExtRefResultsRecord(EExtRefTestType.ReverseCorrection).HasResults())
                return true;
            else
                return false;
        }

        public bool HasResults()
        {
            // True as soon as any row has a positive TestkV. An empty list gives false.
            foreach( ExtRefResultsFields oTestResult in ExtRefTestResults )
            {
                if ( oTestResult.HasResults() )
                {
                    return true;
                }
            }
            return false;
        }
    }
}
