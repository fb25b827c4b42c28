/*
 * Overall DFR test that adds moisture, conductivity and a DfrTestModeledResults block to the
 * shared DFR settings. Copy builds a new instance, fills the shared fields through BasicCopy and
 * then adds its own values.
 */
using Obsaro.SFRA6DataModel.model.Tests;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
	public class DfrTestOverall : DfrTestBase, ICopyApparatus<DfrTestOverall>
	{
		private double m_dMoisture = Double.MinValue;
		private double m_dConductivity = Double.MinValue;
		/// <summary>
		/// Starts as an empty block, which a copy made without results keeps.
		/// </summary>
		private DfrTestModeledResults m_oDfrModeledResults = new DfrTestModeledResults();

		/// <summary>
		/// With DefaultValue(Double.MinValue), XmlSerializer leaves the attribute out while the
		/// value is still Double.MinValue, and on reading a missing attribute leaves the field at
		/// that value.
		/// </summary>
		[XmlAttribute("moisture"),DefaultValue(Double.MinValue)]
		public double Moisture
		{
			get
			{
				return (m_dMoisture);
			}
			set
			{
				m_dMoisture = value;
			}
		}

		[XmlAttribute("conductivity"),DefaultValue(Double.MinValue)]
		public double Conductivity
		{
			get
			{
				return (m_dConductivity);
			}
			set
			{
				m_dConductivity = value;
			}
		}
		[XmlElement("dfr-overall-modeled-results")]
		public DfrTestModeledResults DfrOverallModeledResults
		{
			get { return m_oDfrModeledResults; }
			set {m_oDfrModeledResults = value;}
		}
				
		public DfrTestOverall Copy (DataModel oModel, bool bIncludeResults)
		{
			DfrTestOverall oNewDfrTestOverall = new DfrTestOverall ();
			BasicCopy (oNewDfrTestOverall, oModel, bIncludeResults);

			// Moisture and conductivity are copied regardless of bIncludeResults. The modelled
			// results are copied only when bIncludeResults is set.
			oNewDfrTestOverall.Moisture = Moisture;
			oNewDfrTestOverall.Conductivity = Conductivity;
			if (bIncludeResults)
			{
				// Each list is rebuilt with new List<double>, so the copy's modeled results don't
				// share lists with the original.
				oNewDfrTestOverall.DfrOverallModeledResults = new DfrTestModeledResults
				{
					DfrModeledResults_PowerFactor = new List<double>(DfrOverallModeledResults.DfrModeledResults_PowerFactor),
					DfrModeledResults_ImagineryCapacitance = new List<double>(DfrOverallModeledResults.DfrModeledResults_ImagineryCapacitance),
					DfrModeledResults_Capacitance = new List<double>(DfrOverallModeledResults.DfrModeledResults_Capacitance),
					DfrModeledResults_ImagineryPermitivity = new List<double>(DfrOverallModeledResults.DfrModeledResults_ImagineryPermitivity),
					DfrModeledResults_RealPermitivity = new List<double>(DfrOverallModeledResults.DfrModeledResults_RealPermitivity),
					DfrModeledResults_TanDelta = new List<double>(DfrOverallModeledResults.DfrModeledResults_TanDelta)
				};
			}
			return (oNewDfrTestOverall);
		}
	}
}
