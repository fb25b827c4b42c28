/*
 * Models a stator coils test for XML serialization: three string attributes and a list of
 * StatorCoilsTestRow entries, written as test-row items inside a stator-coil-test-rows element.
 * Each row adds line, connection and tip-up values on top of PowerFactorTestBase. Copying runs top
 * down: StatorCoilsTest.Copy keeps its own attributes and passes the row list, model and results
 * flag to DataModel.CopyApparatusList.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Obsaro.SFRA6DataModel
{
	#region "StatorCoilTest Class"

	public class StatorCoilsTest: ICopyApparatus<StatorCoilsTest>
	{
		[XmlAttribute("type")]
		public string Type
		{
			get {return m_sType;}
			set {m_sType = value;}
		}

		[XmlAttribute("test-proc")]
		public string TestProcedure
		{
			get {return m_sTestProcedure;}
			set {m_sTestProcedure = value;}
		}

		[XmlAttribute("circuit")]
		public string Circuit
		{
			get {return m_sCircuit;}
			set {m_sCircuit = value;}
		}

		[XmlArray("stator-coil-test-rows")]
		[XmlArrayItem("test-row")]
		public List<StatorCoilsTestRow> TestRows
		{
			get {return m_cTestRows;}
			set {m_cTestRows = value;}
		}		

		#region "Variables"
		private string m_sType = string.Empty;
		private string m_sTestProcedure = string.Empty;
		private string m_sCircuit = string.Empty;
		/// <summary>
		/// Starts as an empty list, so a new test has no rows instead of a null list.
		/// </summary>
		private List<StatorCoilsTestRow> m_cTestRows = new List<StatorCoilsTestRow>();
		#endregion
		#region "ICopyApparatus<StatorCoilsTest> Members"
		public StatorCoilsTest Copy (DataModel oModel, bool bIncludeResults)
		{
			return new StatorCoilsTest()
			{
				Circuit = this.Circuit,
				TestProcedure = this.TestProcedure,
				Type = this.Type,
				TestRows = DataModel.CopyApparatusList<StatorCoilsTestRow>(this.TestRows, oModel, bIncludeResults)
			};
		}
		#endregion
	}
	#endregion
 
	#region "StatorCoilTestRow Class"
	public class StatorCoilsTestRow: PowerFactorTestBase, ICopyApparatus<StatorCoilsTestRow>
	{
		[XmlAttribute("line-id")]
		public string LineId
		{
			get {return m_sLineId;}
			set {m_sLineId = value;}
		}

		[XmlAttribute("connection")]
		public string Connection
		{
			get {return m_sConnection;}
			set {m_sConnection = value;}
		}
		/// <summary>
		/// DefaultValue matches the field's initial value, so XmlSerializer leaves out the
		/// pfm-tipup attribute while it still holds Constants.ciNullValueDouble.
		/// </summary>
		[XmlAttribute("pfm-tipup")]
		[DefaultValue(Constants.ciNullValueDouble)]
		public double PFMTipup
		{
			get {return m_dPFMTipup;}
			set {m_dPFMTipup = value;}
		}

		#region "Variables"
		private string m_sLineId = string.Empty;
		private string m_sConnection = string.Empty;
		private double m_dPFMTipup = Constants.ciNullValueDouble;		
		#endregion

		#region "ICopyApparatus<StatorCoilsTestRow> Members"
		public StatorCoilsTestRow Copy(DataModel oModel, bool bIncludeResults)
		{
			StatorCoilsTestRow oRow = new StatorCoilsTestRow();

			// LineId, Connection and PFMTipup count as results here: with bIncludeResults false
			// the copy keeps empty strings and the null-value tip-up.
			if (bIncludeResults)
			{
				oRow.Connection = this.Connection;
				oRow.LineId = this.LineId;
				oRow.PFMTipup = this.PFMTipup;
			}

			base.BasicCopy(oRow, oModel, bIncludeResults);

			return oRow;
		}
		#endregion
	}
	#endregion
}
