/*
 * Reads a legacy admin-data XML element through XmlSerializer and turns it into an AdminData
 * object. Each attribute binds to a string-typed property backed by a private field. ConvertObject
 * then copies those fields onto a new AdminData. Along the way it turns three date strings into
 * UTC dates through ConvertDateStrings_To_DateTime_UTC and stores the two legacy serial-number
 * fields under different names. Integer attributes are parsed as they are set, so the fields
 * already hold ints when conversion runs.
 */
using System;
using System.Xml.Serialization;
using Obsaro.DtaCommon;
using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel {
	/// <summary>
	/// Every field starts non-null, as string.Empty or a fixed number, so ConvertObject can work on
	/// an element that has none of the attributes.
	/// </summary>
	public class OldAdminData : Convertible<AdminData> {
		private string m_sCopies = string.Empty;
		private string m_sTopSerialNumber = string.Empty;
		private string m_sTester = string.Empty;
		private string m_sRetestDate = string.Empty;
		private string m_sCheckDate = string.Empty;
		private string m_sCheckedBy = string.Empty;
		private string m_sWorkOrder = string.Empty;
		private string m_sBottomSerialNumber = string.Empty;
		private string m_sPurchaseOrder = string.Empty;
		private string m_sInsuranceBook = string.Empty;
		private string m_sTravelTime = string.Empty;
		private string m_sDuration = string.Empty;
		private string m_sLastDate = string.Empty;
		private string m_sLastSheet = string.Empty;
		private string m_sTestSet = string.Empty;
		private string m_sReason = string.Empty;
		private string m_sSheetNumber = string.Empty;
		/// <summary>
		/// Crew size defaults to 3 when the XML has no crew-size attribute, and ConvertObject
		/// passes that 3 on.
		/// </summary>
		private int m_iCrewSize = 3;
		/// <summary>
		/// The counters default to int.MinValue and are copied unchanged when absent, so the string
		/// getter below would then write "-2147483648".
		/// </summary>
		private int m_iCounter1 = int.MinValue;
		private int m_iCounter2 = int.MinValue;
		private int m_iCounter3 = int.MinValue;

		/// <summary>
		/// Builds a new AdminData from the fields as deserialization left them, so it must run
		/// after XmlSerializer has set the attributes.
		/// </summary>
		public override AdminData ConvertObject() {
			AdminData oAdminData = new AdminData();
			oAdminData.Copies = m_sCopies;
			// The legacy top serial number is stored as the result's TestSetSerialNumber, not
			// under a matching name.
			oAdminData.TestSetSerialNumber = m_sTopSerialNumber;
			oAdminData.Tester = m_sTester;
			// Each of the three date strings (retest, check and last date) goes through the same
			// call, with string.Empty as the second argument.
			oAdminData.RetestDate_UTC = ConvertDateStrings_To_DateTime_UTC(m_sRetestDate, string.Empty);
			oAdminData.CheckDate_UTC = ConvertDateStrings_To_DateTime_UTC(m_sCheckDate, string.Empty);
			oAdminData.CheckedBy = m_sCheckedBy;
			oAdminData.WorkOrder = m_sWorkOrder;
			// The legacy bottom serial number is stored in TestSetModel.
			oAdminData.TestSetModel = m_sBottomSerialNumber;
			oAdminData.PurchaseOrder = m_sPurchaseOrder;
			oAdminData.InsuranceBook = m_sInsuranceBook;
			oAdminData.TravelTime = m_sTravelTime;
			oAdminData.Duration = m_sDuration;
			oAdminData.LastDate_UTC = ConvertDateStrings_To_DateTime_UTC(m_sLastDate, string.Empty);
			oAdminData.LastSheet = m_sLastSheet;
			// Only an exact, case-sensitive "M4K" is replaced by the localized SR.TestAdmin_M4K
			// text. "m4k" or any other value is copied as is into ObsoleteTestSet. The field
			// starts as string.Empty, so an element with no test-set attribute takes the else
			// branch and stores an empty string.
			if (m_sTestSet.Equals("M4K"))
				oAdminData.ObsoleteTestSet = SR.TestAdmin_M4K;
			else
				oAdminData.ObsoleteTestSet = m_sTestSet;
			oAdminData.Reason = m_sReason;
			oAdminData.SheetNumber = m_sSheetNumber;
			// CrewSize and the three counters are copied as the ints that the string setters
			// already parsed.
			oAdminData.CrewSize = m_iCrewSize;
			oAdminData.Counter1 = m_iCounter1;
			oAdminData.Counter2 = m_iCounter2;
			oAdminData.Counter3 = m_iCounter3;

			return oAdminData;
		}

		override public AdminData ConvertObject(string sExeFolder) { 
			return new AdminData();
		}

		/// <summary>
		/// Each string property maps one XML attribute straight onto its field, with no trimming or
		/// checks. XmlSerializer calls a setter only for attributes that are present, so missing
		/// ones keep their initial values.
		/// </summary>
		[XmlAttribute(Constants.Xml.AdminData_Copies)]
		public string Copies {
			get { return m_sCopies; }
			set { m_sCopies = value; }
		}

		[XmlAttribute(Constants.Xml.AdminData_TopSerialNumber)]
		public string TopSerialNumber {
			get { return m_sTopSerialNumber; }
			set { m_sTopSerialNumber = value; }
		}

		[XmlAttribute(Constants.Xml.AdminData_Tester)]
		public string Tester {
			get { return m_sTester; }
			set { m_sTester = value; }
		}

		[XmlAttribute(Constants.Xml.AdminData_RetestDate)]
		public string RetestDate {
			get { return m_sRetestDate; }
			set { m_sRetestDate = value; }
		}

		[XmlAttribute(Constants.Xml.AdminData_CheckDate)]
		public string CheckDate {
			get { return m_sCheckDate; }
			set { m_sCheckDate = value; }
		}

		[XmlAttribute(Constants.Xml.AdminData_CheckedBy)]
		public string CheckedBy {
			get { return m_sCheckedBy; }
			set { m_sCheckedBy = value; }
		}

		[XmlAttribute(Constants.Xml.AdminData_WO)]
		public string WorkOrder {
			get { return m_sWorkOrder; }
			set { m_sWorkOrder = value; }
		}

		[XmlAttribute(Constants.Xml.AdminData_BottomSerialNumber)]
		public string BottomSerialNumber {
			get { return m_sBottomSerialNumber; }
			set { m_sBottomSerialNumber = value; }
		}

		[XmlAttribute(Constants.Xml.AdminData_PONumber)]
		public string PurchaseOrder {
			get { return m_sPurchaseOrder; }
			set { m_sPurchaseOrder = value; }
		}

		[XmlAttribute(Constants.Xml.AdminData_InsuranceBook)]
		public string InsuranceBook {
			get { return m_sInsuranceBook; }
			set { m_sInsuranceBook = value; }
		}

		[XmlAttribute(Constants.Xml.AdminData_TravelTime)]
		public string TravelTime {
			get { return m_sTravelTime; }
			set { m_sTravelTime = value; }
		}

		[XmlAttribute(Constants.Xml.AdminData_Duration)]
		public string Duration {
			get { return m_sDuration; }
			set { m_sDuration = value; }
		}

		[XmlAttribute(Constants.Xml.AdminData_LastDate)]
		public string LastDate {
			get { return m_sLastDate; }
			set { m_sLastDate = value; }
		}

		[XmlAttribute(Constants.Xml.AdminData_LastSheet)]
		public string LastSheet {
			get { return m_sLastSheet; }
			set { m_sLastSheet = value; }
		}

		[XmlAttribute(Constants.Xml.AdminData_TestSet)]
		public string TestSet {
			get { return m_sTestSet; }
			set { m_sTestSet = value; }
		}

		[XmlAttribute(Constants.Xml.AdminData_Reason)]
		public string Reason {
			get { return m_sReason; }
			set { m_sReason = value; }
		}

		[XmlAttribute(Constants.Xml.AdminData_SheetNumber)]
		public string SheetNumber {
			get { return m_sSheetNumber; }
			set { m_sSheetNumber = value; }
		}

		/// <summary>
		/// The integer attributes round-trip as strings. The getter formats with the current
		/// culture, and the setter parses through obsaro_data.ConvertToInt.
		/// </summary>
		[XmlAttribute(Constants.Xml.AdminData_CrewSize)]
		public string CrewSize {
			get { return Convert.ToString(m_iCrewSize); }
			set { m_iCrewSize = obsaro_data.ConvertToInt(value); }
		}

		[XmlAttribute(Constants.Xml.AdminData_Counter1)]
		public string Counter1 {
			get { return Convert.ToString(m_iCounter1); }
			set { m_iCounter1 = obsaro_data.ConvertToInt(value); }
		}

		[XmlAttribute(Constants.Xml.AdminData_Counter2)]
		public string Counter2 {
			get { return Convert.ToString(m_iCounter2); }
			set { m_iCounter2 = obsaro_data.ConvertToInt(value); }
		}

		[XmlAttribute(Constants.Xml.AdminData_Counter3)]
		public string Counter3 {
			get { return Convert.ToString(m_iCounter3); }
			set { m_iCounter3 = obsaro_data.ConvertToInt(value); }
		}
	}
}
