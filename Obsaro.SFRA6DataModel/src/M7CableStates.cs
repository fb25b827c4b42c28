/*
 * Stores a connection state for each of ten measurement leads, with every lead starting at IG.
 * Each state is saved as an XML attribute named after its lead. Copy duplicates all ten fields.
 * GetECircuitDescriptionFromLeads fills a CircuitDescription's cable dictionary from the ten
 * states and converts it into an ECircuitDescription.
 */
using Obsaro.DtaCommon;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Connection state of each of the ten measurement leads, all IG until set.
    /// </summary>
    public class M7CableStates
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create the object before it
        /// fills in the attributes.
        /// </summary>
        public M7CableStates()
        { }

        /// <summary>
        /// A field-by-field copy; any lead added to this class must also be added here or copies
        /// will reset it to IG.
        /// </summary>
        public M7CableStates Copy()
        {
            // The initializer can set the private fields of the new instance because it runs
            // inside the same class. The states are enum values, so changing the copy never
            // affects this object.
            return new M7CableStates
            {
                m_eHV1 = m_eHV1,
                m_eHV2 = m_eHV2,
                m_eLV1 = m_eLV1,
                m_eLV2 = m_eLV2,
                m_eLV3 = m_eLV3,
                m_eLVN = m_eLVN,
                m_eM1 = m_eM1,
                m_eM2 = m_eM2,
                m_eM3 = m_eM3,
                m_eMG = m_eMG
            };
        }

        /// <summary>
        /// There is no DefaultValue on these properties, so all ten attributes are written even
        /// when a lead is still IG.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute( "HV1" )]
        public ECableStates HV1
        {
            get { return m_eHV1; }
            set { m_eHV1 = value; }
        }

        [System.Xml.Serialization.XmlAttribute( "HV2" )]
        public ECableStates HV2
        {
            get { return m_eHV2; }
            set { m_eHV2 = value; }
        }

        [System.Xml.Serialization.XmlAttribute( "LV1" )]
        public ECableStates LV1
        {
            get { return m_eLV1; }
            set { m_eLV1 = value; }
        }

        [System.Xml.Serialization.XmlAttribute( "LV2" )]
        public ECableStates LV2
        {
            get { return m_eLV2; }
            set { m_eLV2 = value; }
        }

        [System.Xml.Serialization.XmlAttribute( "LV3" )]
        public ECableStates LV3
        {
            get { return m_eLV3; }
            set { m_eLV3 = value; }
        }

        [System.Xml.Serialization.XmlAttribute( "LVN" )]
        public ECableStates LVN
        {
            get { return m_eLVN; }
            set { m_eLVN = value; }
        }

        [System.Xml.Serialization.XmlAttribute( "M1" )]
        public ECableStates M1
        {
            get { return m_eM1; }
            set { m_eM1 = value; }
        }

        [System.Xml.Serialization.XmlAttribute( "M2" )]
        public ECableStates M2
        {
            get { return m_eM2; }
            set { m_eM2 = value; }
        }

        [System.Xml.Serialization.XmlAttribute( "M3" )]
        public ECableStates M3
        {
            get { return m_eM3; }
            set { m_eM3 = value; }
        }

        [System.Xml.Serialization.XmlAttribute( "MG" )]
        public ECableStates MG
        {
            get { return m_eMG; }
            set { m_eMG = value; }
        }

        /// <summary>
        /// Every lead starts at IG, so a record read from XML that lacks an attribute keeps IG for
        /// that lead.
        /// </summary>
        private ECableStates m_eHV1 = ECableStates.IG;
        private ECableStates m_eHV2 = ECableStates.IG;
        private ECableStates m_eLV1 = ECableStates.IG;
        private ECableStates m_eLV2 = ECableStates.IG;
        private ECableStates m_eLV3 = ECableStates.IG;
        private ECableStates m_eLVN = ECableStates.IG;
        private ECableStates m_eM1 = ECableStates.IG;
        private ECableStates m_eM2 = ECableStates.IG;
        private ECableStates m_eM3 = ECableStates.IG;
        private ECableStates m_eMG = ECableStates.IG;

        /// <summary>
        /// Puts each lead's state under the cable of the same name, so the circuit description
        /// reads them back the way DiagnosticTest maps a description onto the leads.
        /// </summary>
        public ECircuitDescription GetECircuitDescriptionFromLeads()
        {
            // The nested initializer has no new, so it uses the dictionary that CircuitDescription
            // already created and calls its indexer setter for each key. An entry that is already
            // there is overwritten instead of causing an error.
            ECircuitDescription eCircuitDescription = new CircuitDescription()
            {
                CableStateDictionary =
                {
                    [ECables10.HV1] = HV1,
                    [ECables10.HV2] = HV2,
                    [ECables10.LV1] = LV1,
                    [ECables10.LV2] = LV2,
                    [ECables10.LV3] = LV3,
                    [ECables10.LVN] = LVN,
                    [ECables10.M1] = M1,
                    [ECables10.M2] = M2,
                    [ECables10.M3] = M3,
                    [ECables10.MG] = MG
                }
            }.ToECircuitDescription();
            // A new CircuitDescription is built on every call, so changing a lead afterwards does
            // not affect a value that was returned earlier.
            return eCircuitDescription;
        }
    }
}
