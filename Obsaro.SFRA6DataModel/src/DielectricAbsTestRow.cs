using System.ComponentModel;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// defines a result table row in Dielectric Absorption Test
    /// This test measures the insulation resistance at intervals of specified time intervals. 
    /// </summary>
    public class DielectricAbsTestRow : RatedBaseWithNote, ICopyApparatus<DielectricAbsTestRow>
    {
        #region Serialized Properties
        /// <summary>
        /// sets or gets the Line ID used for executing the test
        /// </summary>
        [XmlAttribute("line-id")]
        public string LineId
        {
            get { return m_sLineId; }
            set { m_sLineId = value; }
        }

        /// <summary>
        /// Sets or gets the energize attribute
        /// </summary>
        [XmlAttribute("eng")]
        public string Energize
        {
            get { return m_sEnergize; }
            set { m_sEnergize = value; }
        }

        /// <summary>
        /// Sets or gets the ground attribute
        /// </summary>
        [XmlAttribute("gnd")]
        public string Ground
        {
            get { return m_sGround; }
            set { m_sGround = value; }
        }

        /// <summary>
        /// Sets or gets the guard attribute
        /// </summary>
        [XmlAttribute("gar")]
        public string Guard
        {
            get { return m_sGuard; }
            set { m_sGuard = value; }
        }

        /// <summary>
        /// Sets or gets the ust attribute
        /// </summary>
        [XmlAttribute("ust")]
        public string Ust
        {
            get { return m_sUst; }
            set { m_sUst = value; }
        }

        /// <summary>
        /// sets or gets the test voltage used for execution
        /// </summary>
        [XmlAttribute("test-kV"), DefaultValue(double.MinValue)]
        public double TestkV
        {
            get { return m_dTestkV; }
            set { m_dTestkV = value; }
        }

        /// <summary>
        /// sets or gets the Correction factor used for test execution
        /// </summary>
        [XmlAttribute("corr-fctr"), DefaultValue(double.MinValue)]
        public double CorrectionFactor
        {
            get { return m_dCorrectionFactor; }
            set { m_dCorrectionFactor = value; }
        }

        /// <summary>
        /// sets or gets the Megger used as result during test execution
        /// </summary>
        [XmlAttribute("meg"), DefaultValue(double.MinValue)]
        public double Meg
        {
            get { return m_dMeg; }
            set { m_dMeg = value; }
        }

        /// <summary>
        /// sets or gets the Megger used as 20 Degrees of result during test execution
        /// </summary>
        [XmlAttribute("meg20C"), DefaultValue(double.MinValue)]
        public double Meg20C
        {
            get { return m_dMeg20C; }
            set { m_dMeg20C = value; }
        }

        /// <summary>
        /// sets or gets the duration of the test run.
        /// </summary>
        [XmlAttribute("time")]
        public string Time
        {
            get { return m_sTime; }
            set { m_sTime = value; }
        }

        /// <summary>
        /// sets or gets the unit of time configured for test run
        /// </summary>
        [XmlAttribute("time-units")]
        public ETimeUnits TimeUnits
        {
            get { return m_eTimeUnits; }
            set { m_eTimeUnits = value; }
        }

        /// <summary>
        /// Sets or gets the microAmps result of the test
        /// </summary>
        [XmlAttribute("uAmps"), DefaultValue(double.MinValue)]
        public double uAmps
        {
            get { return m_duAmps; }
            set { m_duAmps = value; }
        }

        /// <summary>
        /// Sets or gets the PI result of the test
        /// </summary>
        [XmlAttribute("PI"), DefaultValue(double.MinValue)]
        public double PI
        {
            get { return m_dPI; }
            set { m_dPI = value; }
        }

        /// <summary>
        /// Sets or gets the group number of the row. Copied by Copy.
        /// </summary>
        [XmlAttribute("group-number")]
        public int GroupNumber
        {
            get { return m_iGroupNumber; }
            set { m_iGroupNumber = value; }
        }
        #endregion Serialized Properties

        #region Public Methods
        /// <summary>
        /// Copies the test settings, which are kV, time and time units. The measured values are
        /// copied only with results. LineId, the energize, ground, guard and UST labels, and
        /// GroupNumber are copied as part of the test setup.
        /// </summary>
        public DielectricAbsTestRow Copy(DataModel oModel, bool bIncludeResults)
        {
            DielectricAbsTestRow oEntry = new DielectricAbsTestRow();
            oEntry.m_dTestkV = m_dTestkV;
            oEntry.m_sTime = m_sTime;
            oEntry.m_eTimeUnits = m_eTimeUnits;
            oEntry.m_sLineId = m_sLineId;
            oEntry.m_sEnergize = m_sEnergize;
            oEntry.m_sGround = m_sGround;
            oEntry.m_sGuard = m_sGuard;
            oEntry.m_sUst = m_sUst;
            oEntry.m_iGroupNumber = m_iGroupNumber;

            if (bIncludeResults)
            {
                // Meg20C and CorrectionFactor are copied through their property setters, and the
                // other values straight to the fields. Both paths only assign the value.
                oEntry.Meg20C = m_dMeg20C;
                oEntry.CorrectionFactor = m_dCorrectionFactor;
                oEntry.m_dMeg = m_dMeg;
                oEntry.m_duAmps = m_duAmps;
                oEntry.m_dPI = m_dPI;
            }
            BasicCopy(oEntry, oModel, bIncludeResults);
            return oEntry;
        }
        #endregion

        #region Private Data
        ETimeUnits m_eTimeUnits;
        int m_iGroupNumber;
        string m_sLineId = string.Empty;
        string m_sEnergize = string.Empty;
        string m_sGround = string.Empty;
        string m_sGuard = string.Empty;
        string m_sUst = string.Empty;
        /// <summary>
        /// double.MinValue is the "not measured" sentinel. It matches DefaultValue, so
        /// XmlSerializer does not write unset values.
        /// </summary>
        double m_dTestkV = double.MinValue;
        double m_dCorrectionFactor = double.MinValue;
        double m_dMeg = double.MinValue;
        double m_dMeg20C = double.MinValue;
        double m_duAmps = double.MinValue;
        double m_dPI = double.MinValue;
        string m_sTime = string.Empty;
        #endregion Private Data

       
    }
}
