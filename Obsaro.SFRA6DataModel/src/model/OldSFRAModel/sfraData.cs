/*
 * Holds one sweep-frequency-response test as an XML-serializable object. It combines five metadata
 * sections (nameplate, location, organization, equipment, setup) with eight parallel per-point
 * arrays: frequency, magnitude, phase, impedance and ratio magnitude, plus smoothed magnitude,
 * phase and impedance. Initialize must size the arrays before the setters (SetSingleResult,
 * SetValue) or the readers (GetValue, GetValues, UpdateMinMax) use them. On save,
 * SerializePlotData packs only frequency, phase and magnitude into DataList strings, and the XML
 * serializer writes them. On load, ConvertCSVDataToDoubleArray parses DataList back, snaps each
 * frequency through ConvertToActual and recomputes impedance, so the smoothed arrays come back
 * zeroed.
 */
using Obsaro.SFRA6DataModel.model.OldSFRAModel.EquipmentModels;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.Diagnostics.Contracts;
using System.Text;
using System.Globalization;
using Obsaro.SFRA6DataModel.model.OldSFRAModel.TestModels;
using Obsaro.Util;
using Obsaro.SFRA6DataModel.model;

namespace Obsaro.SFRA6DataModel.model.OldSFRAModel
{
    using TransformerNameplate = Obsaro.SFRA6DataModel.model.OldSFRAModel.EquipmentModels.TransformerNameplate;
    [XmlRootAttribute(ElementName = "sfraData")]
    public class SfraData : SFRAModelBase, ISFRAImportModel
    {
        #region Availability of Smoothed Data

        /// <summary>
		/// Used to determine if smoothed data is available for plot/serialization. 
		/// </summary>
        [XmlIgnore]
		public bool IsSmoothingAllowed
        {
            // Smoothing is refused only for the UserHighLowStep acquisition method; every other
            // method allows it.
            get { return !(TestSetup.AcquisitionMethod == AcquisitionMethod.UserHighLowStep); }
        }

        /// <summary>
		/// Smoothing is available if the user chooses to, and there is an instrument serial number that can reference the
		/// reference file. SequenceType should also be checked, however we expect this data is traveling with the filename. 
		/// </summary>
        [XmlIgnore]
		public bool DefaultToSmoothPlot
        {
            get
            {
                // Needs both smoothing to be allowed and a serial number of at least one
                // character, so an empty serial number gives false.
                return IsSmoothingAllowed && TestEquipment.SerialNumber.Length > 0;
            }
        }
        #endregion

        /// <summary>
        /// Four parallel arrays for one kind of trace. TestDataPoints fills only Phase, Magnitude
        /// and Impedance here, so RatioMag stays null in the groups it builds.
        /// </summary>
        public class SFRARawDataTraceGroup
        {
            public double[] Phase;
            public double[] Magnitude;
            public double[] Impedance;
            public double[] RatioMag;
        }

        /// <summary>
        /// Bundles one frequency axis with normal, smoothed and reference trace groups.
        /// </summary>
        public class SFRARawDataCollection
        {
            public double[] Frequency {get;set;}
            public SFRARawDataTraceGroup NormalData { get; set; }
            public SFRARawDataTraceGroup SmoothedData { get; set; }
            public SFRARawDataTraceGroup ReferenceData { get; set; }
            public bool HasReferenceData { get; set; }
            public bool HasSmoothedData { get; set; }
            public bool IsPlotSmooth { get; set; }

            /// <summary>
            /// Starts with an empty frequency array and non-null groups, so callers can reach a
            /// group without a null check; the arrays inside each group are still null.
            /// </summary>
            public SFRARawDataCollection()
            {
                Frequency = new double[0];
                NormalData = new SFRARawDataTraceGroup();
                SmoothedData = new SFRARawDataTraceGroup();
                ReferenceData = new SFRARawDataTraceGroup();
            }
        }

        /// <summary>
        /// Default for the version attribute written on every serialized object.
        /// </summary>
        public static readonly string _objectVersion = "3";
        /// <summary>
        /// Shared by all instances and used only by Serialize(string); SerializeToString builds its
        /// own XmlSerializer.
        /// </summary>
        private static XMLModelSerializer<SfraData> s_oDataModelSerializer = new XMLModelSerializer<SfraData>();

        public SfraData()
        {
        }

        #region XML Node Classes

		/// <summary>
		/// Starts as the current version; deserialization overwrites it with whatever the file
		/// holds.
		/// </summary>
		[XmlAttribute(AttributeName = "version")]
		public string Version = _objectVersion;

        private TransformerNameplate m_oTransformer = new TransformerNameplate();
        
        [XmlElement(ElementName = "transformerNameplate")]
        public TransformerNameplate Transformer
        {
            get { return m_oTransformer; }
            set { m_oTransformer = value; }
        }

        private ApparatusLocation m_oLocation = new ApparatusLocation();

        [XmlElement(ElementName = "apparatusLocation")]
        public ApparatusLocation Location
        {
            get { return m_oLocation; }
            set { m_oLocation = value; }
        }

        private TestOrganization m_oTestOrganization = new TestOrganization();

        [XmlElement(ElementName = "testOrganization")]
        public TestOrganization TestOrganization
        {
            get { return m_oTestOrganization; }
            set { m_oTestOrganization = value; }
        }

        private TestEquipment m_oTestEquipment = new TestEquipment();

        [XmlElement(ElementName = "testEquipment")]
        public TestEquipment TestEquipment
        {
            get { return m_oTestEquipment; }
            set { m_oTestEquipment = value; }
        }

        private TestSetup m_oTestSetup = new TestSetup();

        [XmlElement(ElementName = "testSetup")]
        public TestSetup TestSetup
        {
            get { return m_oTestSetup; }
            set { m_oTestSetup = value; }
        }

        /// <summary>
        /// The only persisted measurement data: each "d" item is a "frequency,phase,magnitude"
        /// string. The private arrays are not public members, so the XML serializer never writes
        /// them directly.
        /// </summary>
        [XmlArray("data")]
        [XmlArrayItem("d")]
        public List<string> DataList { get; set; }
        #endregion

        [XmlIgnore]
        public SFRARawDataCollection TestDataPoints
        {
            get
            {
                // Builds a new collection on every read, but the arrays are assigned by reference,
                // so a caller that edits them edits this object's data. ReferenceData stays an
                // empty group and HasReferenceData stays false.
                return new SFRARawDataCollection
                {
                    Frequency = m_adfFrequency, 
                    NormalData = new SFRARawDataTraceGroup
                    {
                        Impedance = m_adfImpedance,
                        Phase = m_adfPhase,
                        Magnitude = m_adfMagnitude
                    },
                    SmoothedData = new SFRARawDataTraceGroup
                    {
                        Impedance = m_adfSmImpedance,
                        Phase = m_adfSmPhase,
                        Magnitude = m_adfSmMagnitude
                    },
                    HasSmoothedData = m_bHasSmoothedData,
                    IsPlotSmooth = m_bIsPlottedSmooth
                };
            }
            // Assignments are accepted and discarded, so the property can only be read.
            private set { }
        }

        [XmlIgnore]
        public int Length
        {
            get
            {
                // Point count comes from the frequency array alone; before Initialize or loading
                // it is 0.
                if (m_adfFrequency != null)
                    return m_adfFrequency.Length;

                return 0;// The number of points in the collection
            }
        }

        [XmlIgnore]
        public bool PreviousFileVersion { get; set; }

        #region MemberVariables

        private string m_sFilename = string.Empty;
        #endregion

        #region Properties

        [XmlIgnore]
        public string FileExtension
        {
            get
            {
                return ".sfra";
            }
        }

        private bool m_bIsPlottedSmooth;

        [XmlIgnore]
        public bool IsPlotSmooth
        {
            get { return m_bIsPlottedSmooth; }
            set { m_bIsPlottedSmooth = value; }
        }

        [XmlIgnore]
        private bool m_bHasSmoothedData = false;

        [XmlIgnore]
        public bool HasSmoothedData
        {
            get { return m_bHasSmoothedData; }
            set { m_bHasSmoothedData = value; }
        }

        [XmlIgnore]
        public string Filename
        {
			get { return m_sFilename; }
            // A null name throws; an empty string is accepted and is also the initial value.
            set
            {
                if (value == null)
                    throw new NullReferenceException();

                m_sFilename = value;
            }
        }

        [XmlIgnore]
        public string FilePath { get; set; }


        [XmlIgnore]
        public bool IsCSVConversion { get; set; }

        [XmlIgnore]
        public InstrumentResultCollection InstrumentResults { get; set; }

        #endregion

        #region Arrays

        /// <summary>
        /// Each index refers to the same frequency point in all eight arrays. Initialize allocates
        /// them together and ReverseData replaces them together, so all eight must keep the same
        /// length. They are null until Initialize runs.
        /// </summary>
        private double[] m_adfFrequency,
            m_adfMagnitude,
            m_adfPhase,
            m_adfImpedance,
            m_adfRatioMag,

            m_adfSmMagnitude,
            m_adfSmPhase,
            m_adfSmImpedance;

        #endregion

        #region Equal Overload
        /// <summary>
        /// Two objects are equal when all five metadata sections match by their own Equals and
        /// every point of all eight arrays matches. Object.Equals on doubles treats two NaN values
        /// as equal.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (obj == null)
                return false;

            if (GetType() != obj.GetType())
                return false;

            SfraData other = (SfraData)obj;

            if (!Object.Equals(this.Transformer, other.Transformer))
                return false;

            if (!Object.Equals(this.Location, other.Location))
                return false;

            if (!Object.Equals(this.TestOrganization, other.TestOrganization))
                return false;

            if (!Object.Equals(this.TestEquipment, other.TestEquipment))
                return false;

            if (!Object.Equals(this.TestSetup, other.TestSetup))
                return false;

            double[] f = other.GetValues(ESelector.Frequency);
            double[] m = other.GetValues(ESelector.Magnitude);
            double[] p = other.GetValues(ESelector.Phase);
            double[] i = other.GetValues(ESelector.Impedance);
            double[] r = other.GetValues(ESelector.RatioMag);

            double[] sm = other.GetValues(ESelector.SmMagnitude);
            double[] sp = other.GetValues(ESelector.SmPhase);
            double[] si = other.GetValues(ESelector.SmImpedance);

            // The length is taken from this object's magnitude array, so this object must already
            // be initialized. Only the other object's magnitude length is checked; its remaining
            // arrays are indexed on the assumption that they are at least as long.
            var ixMax = m_adfMagnitude.Length;

            if ((m != null ? m.Length : 0) != ixMax)
                return false;

            for (int ix = 0; ix < ixMax; ix++)
            {
                if (!Object.Equals(m_adfFrequency[ix], f[ix]))
                    return false;

                if (!Object.Equals(m_adfMagnitude[ix], m[ix]))
                    return false;

                if (!Object.Equals(m_adfPhase[ix], p[ix]))
                    return false;

                if (!Object.Equals(m_adfImpedance[ix], i[ix]))
                    return false;

                if (!Object.Equals(m_adfRatioMag[ix], r[ix]))
                    return false;

                if (!Object.Equals(m_adfSmMagnitude[ix], sm[ix]))
                    return false;

                if (!Object.Equals(m_adfSmPhase[ix], sp[ix]))
                    return false;

                if (!Object.Equals(m_adfSmImpedance[ix], si[ix]))
                    return false;
            }

            return true;
        }
        /// <summary>
        /// Object.Equals handles nulls first: two nulls are equal and one null is unequal, so
        /// Equals runs only when both sides are non-null.
        /// </summary>
        public static bool operator ==(SfraData sfra1, SfraData sfra2)
        {
            return Object.Equals(sfra1, sfra2);
        }
        public static bool operator !=(SfraData sfra1, SfraData sfra2)
        {
            return !(sfra1 == sfra2);
        }
        /// <summary>
        /// Only the metadata is hashed, which keeps equal objects hashing equal, because Equals
        /// also requires the metadata to match. The sum wraps silently in the default unchecked
        /// context.
        /// </summary>
        public override int GetHashCode()
        {
            return Transformer.GetHashCode()
                + Location.GetHashCode()
                + TestOrganization.GetHashCode()
                + TestEquipment.GetHashCode()
                + TestSetup.GetHashCode();
        }
        #endregion


        #region Methods

        /// <summary>
        /// The result is added to InstrumentResults before the index check, so even an out-of-range
        /// result is recorded there. InstrumentResults must be set beforehand, and a negative Index
        /// throws.
        /// </summary>
        public void SetSingleResult(InstrumentResult oResult)
        {
            InstrumentResults.InstrumentResults.Add(oResult);

            // Guard against the beeper tone generating all the frequencies again.

            if (oResult.Index >= m_adfFrequency.Length)
                return;

            m_adfFrequency[oResult.Index] = oResult.Frequency;
            m_adfMagnitude[oResult.Index] = oResult.Magnitude;
            m_adfRatioMag[oResult.Index] = oResult.RatioMag;
            m_adfPhase[oResult.Index] = oResult.Phase;
            m_adfImpedance[oResult.Index] = oResult.Impedance(TestSetup.InputResistance);
        }

        /// <summary>
        /// Unlike the other overload, this adds nothing to InstrumentResults and derives impedance
        /// from magnitude, phase and the setup's input resistance. The smoothed arrays are left
        /// untouched.
        /// </summary>
        public void SetSingleResult(SingleFrequencyResult oResult)
        {
            // Guard against the beeper tone generating all the frequencies again.
            if (oResult.Index >= m_adfFrequency.Length)
                return;

            m_adfFrequency[oResult.Index] = oResult.Frequency;
            m_adfMagnitude[oResult.Index] = oResult.Magnitude;
            m_adfRatioMag[oResult.Index] = oResult.RatioMag;
            m_adfPhase[oResult.Index] = oResult.Phase;
            m_adfImpedance[oResult.Index] = SFRAModelBase.CalculateImpedance(TestSetup.InputResistance, oResult.Magnitude, oResult.Phase);
        }

        /// <summary>
        /// Only frequency, magnitude and phase are carried over; ratio magnitude and impedance are
        /// not passed in.
        /// </summary>
        public SingleFrequencyResult GetSingleResult(int ixResult)
        {
            return new SingleFrequencyResult(ixResult,
                m_adfFrequency[ixResult],
                m_adfMagnitude[ixResult],
                m_adfPhase[ixResult]);
        }

        /// <summary>
        /// Selectors without a case, such as the admittance ones, are ignored with no error.
        /// </summary>
        public void SetValue(ESelector eSelector, int ixValue, double dfValue)
        {
            switch (eSelector)
            {
                case ESelector.Frequency:
                    m_adfFrequency[ixValue] = dfValue;
                    break;
                case ESelector.Magnitude:
                    m_adfMagnitude[ixValue] = dfValue;
                    break;
                case ESelector.Phase:
                    m_adfPhase[ixValue] = dfValue;
                    break;
                case ESelector.Impedance:
                    m_adfImpedance[ixValue] = dfValue;
                    break;
                case ESelector.RatioMag:
                    m_adfRatioMag[ixValue] = dfValue;
                    break;
                case ESelector.SmMagnitude:
                    m_adfSmMagnitude[ixValue] = dfValue;
                    break;
                case ESelector.SmPhase:
                    m_adfSmPhase[ixValue] = dfValue;
                    break;
                case ESelector.SmImpedance:
                    m_adfSmImpedance[ixValue] = dfValue;
                    break;
            }
        }

        /// <summary>
        /// Returns the live array and not a copy, and returns null for derived selectors such as
        /// Admittance or AltImpedance.
        /// </summary>
        public double[] GetValues(ESelector eSelector)
        {
            switch (eSelector)
            {
                case ESelector.Frequency: return m_adfFrequency;
                case ESelector.Magnitude: return m_adfMagnitude;
                case ESelector.Phase: return m_adfPhase;
                case ESelector.Impedance: return m_adfImpedance;
                case ESelector.RatioMag: return m_adfRatioMag;

                case ESelector.SmMagnitude: return m_adfSmMagnitude;
                case ESelector.SmPhase: return m_adfSmPhase;
                case ESelector.SmImpedance: return m_adfSmImpedance;
            }

            return null;
        }

        /// <summary>
        /// Widens a running range that the caller seeds and carries across calls. For example, with
        /// dfHigh 10 and dfLow 5, an array whose minimum is 2 and maximum is 8 leaves dfHigh at 10
        /// and lowers dfLow to 2.
        /// </summary>
        public void UpdateMinMax(ESelector eSelector, ref double dfHigh, ref double dfLow)
        {
            double[] adfValue = null;

            #region Set an array to the selector parameter

            switch (eSelector)
            {
                case ESelector.Frequency:
                    adfValue = m_adfFrequency;
                    break;
                case ESelector.Magnitude:
                    adfValue = m_adfMagnitude;
                    break;
                case ESelector.Phase:
                    adfValue = m_adfPhase;
                    break;
                case ESelector.Impedance:
                    adfValue = m_adfImpedance;
                    break;
                case ESelector.RatioMag:
                    adfValue = m_adfRatioMag;
                    break;
                case ESelector.SmMagnitude:
                    adfValue = m_adfSmMagnitude;
                    break;
                case ESelector.SmPhase:
                    adfValue = m_adfSmPhase;
                    break;
                case ESelector.SmImpedance:
                    adfValue = m_adfSmImpedance;
                    break;
                // Derived selectors leave both bounds unchanged.
                default:
                    return;
            }
            #endregion

            var minMaxContainer = MaxMin(adfValue);
            double dfMinValue = minMaxContainer.min;
            double dfMaxValue = minMaxContainer.max;

            if (dfMaxValue > dfHigh)
                dfHigh = dfMaxValue;
            if (dfMinValue < dfLow)
                dfLow = dfMinValue;
        }

        /// <summary>
        /// Retrieve a single data point given the enum and the index 
        /// </summary>
        /// <param name="eSelector"> </param>
        /// <param name="ixData"></param>
        public double GetValue(ESelector eSelector, int ixData)
        {
            // Stored selectors are read directly. The Alt and Admittance selectors are computed on
            // each call: AltImpedance comes from the smoothed magnitude and phase with the input
            // resistance, and AltAdmittance chains through AltImpedance. Any other selector
            // returns 0.
            switch (eSelector)
            {
                case ESelector.Frequency:
                    return m_adfFrequency[ixData];
                case ESelector.Magnitude:
                    return m_adfMagnitude[ixData];
                case ESelector.Phase:
                    return m_adfPhase[ixData];
                case ESelector.Impedance:
                    return m_adfImpedance[ixData];
                case ESelector.RatioMag:
                    return m_adfRatioMag[ixData];
                case ESelector.SmMagnitude:
                    return m_adfSmMagnitude[ixData];
                case ESelector.SmPhase:
                    return m_adfSmPhase[ixData];
                case ESelector.SmImpedance:
                    return m_adfSmImpedance[ixData];
                case ESelector.AltImpedance:
                    return SFRAModelBase.CalculateImpedance(TestSetup.InputResistance, m_adfSmMagnitude[ixData], m_adfSmPhase[ixData]);
                case ESelector.Admittance:
                    return SFRAModelBase.CalculateAdmittance(m_adfImpedance[ixData]);
                case ESelector.SmAdmittance:
                    return SFRAModelBase.CalculateAdmittance(m_adfSmImpedance[ixData]);
                case ESelector.AltAdmittance:
                    return SFRAModelBase.CalculateAdmittance(GetValue(ESelector.AltImpedance, ixData));
            }

            return .0;
        }

        /// <summary>
        /// This method retrieves a set of sequential data values given the enum, starting index, and numbetr of elements 
        /// </summary>
        /// <param name="eSelector"></param>
        /// <param name="ixStart"></param>
        /// <param name="icElements"></param>
        public double[] GetValues(ESelector eSelector, int ixStart, int icElements)
        {
            // Returns a copy of the range and not the live array. A range running past the end of
            // the source makes Array.Copy throw.
            var adfReturn = new double[icElements];

            switch (eSelector)
            {
                case ESelector.Frequency:
                    Array.Copy(m_adfFrequency, ixStart, adfReturn, 0, icElements);
                    break;
                case ESelector.Magnitude:
                    Array.Copy(m_adfMagnitude, ixStart, adfReturn, 0, icElements);
                    break;
                case ESelector.Phase:
                    Array.Copy(m_adfPhase, ixStart, adfReturn, 0, icElements);
                    break;
                case ESelector.Impedance:
                    Array.Copy(m_adfImpedance, ixStart, adfReturn, 0, icElements);
                    break;
                case ESelector.RatioMag:
                    Array.Copy(m_adfRatioMag, ixStart, adfReturn, 0, icElements);
                    break;
                case ESelector.SmMagnitude:
                    Array.Copy(m_adfSmMagnitude, ixStart, adfReturn, 0, icElements);
                    break;
                case ESelector.SmPhase:
                    Array.Copy(m_adfSmPhase, ixStart, adfReturn, 0, icElements);
                    break;
                case ESelector.SmImpedance:
                    Array.Copy(m_adfSmImpedance, ixStart, adfReturn, 0, icElements);
                    break;
                default:
                    // Selectors without a stored array, such as the admittance ones, return null.
                    return null;
            }

            return adfReturn;
        }

        /// <summary>
        /// Replaces all eight arrays with new zero-filled ones, discarding any earlier data; the
        /// setters rely on this having run.
        /// </summary>
        public void Initialize(int icFrequencies)
        {
            m_adfFrequency = new double[icFrequencies];
            m_adfMagnitude = new double[icFrequencies];
            m_adfPhase = new double[icFrequencies];
            m_adfImpedance = new double[icFrequencies];
            m_adfRatioMag = new double[icFrequencies];

            m_adfSmMagnitude = new double[icFrequencies];
            m_adfSmPhase = new double[icFrequencies];
            m_adfSmImpedance = new double[icFrequencies];
        }

        /// <summary>
        /// Each "d" element holds frequency, magnitude and phase, in that order, written with the
        /// invariant culture.
        /// </summary>
        protected XmlNode DataToXmlNode(XmlDocument document)
        {
            XmlNode node = document.CreateNode(XmlNodeType.Element, "data", null);

            XmlElement childData;
            for (int i = 0; i < m_adfFrequency.Length; i++)
            {
                childData = document.CreateElement("d");
                string strFrequency = m_adfFrequency[i].ToString(CultureInfo.InvariantCulture);
                string strMagnitude = m_adfMagnitude[i].ToString(CultureInfo.InvariantCulture);
                string strPhase = m_adfPhase[i].ToString(CultureInfo.InvariantCulture);
                childData.InnerText = string.Format("{0},{1},{2}", strFrequency, strMagnitude, strPhase);
                node.AppendChild(childData);
            }

            return node;
        }

        /// <summary>
        /// Reverses the order of all data arrays.
        /// </summary>
        public void ReverseData()
        {
            // Builds new arrays instead of swapping in place, so arrays a caller got earlier from
            // GetValues or TestDataPoints keep the old order. For example, frequencies [100, 50,
            // 10] become [10, 50, 100], and every other array is reordered to match.
            int icElements = m_adfFrequency.Length;

            var adfFrequency = new double[icElements];
            var adfMagnitude = new double[icElements];
            var adfPhase = new double[icElements];
            var adfImpedance = new double[icElements];
            var adfRatioMag = new double[icElements];
            var adfSmMagnitude = new double[icElements];
            var adfSmPhase = new double[icElements];
            var adfSmImpedance = new double[icElements];

            for (int ix = 0; ix < icElements; ix++)
            {
                int ixReverse = (icElements - 1) - ix;
                adfFrequency[ix] = m_adfFrequency[ixReverse];
                adfMagnitude[ix] = m_adfMagnitude[ixReverse];
                adfPhase[ix] = m_adfPhase[ixReverse];
                adfImpedance[ix] = m_adfImpedance[ixReverse];
                adfRatioMag[ix] = m_adfRatioMag[ixReverse];
                adfSmMagnitude[ix] = m_adfSmMagnitude[ixReverse];
                adfSmPhase[ix] = m_adfSmPhase[ixReverse];
                adfSmImpedance[ix] = m_adfSmImpedance[ixReverse];
            }

            m_adfFrequency = adfFrequency;
            m_adfMagnitude = adfMagnitude;
            m_adfPhase = adfPhase;
            m_adfImpedance = adfImpedance;
            m_adfRatioMag = adfRatioMag;
            m_adfSmMagnitude = adfSmMagnitude;
            m_adfSmPhase = adfSmPhase;
            m_adfSmImpedance = adfSmImpedance;
        }

        #region Serialization & GetLeftoverFromSFRAFiles_20191205

        /// <summary>
        /// Reads its fields from the argument rather than from this object, joins them with
        /// underscores, formats the timestamp with the pattern shown, then passes the name through
        /// CleanedUpFilename before adding ".sfra".
        /// </summary>
        public string GenerateFilename(SfraData sf)
        {
            //New filename is  AssetOrganization + Asset Name + Manufacturier  + Serial Number + Timestamp
            string FileName = string.Format("{0}_{1}_{2}_{3}_{4}", sf.TestOrganization.Company, sf.Location.Location, sf.Transformer.Manufacturer, sf.Transformer.SerialNumber, sf.TestSetup.TimeStamp.ToString("yyyy-MM-dd_HH-mm-ss"));

            return CleanedUpFilename(FileName) + FileExtension;
        }

		public bool Serialize(string sFilePath)
		{
			try
			{
				// Any exception is swallowed and reported only as false. DataList is refreshed
				// first, as in SerializeToString.
				SerializePlotData(this);
				// SerializePlotData may already have reversed this object's arrays, so after a
				// save the data is stored in ascending-frequency order.
				s_oDataModelSerializer.Serialize(this, sFilePath);
				return true;
			}
			catch (Exception)
			{
			}

			return false;
		}
        #endregion

        /*=================================================================================
        * Serializes and writes the data to a object as xml nodes
        *=================================================================================
        */

        private static void SerializePlotData(SfraData sf)
        {
            // The query below captures this counter and increments it once per frequency, so the
            // phase and magnitude it reads stay aligned with the same index. The List constructor
            // runs the query immediately, so the counter runs through exactly once.
            int index = 0;

            // Only the first two points are compared. A descending sweep such as 1000 then 500 is
            // reversed so the saved list ascends. Fewer than two points, or arrays that were never
            // initialized, make GetValue throw.
            if (sf.GetValue(ESelector.Frequency, 0) > sf.GetValue(ESelector.Frequency, 1))
                sf.ReverseData();

            // Each entry is "frequency,phase,magnitude", using the invariant culture so the
            // decimal separator is always a period and cannot clash with the comma separators.
            sf.DataList = new List<string>(from s
                   in new List<double>(sf.m_adfFrequency)
                                               select s.ToString(CultureInfo.InvariantCulture)
                                                    + "," + sf.m_adfPhase[index].ToString(CultureInfo.InvariantCulture) + "," + sf.m_adfMagnitude[index++].ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Works on the object passed in rather than on this one. It first normalizes the input
        /// resistance, then sizes the arrays to one point per string, parses each string, and
        /// stores each point with its impedance computed.
        /// </summary>
        private void ConvertCSVDataToDoubleArray(SfraData sfra, List<string> nodes)
        {
            
            double dfInputResistance = sfra.TestSetup.InputResistance;
            // Any input resistance of 0.5 or less is replaced by Utility.INPUT_RESISTANCE_50_OHM,
            // which also covers this first, smaller threshold. For example, 0 or 0.4 is replaced,
            // while 75 is kept.
            if (dfInputResistance < 0.000000001)
                dfInputResistance = Utility.INPUT_RESISTANCE_50_OHM;
            if (dfInputResistance <= 0.5)
                dfInputResistance = Utility.INPUT_RESISTANCE_50_OHM;

            // The corrected value is written back, so the loaded setup reports the resistance that
            // was actually used for the impedance calculation.
            sfra.TestSetup.InputResistance = dfInputResistance;
            

            int icNodes = nodes.Count;
            // A null list throws at Count. An empty or single-entry list gets through this point
            // but throws at the two-point check below.
            sfra.Initialize(icNodes);

            for (int ixNode = 0; ixNode < icNodes; ixNode++)
            {
                string node = nodes[ixNode];
                SingleFrequencyResult oSFR = DataParseXmlNode(ixNode, node);

                sfra.SetSingleResult(oSFR);
            }

            // Same ascending-order rule as on save. Any exception raised here reaches the
            // Deserialize methods, which catch it and return null.
            if (sfra.GetValue(ESelector.Frequency, 0) > sfra.GetValue(ESelector.Frequency, 1))
                sfra.ReverseData();
        }

        /*
         * Converts Data From CSV nodes to usable doubles 
         */
        public SingleFrequencyResult DataParseXmlNode(int ixNode, string node)
        {
            //Frequency,Phase(Angle),Magnitude(dB)

            string[] nodeArray = node.Split(new char[] { ',' });
            // Fields are read in the order frequency, phase, magnitude. Extra fields are ignored,
            // fewer than three throw, and non-numeric text throws a FormatException.
            double frequency = ConvertToActual(Convert.ToDouble(nodeArray[0], CultureInfo.InvariantCulture));

            double phase = Convert.ToDouble(nodeArray[1], CultureInfo.InvariantCulture);
            double magnitude = Convert.ToDouble(nodeArray[2], CultureInfo.InvariantCulture);
            

            // The constructor takes magnitude before phase, which is the reverse of their order in
            // the text.
            return new SingleFrequencyResult(ixNode, frequency, magnitude, phase);
        }

        /*
        * The frequency is stored in GPIB as a 48 bit frqency.  The first 16 bits are the most significant.
        * These bits need to be masked off
        */
        private static double ConvertToActual(double frequency)
        {
            // Rescales the frequency so that 100,000,000 maps to 2^32 steps, rounds to the nearest
            // step, keeps the low 32 bits, and scales back. The result is snapped to a multiple of
            // about 0.0233. For example, 1000 becomes 42949.67, rounds to 42950, and returns about
            // 1000.0077.
            frequency /= 100000000.0d;
            frequency *= 65536.0d;
            frequency *= 65536.0d;
            ulong freq = (ulong)((frequency + 0.5d));
            freq = freq & 0xffffffff;

            // A value that rounds to zero becomes one step, so the result is never 0. A value of
            // 100,000,000 or more loses its high bits, and 100,000,000 itself becomes one step the
            // same way.
            if (freq == 0) freq++;
            return freq / 65536.0d / 65536.0d * 100000000;
        }

        /// <summary>
        /// Refreshes DataList first, which may reverse the arrays, then writes the whole object as
        /// XML text. Exceptions are not caught here.
        /// </summary>
        public static string SerializeToString(SfraData oData)
        {
            SerializePlotData(oData);

            XmlSerializer serializer = new XmlSerializer(typeof(SfraData));
            StringBuilder output = new StringBuilder();
            StringWriter writer = new StringWriter(output);
            serializer.Serialize(writer, oData);
            writer.Close();

            return output.ToString();
        }

        /// <summary>
		/// Given the absolute path to the .sfra file, deserialize. 
		/// </summary>
		/// <param name="sFilePath">SFRA Absolute File Path</param>
		/// <returns>The deserialized SfraData, or null on failure</returns>
		public static SfraData Deserialize(string sFilePath, bool LoadData = true)
        {
            // With LoadData false, DataList is not parsed, so the arrays stay null, Length is 0
            // and Filename stays empty. Any failure is written to the console and gives null.
            try
            {
                SfraData modelLoadCheck = Util.XmlSerializerHelper.DeserializeFromFile<SfraData>(sFilePath);
                if (LoadData)
                {
                    modelLoadCheck.ConvertCSVDataToDoubleArray(modelLoadCheck, modelLoadCheck.DataList);
                    // Filename receives the full path that was passed in, not just the file name.
                    modelLoadCheck.Filename = sFilePath;
                }

                return modelLoadCheck;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                return null;
            }
        }

        /// <summary>
        /// Deserialize an SfraData object from a string
        /// </summary>
        /// <param name="sXML">XML string</param>
        /// <param name="sPath">Path of the file the string was deserialized from</param>
        /// <returns></returns>
        public static SfraData DeserializeFromString(string sXML, string sPath)
        {
            // Always parses the data, and any failure, including too few points, returns null
            // without logging.
            SfraData sfraData = null;
            try
            {
                sfraData = XmlSerializerHelper.DeserializeFromString<SfraData>(sXML);
                sfraData.ConvertCSVDataToDoubleArray(sfraData, sfraData.DataList);
                sfraData.Filename = sPath;
            } 
            catch (Exception)
            {
                sfraData = null;
            }
            return sfraData;
        }

        #endregion
    }
}
