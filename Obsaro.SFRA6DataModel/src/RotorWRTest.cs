/*
 * Holds one RotorWRTest record for XML serialization: a conductor attribute, a TestInstrument
 * element and a single RotorWRTestRow element. Each starts as an empty string or a fresh object,
 * so none is null after construction. Copy builds a new instance by calling the instrument's and
 * the row's own Copy with the same model and results flag.
 */
using System.Xml.Serialization;


namespace Obsaro.SFRA6DataModel
{
	public class RotorWRTest: ICopyApparatus<RotorWRTest>
	{

		[XmlAttribute("conductor")]
		public string Conductor
		{
			get {return m_sConductor;}
			set {m_sConductor = value;}
		}

		[XmlElement("test-instrument")]
		public TestInstrument TestInstrument
		{
			get {return m_oInstrument;}
			set {m_oInstrument = value;}
		}

		[XmlElement("rotor-wr-test-rows")]
		public RotorWRTestRow TestRows
		{
			get {return m_cTestRows;}
			set {m_cTestRows = value;}
		}

		#region "Variables"
		private string m_sConductor = string.Empty;
		private TestInstrument m_oInstrument = new TestInstrument();
		private RotorWRTestRow m_cTestRows = new RotorWRTestRow();
		#endregion

		#region "ICopyApparatus<RotorWRTest> Members"
		/// <summary>
		/// Conductor is copied whatever bIncludeResults is; the flag only takes effect inside the
		/// nested Copy calls.
		/// </summary>
		public RotorWRTest Copy (DataModel oModel, bool bIncludeResults)
		{
			return new RotorWRTest()
			{
				Conductor = this.Conductor,
				TestInstrument = this.TestInstrument.Copy(oModel, bIncludeResults),
				TestRows = this.TestRows.Copy(oModel, bIncludeResults)
			};
			
		}
		#endregion
	}

	public class RotorWRTestRow: RatedBaseWithNote, ICopyApparatus<RotorWRTestRow>
	{
		#region "Variables"
		/// <summary>
		/// All three readings start at Constants.ciNullValueDouble rather than 0.
		/// </summary>
		private double m_dCorrectionFactor = Constants.ciNullValueDouble;
		private double m_dmOhms = Constants.ciNullValueDouble;
		private double m_dmOhms25C = Constants.ciNullValueDouble;				
		#endregion

		#region "Properties"

		public double mOhms
		{
			get {return m_dmOhms;}
			set {m_dmOhms = value;}
		}
		public double mOhms25C
		{
			get {return m_dmOhms25C;}
			set {m_dmOhms25C = value;}
		}
		public double CorrectionFactor
		{
			get {return m_dCorrectionFactor;}
			set {m_dCorrectionFactor = value;}
		}
		#endregion
		
		#region "ICopyApparatus<RotorWRTestRow> Members"

		/// <summary>
		/// The three readings are copied even when bIncludeResults is false; BasicCopy on the base
		/// class then copies the inherited fields under the same flag.
		/// </summary>
		public RotorWRTestRow Copy(DataModel oModel, bool bIncludeResults)
		{
			RotorWRTestRow oRow = new RotorWRTestRow();
			
			oRow.CorrectionFactor = this.CorrectionFactor;
			oRow.mOhms = this.mOhms;
			oRow.mOhms25C = this.mOhms25C;

			base.BasicCopy(oRow, oModel, bIncludeResults);

			return oRow;
		}

		#endregion
	}
}
