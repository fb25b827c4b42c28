/*
 * Holds one capacitor's test record: its ID, serial number, phase and nameplate capacitance and
 * power factor, on top of the shared fields of CorrectedPowerFactorTestBase. Copy looks the
 * capacitor up by ID in the DataModel it is given and builds a new record only when that
 * capacitor's nameplate is in service, so the ID must match a nameplate entry in that model.
 * ClearTest takes the serial number from a Capacitor object.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

using Obsaro.DtaCommon;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Represents a single test of a capacitor.
    /// </summary>
    public class CapacitorTest : CorrectedPowerFactorTestBase, ICopyApparatus<CapacitorTest>
    {
        #region Members
        /// <summary>
        /// CapacitorId has no DefaultValue attribute, so XmlSerializer writes the capacitor-id
        /// attribute every time.
        /// </summary>
        private Guid m_CapacitorId;
        /// <summary>
        /// double.MinValue marks an unset nameplate value; with the matching DefaultValue attribute
        /// on the property, XmlSerializer leaves np-cap and np-pfct out until a real value is
        /// assigned.
        /// </summary>
        private double m_dNPCap = double.MinValue;
        private double m_dNPPfct = double.MinValue;
        private string m_sSerialNumber = string.Empty;
        private EPhaseDesignations m_ePhase;
        
        #endregion

        #region Properties

        #region Nameplate info
        /// <summary>
        /// Gets or sets the globally unique ID of the capacitor
        /// </summary>
        [XmlAttribute("capacitor-id")]
        public Guid CapacitorId
        {
            get
            {
                return m_CapacitorId;
            }
            set
            {
                m_CapacitorId = value;
            }
        }


        /// <summary>
        /// The nameplate capacitance of a capacitor, in pF.
        /// </summary>
        [XmlAttribute(AttributeName = "np-cap")]
        [DefaultValue(double.MinValue)]
        public double NPCap
        {
            get
            {
                return m_dNPCap;
            }
            set
            {
                m_dNPCap = value;
            }
        }


        /// <summary>
        /// The nameplate power factor of a capacitor, in percent
        /// </summary>
        [XmlAttribute(AttributeName = "np-pfct")]
        [DefaultValue(double.MinValue)]
        public double NPPFPct
        {
            get
            {
                return m_dNPPfct;
            }
            set
            {
                m_dNPPfct = value;
            }
        }


        /// <summary>
        /// The serial number of the capacitor
        /// </summary>
        [XmlAttribute("serial-number")]
        public string SerialNumber
        {
            get { return m_sSerialNumber; }
            set { m_sSerialNumber = value; }
        }

        [XmlAttribute("phase")]
        public EPhaseDesignations Phase
        {
            get { return m_ePhase; }
            set { m_ePhase = value; }
        }
        #endregion
        #endregion

        #region Methods

        /// <summary>
        /// Only the serial number is taken from the given Capacitor; every other field, results
        /// included, keeps its current value. A null argument throws NullReferenceException.
        /// </summary>
        public void ClearTest(Capacitor oCapacitor)
        {
            SerialNumber = oCapacitor.SerialNumber;
        }

        #endregion

        #region ICopyApparatus<CapacitorTest> Members

        public CapacitorTest Copy(DataModel oModel, bool bIncludeResults)
        {
            CapacitorTest oTest = null;
            // The nameplate is looked up by CapacitorId in the model passed in, so the same test
            // can yield a copy for one model and none for another.
            CapacitorNameplate oNamePlate = oModel.GetNameplateCapacitor(CapacitorId);

            // A missing nameplate or any status other than InService leaves oTest null, so callers
            // get null instead of a test and must check for it before use.
            if ( oNamePlate != null && oNamePlate.Status == ECapacitorStatus.InService )
            {
                oTest = new CapacitorTest();

                oTest.CapacitorId = CapacitorId;
                oTest.SerialNumber = SerialNumber;
                oTest.NPCap = NPCap;
                oTest.NPPFPct = NPPFPct;
                oTest.Phase = Phase;

                //
                // Basic test properties (temperature,pf,etc)
                //
                BasicCopy(oTest, oModel, bIncludeResults);
            }
            return oTest;
        }

        #endregion
    }
}
