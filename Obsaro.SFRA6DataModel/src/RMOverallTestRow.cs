/*
 * Represents one row of the overall test, extending the power-factor base with a line id, tip-up,
 * RIV with its units, a circuit description, AC watts and a group number. Double readings use
 * double.MinValue as the "unset" marker. The static comparison sorts rows by group and then by
 * requested test voltage. Copy always keeps the identifying fields, copies readings only with
 * results, and hands the inherited fields to BasicCopy.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

using Obsaro.DtaCommon;

namespace Obsaro.SFRA6DataModel
{
    public class RMOverallTestRow : PowerFactorTestBase, ICopyApparatus<RMOverallTestRow>
    {
        private string m_sLineId = string.Empty;
        [XmlAttribute("line-id")]
        public string LineId
        {
            get { return m_sLineId; }
            set { m_sLineId = value; }
        }

        private double m_dPFMTipup = double.MinValue;
        [XmlAttribute("pfm-tipup")]
        [DefaultValue(double.MinValue)]
        public double Tipup
        {
            get { return m_dPFMTipup; }
            set { m_dPFMTipup = value; }
        }

        private double m_dRIV = double.MinValue;
        [XmlAttribute("RIV")]
        [DefaultValue(double.MinValue)]
        public double RIV
        {
            get { return m_dRIV; }
            set { m_dRIV = value; }
        }

        /// <summary>
        /// Group 0 is the default, so rows that never get a group sort ahead of numbered groups
        /// under RMOverallTestRowSorter.
        /// </summary>
        private int m_iGroupNumber = 0;
        [XmlAttribute("group-number")]
        public int GroupNumber
        {
            get { return m_iGroupNumber; }
            set { m_iGroupNumber = value; }
        }

        /// <summary>
        /// Orders by GroupNumber, then by RequestedTestkV from the base class. For example, rows
        /// (group 2, 10 kV), (1, 5 kV) and (1, 2 kV) sort to (1, 2), (1, 5), (2, 10). It can be
        /// passed straight to List&lt;T&gt;.Sort.
        /// </summary>
        static public Comparison<RMOverallTestRow> RMOverallTestRowSorter = (x, y) =>
        {
            int iCompare = x.GroupNumber.CompareTo(y.GroupNumber);
            if (iCompare == 0)
            {
                return x.RequestedTestkV.CompareTo(y.RequestedTestkV);
            }
            return iCompare;
        };

        private ERIVUnits m_oRIVUnits = ERIVUnits.Undefined;
        [XmlAttribute("units")]
        public ERIVUnits Units
        {
            get { return m_oRIVUnits; }
            set { m_oRIVUnits = value; }
        }

        private ECircuitDescription m_oCircuit = ECircuitDescription.Unset;
        [XmlAttribute("circuit")]
        public ECircuitDescription Circuit
        {
            get { return m_oCircuit; }
            set { m_oCircuit = value; }
        }

        /// <summary>
        /// Unlike the other doubles here, this has no DefaultValue, so the double.MinValue marker
        /// is written to the XML as an attribute value.
        /// </summary>
        private double m_dACWatts = double.MinValue;
        [XmlAttribute("ac-watts")]
        public double ACWatts
        {
            get { return m_dACWatts; }
            set { m_dACWatts = value; }
        }

        /// <summary>
        /// GroupNumber, Circuit and LineId describe the row's place in the test and survive a
        /// results-free copy. RIV, Units, ACWatts and Tipup are measurements and stay at their
        /// markers unless bIncludeResults is true.
        /// </summary>
        public RMOverallTestRow Copy(DataModel oModel, bool bIncludeResults)
        {
            RMOverallTestRow oCopy = new RMOverallTestRow();

            oCopy.GroupNumber = GroupNumber;
            oCopy.Circuit = this.Circuit;
            oCopy.LineId = this.LineId;

            // Results only

            if (bIncludeResults)
            {
                oCopy.RIV = this.RIV;
                oCopy.Units = this.Units;
                oCopy.ACWatts = this.ACWatts;
                oCopy.Tipup = this.Tipup;
            }

            BasicCopy(oCopy, oModel, bIncludeResults);
            return oCopy;
        }
    }
}
