/*
 * Holds six separate lists of doubles that DfrTestOverall serializes as its
 * dfr-overall-modeled-results element. Because each property carries XmlElement, XmlSerializer
 * writes every value of a list as its own element with that name, with no wrapper around the list.
 * The setters replace the whole list. Nothing here keeps the lists the same length, and
 * DfrTestOverall.Copy builds a new list from each one.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Obsaro.SFRA6DataModel.model.Tests;

namespace Obsaro.SFRA6DataModel
{
    public class DfrTestModeledResults
    {

        /// <summary>
        /// Each list starts empty rather than null, so a fresh object serializes with none of these
        /// elements and its getters can be used without a null check.
        /// </summary>
        private List<double> m_oDfrModeledResults_PowerFactor = new List<double>();
        private List<double> m_oDfrModeledResults_ImagineryCapacitance = new List<double>();
        private List<double> m_oDfrModeledResults_Capacitance = new List<double>();
        private List<double> m_oDfrModeledResults_ImagineryPermitivity = new List<double>();
        private List<double> m_oDfrModeledResults_RealPermitivity = new List<double>();
        private List<double> m_oDfrModeledResults_TanDelta = new List<double>();

        [XmlElement("powerfactor-results")]
        public List<double> DfrModeledResults_PowerFactor
        {
            get { return m_oDfrModeledResults_PowerFactor;}
            set { m_oDfrModeledResults_PowerFactor = value;}
        }

        [XmlElement("imaginerycapacitance-results")]
        public List<double> DfrModeledResults_ImagineryCapacitance
        {
            get { return m_oDfrModeledResults_ImagineryCapacitance; }
            set { m_oDfrModeledResults_ImagineryCapacitance = value; }
        }

        [XmlElement("capacitance-results")]
        public List<double> DfrModeledResults_Capacitance
        {
            get { return m_oDfrModeledResults_Capacitance; }
            set { m_oDfrModeledResults_Capacitance = value; }
        }

        [XmlElement("imaginerypermitivity-results")]
        public List<double> DfrModeledResults_ImagineryPermitivity
        {
            get { return m_oDfrModeledResults_ImagineryPermitivity; }
            set { m_oDfrModeledResults_ImagineryPermitivity = value; }
        }
        
        [XmlElement("realpermitivity-results")]
        public List<double> DfrModeledResults_RealPermitivity
        {
            get { return m_oDfrModeledResults_RealPermitivity; }
            set { m_oDfrModeledResults_RealPermitivity = value; }
        }

        [XmlElement("tandelta-results")]
        public List<double> DfrModeledResults_TanDelta
        {
            get { return m_oDfrModeledResults_TanDelta; }
            set { m_oDfrModeledResults_TanDelta = value; }
        }
		
    }
}
