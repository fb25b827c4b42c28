using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Xml.Serialization;
using Obsaro.Util;
using System.Collections;

namespace Obsaro.ObsaroTestAssistant.util
{
	/// <summary>
	/// Used to serialize a DivisionTable to XML.
	/// Fake class used to wrap the XML content in the EPECT -LOCATIONS.xml expected root name.
	/// </summary>
	[XmlRoot( "TABLE" )]
	public class DivisionTable
	{
		#region Class Members

		/// <summary>Contains the list of all divisions associated with this setup.</summary>
		/// <value>StringCollection of divisions</value>
		[XmlElement("DIVISION")]
		public StringCollection Divisions
		{
			get { return m_cDivisionInfo; }
			set { m_cDivisionInfo = value; }
		}
		
		/// <summary>List of divisions</summary>
		private StringCollection m_cDivisionInfo= new StringCollection();


		/// <summary>Create a single serializer, rather than create a new 
		/// serializer with each of getXML and SetXML calls</summary>
		public static XMLModelSerializer<DivisionTable> Serializer
			= new XMLModelSerializer<DivisionTable>();



		#endregion

		/// <summary>
		/// The list is re-sorted after every add, so it always stays in ordinal-by-default comparer
		/// order. Duplicates are kept.
		/// </summary>
		public void AddDivision( string sDivision )
		{
			m_cDivisionInfo.Add( sDivision );
			// The adapter sorts m_cDivisionInfo in place without copying it.
			ArrayList.Adapter( m_cDivisionInfo ).Sort();
		}
	}


	/// <summary>
	/// Used to serialize a LocationTable to XML.
	/// Fake class used to wrap the XML content in the EPECT -LOCATIONS.xml expected root name.
	/// </summary>
	[XmlRoot( "TABLE" )]
	public class LocationTable
	{
		#region Class Members

		/// <summary>Contains the list of all locations associated with this setup.</summary>
		/// <value>StringCollection of locations</value>
		[XmlElement("LOCATION")]
		public StringCollection Locations
		{
			get { return m_cLocationInfo; }
			set { m_cLocationInfo = value; }
		}
		
		/// <summary>List of locations</summary>
		private StringCollection m_cLocationInfo= new StringCollection();


		/// <summary>Create a single serializer, rather than create a new 
		/// serializer with each of getXML and SetXML calls</summary>
		public static XMLModelSerializer<LocationTable> Serializer
			= new XMLModelSerializer<LocationTable>();



		#endregion

		/// <summary>
		/// The list is re-sorted after every add. Duplicates are kept.
		/// </summary>
		public void AddLocation( string sLocation )
		{
			m_cLocationInfo.Add( sLocation );
			ArrayList.Adapter( m_cLocationInfo ).Sort();
		}
	}


	/// <summary>
	/// Used to serialize a StatorInsulationTable to XML.
	/// </summary>
	[XmlRoot( "TABLE" )]
	public class StatorInsulationTable
	{
		#region Class Members
		/// <summary>
		/// StatorInsulation 
		/// </summary>
		private List<StatorInsulationName> m_cStatorInsulationInfo = new List<StatorInsulationName>( ); 

		/// <summary>
		/// Gets a StatorInsulationTable
		/// </summary>
		[XmlElement( "STATOR" )]
		public List<StatorInsulationName> StatorInsulation
		{
			get
			{
				return m_cStatorInsulationInfo;
			}
			set
			{
				m_cStatorInsulationInfo = value;
			}
		}

		/// <summary>
		/// Reads from the file and returns the SatatorInsulationTable object
		/// </summary>
		/// <param name="sFilePath">string: Full path to the file</param>
		/// <returns>StatorInsulationTable</returns>
		public static StatorInsulationTable Deserialize( string sFilePath )
		{
			// The file must already exist, because FileMode.Open throws otherwise.
			XmlSerializer oSerializer = new XmlSerializer( typeof( StatorInsulationTable ) );
			FileStream oStream = new FileStream( sFilePath, FileMode.Open, FileAccess.Read );
			StatorInsulationTable oTable = (StatorInsulationTable)oSerializer.Deserialize( oStream );
			// The stream is closed only when deserialization succeeds. A throw skips this line.
			oStream.Close( );
			return oTable;
		}

		#endregion
	}

	/// <summary>
	/// Used to serialize a CompanyTable to XML (company.XML): the company picklist of the
	/// nameplates, one COMPANY element a name under the TABLE root.
	/// </summary>
	[XmlRoot( "TABLE" )]
	public class CompanyTable
	{
		[XmlElement("COMPANY")]
		public StringCollection Companies
		{
			get { return m_cCompanyInfo; }
			set { m_cCompanyInfo = value; }
		}

		private StringCollection m_cCompanyInfo= new StringCollection();

		public static XMLModelSerializer<CompanyTable> Serializer
			= new XMLModelSerializer<CompanyTable>();

		public void AddCompany( string sCompany )
		{
			m_cCompanyInfo.Add( sCompany );
			ArrayList.Adapter( m_cCompanyInfo ).Sort();
		}
	}


	/// <summary>
	/// The default bushing designations (BushingDesignations.XML): one DESIGNATION element a name
	/// under the TABLE root.
	/// </summary>
	[XmlRoot( "TABLE" )]
	public class BushingDesignations
	{
		[XmlElement( "DESIGNATION" )]
		public List<string> Designations
		{
			get { return m_cDesignations; }
			set { m_cDesignations = value; }
		}

		private List<string> m_cDesignations = new List<string>( );

		public static BushingDesignations Deserialize( string sFilePath )
		{
			XmlSerializer oSerializer = new XmlSerializer( typeof( BushingDesignations ) );
			using ( FileStream oStream = new FileStream( sFilePath, FileMode.Open, FileAccess.Read ) )
			{
				return (BushingDesignations)oSerializer.Deserialize( oStream );
			}
		}
	}


	/// <summary>
	/// The breakers' interrupting ratings (MVAKA.XML): one RATING element a rating under the TABLE
	/// root.
	/// </summary>
	[XmlRoot( "TABLE" )]
	public class BreakerInterruptingRatingTable
	{
		[XmlElement( "RATING" )]
		public StringCollection BreakerInterruptingRatings
		{
			get { return m_cRatings; }
			set { m_cRatings = value; }
		}

		private StringCollection m_cRatings = new StringCollection( );

		public static BreakerInterruptingRatingTable Deserialize( string sFilePath )
		{
			XmlSerializer oSerializer = new XmlSerializer( typeof( BreakerInterruptingRatingTable ) );
			using ( FileStream oStream = new FileStream( sFilePath, FileMode.Open, FileAccess.Read ) )
			{
				return (BreakerInterruptingRatingTable)oSerializer.Deserialize( oStream );
			}
		}
	}
}
