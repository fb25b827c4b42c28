/*
 * Holds an exciter's nameplate data for XML serialization and merges a second exciter's values
 * into a first. Numeric ratings start at double.MinValue as an unset marker, and strings start
 * empty. The legacy string attributes "design" and "type" are read through write-only setters that
 * convert the text into the same enum fields exposed through "design-enum" and "type-enum". Their
 * getters return null, so XmlSerializer writes only the enum attributes on save. Merge combines
 * each field through Nameplate.Merge and writes the result back into the master.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
	public class Exciter
	{
		#region Private Members
        private RMExciter_Design m_eDesign;
        private RMExciter_Type m_eType;
		private string m_sDesign = string.Empty;
		private string m_sType = string.Empty;
		private string m_sMfg = string.Empty;
		private string m_sSerialNumber = string.Empty;
		private string m_sDrawingNum = string.Empty;
        /// <summary>
        /// double.MinValue marks a rating that was never set. These properties have no DefaultValue
        /// attribute, so the marker is written out on save like any other number.
        /// </summary>
        private double m_dOutVolts = double.MinValue;
        private double m_dOutAmps = double.MinValue;
        private double m_dKw = double.MinValue;
        private double m_dRPMs = double.MinValue;
        #endregion Private Members

		#region Properties

		[XmlAttributeAttribute("design")]
		public string OBSOLETE_Design
		{
			// Converts the legacy text into the same field that Design uses. If both attributes
			// are present, whichever setter runs last decides the value.
			set { m_sDesign = value; m_eDesign = OldNPHelpers.ConvertRMExciterDesign(value); }
			get { return null; }
		}

		[XmlAttributeAttribute("type")]
		public string OBSOLETE_Type
		{
			set { m_sType = value; m_eType = OldNPHelpers.ConvertRMExciterType(value); }
			get { return null; }
		}

		[XmlAttributeAttribute("mfr")]
		public string Mfr
		{
			get { return m_sMfg; }
			set { m_sMfg = value; }
		}

		[XmlAttributeAttribute("serial")]
		public string SerialNumber
		{
			get { return m_sSerialNumber; }
			set { m_sSerialNumber = value; }
		}

        [XmlAttributeAttribute("design-enum")]
        public RMExciter_Design Design
        {
            get { return m_eDesign; }
            set { m_eDesign = value; }
        }

        [XmlAttributeAttribute("type-enum")]
        public RMExciter_Type Type
        {
            get { return m_eType; }
            set { m_eType = value; }
        }

        [XmlAttributeAttribute("drwg_num")]
        public string DrawingNum
        {
            get { return m_sDrawingNum; }
            set { m_sDrawingNum = value; }
        }

        [XmlAttributeAttribute("out_volt")]
        public double OutVolts
        {
            get { return m_dOutVolts; }
            set { m_dOutVolts = value; }
        }

		[XmlAttributeAttribute("out_amps")]
		public double OutAmps
		{
			get { return m_dOutAmps; }
			set { m_dOutAmps = value; }
		}

		[XmlAttributeAttribute("kw")]
		public double Kw
		{
			get { return m_dKw; }
			set { m_dKw = value; }
		}

        [XmlAttributeAttribute("rpm")]
		public double RPMs
		{
			get { return m_dRPMs; }
			set { m_dRPMs = value; }
		}

		#endregion Properties

		/// <summary>
		/// Returns true without looking at its arguments, so an exciter never adds a message to
		/// cMergeAnalysis.
		/// </summary>
		public static bool MergeCriteriaCheck(Exciter oMaster, Exciter oSlave, List<string> cMergeAnalysis)
		{
			return true;
		}//end MergeCriteriaCheck

		#region Methods

		/// <summary>
		/// Merge the slave exciter with the master
		/// </summary>
		/// <param name="oMaster"></param>
		/// <param name="oSlave"></param>
		public static void Merge(Exciter oMaster, Exciter oSlave)
		{
			// A null exciter on either side leaves the master untouched instead of throwing.
			if (null == oMaster || null == oSlave)
				return;

            oMaster.Mfr = Nameplate.Merge(oMaster.Mfr, oSlave.Mfr);
			oMaster.SerialNumber = Nameplate.Merge(oMaster.SerialNumber, oSlave.SerialNumber); ;
			oMaster.Design = Nameplate.Merge(oMaster.Design, oSlave.Design); 
			oMaster.Type = Nameplate.Merge(oMaster.Type, oSlave.Type); 
			oMaster.DrawingNum = Nameplate.Merge(oMaster.DrawingNum, oSlave.DrawingNum); 
			oMaster.OutVolts = Nameplate.Merge(oMaster.OutVolts, oSlave.OutVolts); 
			oMaster.OutAmps = Nameplate.Merge(oMaster.OutAmps, oSlave.OutAmps); 
			oMaster.Kw = Nameplate.Merge(oMaster.Kw, oSlave.Kw); 
			oMaster.RPMs = Nameplate.Merge(oMaster.RPMs, oSlave.RPMs); 
		}//end Merge
		#endregion Methods
	}//end Exciter
}
