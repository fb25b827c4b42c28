using Obsaro.Reporting.Services;
using Obsaro.Dta.Reporting.Services.ReportTypes;
using System;
using System.Xml;
using System.Xml.Serialization;
using Obsaro.Util;

namespace Obsaro.Dta.Reporting.Services
{
    #region DTA Report Parameters
    /// <summary>
    /// Parameters specific to DTA Reports
    /// </summary>
    public class DTAReportParameters : ReportParameters
    {
        /// <summary>
        /// Serializer
        /// </summary>
        public static XMLModelSerializer<DTAReportParameters> Serializer = new XMLModelSerializer<DTAReportParameters>();


        #region Attribute Props

        /// <summary>
        /// DLL specific parameters
        /// Custom attribute declaration for XML Serialization.
        /// </summary>
        [XmlElement(typeof(DefaultDtaReportType))]
        public new ReportType XML_Type
        {
            // Maps to base.Type. The XmlElement attribute lets the serializer write the value as
            // DefaultDtaReportType.
            get
            {
                return base.Type;
            }
            set
            {
                base.Type = value;
            }
        }

        /// <summary>
        /// DLL specific parameters
        /// Custom attribute declaration for XML Serialization.
        /// </summary>
        [XmlElement("DefaultDtaReportContents", typeof(DefaultDtaReportContents))]
		public new ReportContents XML_Contents
		{
			// Maps to base.Contents. When read back from XML, the value is a
			// DefaultDtaReportContents.
			get
			{
				return base.Contents;
			}
			set
			{
                base.Contents = value;
			}
		}


        /// <summary>
        /// Which loss factor column is being chosen for display on the reports
        /// </summary>
		public int LossFactorPreference { get; set; }

		#endregion


		#region ClassConstruction

		/// <summary>
		/// Initialize a new instance of the ReportParameters class
		/// </summary>
		public DTAReportParameters()
		{
		    // Column 0 is the default when no preference has been saved.
		    LossFactorPreference = 0;
		}
		#endregion

		#region Serialize - save this object into XML
        /// <summary>
        /// Saves the report parameters, without their sources, to an XML file.
        /// </summary>
        /// <param name="sFile"></param>
        /// <returns></returns>
		public override bool Serialize(string sFile)
		{
			// Sources are cleared during the save so they are kept out of the XML file.
			ReportSources save_Sources = this.Sources;
			this.Sources = null;

            Serializer.Serialize(this, sFile);

			// If Serialize throws, this line is skipped and Sources stays null. The method returns
			// true whenever no exception escapes.
			this.Sources = save_Sources;//restore Sources for continued use. 
            return true;
		}
		#endregion
    }
    #endregion
}
