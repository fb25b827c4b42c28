/*
 * Holds a base kV, a base MVA and an impedance, together with DETC and LTC positions, kept both as
 * ints for XML and as text kept out of XML. Setting either int position to int.MinValue stores -1
 * instead. The static MergeCriteriaCheck compares two instances value by value and records the
 * first mismatch in a list the caller supplies. Merge has an empty body and changes neither
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Represents a Leakage Reactance Values in A Test.
    /// </summary>
    public class LReactanceFields
    {
        /// <summary>
        /// Positions start at 0, the int default. Only an explicit int.MinValue assignment maps to
        /// -1.
        /// </summary>
        private int m_iDetc;
        private int m_iLtc;
         
        private String m_sV5DETCPosition = String.Empty;
        private String m_sV5LTCPosition = String.Empty;

        
        private double m_dBasekV = double.MinValue;
        private double m_dBaseMVA = double.MinValue;
        private double m_dImpedance = double.MinValue;

        [XmlAttribute("detc-position")]
        public int DETCPosition
        {
            get { return m_iDetc; }
            set
            {
                if (value == int.MinValue)
                    m_iDetc = -1;
                else
                    m_iDetc = value; 
            }
        }

        [XmlAttribute("ltc-position")]
        public int LTCPosition
        {
            get { return m_iLtc; }
            set
            {
                if (value == int.MinValue)
                    m_iLtc = -1;
                else
                    m_iLtc = value;
            }
        }

        /// <summary>
        /// Base MVA
        /// </summary>
        [XmlAttribute("base-MVA")]
        [DefaultValue(double.MinValue)]
        public double BaseMVA
        {
            get { return m_dBaseMVA; }
            set { m_dBaseMVA = value; }
        }

        /// <summary>
        /// Base kV
        /// </summary>
        [XmlAttribute("base-kV")]
        [DefaultValue(double.MinValue)]
        public double BasekV
        {
            get { return m_dBasekV; }
            set { m_dBasekV = value; }
        }

        /// <summary>
        /// Impedance
        /// </summary>
        [XmlAttribute("impedance")]
        [DefaultValue(double.MinValue)]
        public double Impedance
        {
            get { return m_dImpedance; }
            set { m_dImpedance = value; }
        }

        /// <summary>
        /// V5LTCPosition Field From *.TDB11 
        /// </summary>
        [XmlIgnore()]
        public String V5LTCPosition
        {
            get { return m_sV5LTCPosition; }
            set { m_sV5LTCPosition = value; }
        }

        /// <summary>
        /// V5DETCPosition Field From *.TDB11 
        /// </summary>
        [XmlIgnore()]
        public String V5DETCPosition
        {
            get { return m_sV5DETCPosition; }
            set { m_sV5DETCPosition = value; }
        }

        #region STATIC AND MISC FUNCTIONS

        /// <summary>
        /// Checks BasekV, then BaseMVA, then Impedance with exact double equality. It stops at the
        /// first mismatch, adds one message and returns false; when all match it adds nothing and
        /// returns true. Two unset values, both double.MinValue, count as a match, and positions
        /// are not compared. The list is touched only on a mismatch. For example, 13.8 against 13.8
        /// kV with 100 against 50 MVA adds the MVA message and never compares impedance.
        /// </summary>
        public static bool MergeCriteriaCheck(LReactanceFields oLRF1, LReactanceFields oLRF2, List<string> cMergeAnalysis)
        {
            if (oLRF1.BasekV != oLRF2.BasekV)
            {
                cMergeAnalysis.Add(String.Format("Leakage Reactance Base Volts values {0} and {1} don't match.", oLRF1.BasekV, oLRF2.BasekV));
                return false;
            }
            if (oLRF1.BaseMVA != oLRF2.BaseMVA)
            {
                cMergeAnalysis.Add(String.Format("Leakage Reactance Base Volt Amp values {0} and {1} don't match.", oLRF1.BaseMVA, oLRF2.BaseMVA));
                return false;
            }
            if (oLRF1.Impedance != oLRF2.Impedance)
            {
                cMergeAnalysis.Add(String.Format("Leakage Reactance %Impedance values {0} and {1} don't match.", oLRF1.Impedance, oLRF2.Impedance));
                return false;
            }

            return true;
        }

        public static void Merge(LReactanceFields oMaster, LReactanceFields oSlave)
        {
            // Nothing to merge
        }

        #endregion
    }
}
