/*
 * Bundles a named set of six lead-connection strings for a live-tank overall test. It has no
 * parameterless constructor, so XmlSerializer cannot create it, and it has no Copy method.
 */
using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{

	public class LiveTankOverallConnection
	{
		/// <summary>
		/// Arguments map in order to Name, HV_HV1, HV2, LVR_M1, LVB_M2 and M3. Nulls are stored as
		/// given, replacing the empty-string initializers.
		/// </summary>
		public LiveTankOverallConnection(String sName, 
			                             String sHV_HV1,
			                             String s_HV2,
			                             String sLVR_M1,
			                             String sLVB_M2,
			                             String sM3)
		{
			m_sName = sName;
			m_sHV1 = sHV_HV1;
			m_sHV2 = s_HV2;
			m_sLVR_M1 = sLVR_M1;
			m_sLVB_M2 = sLVB_M2;
			m_sM3 = sM3;
		}


		public String Name
		{
			get { return m_sName; }
			set { m_sName = value; }
		}


		public String HV_HV1
		{
			get { return m_sHV1; }
			set { m_sHV1 = value; }
		}

		public String HV2
		{
			get { return m_sHV2; }
			set { m_sHV2 = value; }
		}

		public String LVR_M1
		{
			get { return m_sLVR_M1; }
			set { m_sLVR_M1 = value; }
		}

		public String LVB_M2
		{
			get { return m_sLVB_M2; }
			set { m_sLVB_M2 = value; }
		}

		public String M3
		{
			get { return m_sM3; }
			set { m_sM3 = value; }
		}


		private String m_sName = String.Empty;
		private String m_sHV1 = String.Empty;
		private String m_sHV2 = String.Empty;
		private String m_sLVR_M1 = String.Empty;
		private String m_sLVB_M2 = String.Empty;
		private String m_sM3 = String.Empty;
	}

}
