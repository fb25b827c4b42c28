using System;
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Obsaro.ObsaroTestAssistant.util
{
	/// <summary>
	/// TestCoefficients bundles all surge test coefficients
	/// </summary>
    public class TestCoefficients
    {
        #region Class Fields
        /// <summary>
        /// This class holds one RECORD entry of a coefficients table.
        /// </summary>
        private string m_sMfg = string.Empty; 
        private string m_sType = string.Empty; 
        private string m_sClass = string.Empty; 
        /// <summary>
        /// The numeric fields start at double.MinValue, so any element missing from the XML keeps
        /// that value after reading. DefaultValue(0) only makes the serializer omit elements whose
        /// value equals 0 when writing.
        /// </summary>
        private double m_dKvLo = double.MinValue;
        private double m_dKvHi = double.MinValue;
        private double m_dCoef0 = double.MinValue;
        private double m_dCoef1 = double.MinValue;
        private double m_dCoef2 = double.MinValue;
        private double m_dCoef3 = double.MinValue;
        private double m_dCoef4 = double.MinValue;
        #endregion

        #region Initialization
        /// <summary>
        /// TestCoefficients ctor
        /// </summary>
        public TestCoefficients()
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Gets or sets the Mfg of transformer.
        /// </summary>
        [XmlElement("MFR")]
        [DefaultValue( "" )]
        public string Mfg
        {
            get
            {
                return m_sMfg;
            }
            set
            {
                m_sMfg = value;
            }
        }

        /// <summary>
        /// Gets or sets the type of transformer.
        /// </summary>
        [XmlElement("TYPE")]
        [DefaultValue( "" )]
        public string Type
        {
            get
            {
                return m_sType;
            }
            set
            {
                m_sType = value;
            }
        }

        /// <summary>
        /// Gets or sets the Class of transformer.
        /// </summary>
        [XmlElement("CLASS")]
        [DefaultValue( "" )]
        public string Class
        {
            get
            {
                return m_sClass;
            }
            set
            {
                m_sClass = value;
            }
        }

        /// <summary>
        /// Gets or sets KV Low value for the transformer at the limit.
        /// </summary>
        [XmlElement("KV_LO")]
        [DefaultValue( 0 )]
        public double KvLo
        {
            get
            {
                return m_dKvLo;
            }
            set
            {
                m_dKvLo = value;
            }
        }
        /// <summary>
        /// Gets or sets KV High value for the transformer's limit.
        /// </summary>
        [XmlElement("KV_HI")]
        [DefaultValue( 0 )]
        public double KvHi
        {
            get
            {
                return m_dKvHi;
            }
            set
            {
                m_dKvHi = value;
            }
        }

        /// <summary>
        /// Gets or sets the value for Coef0.
        /// </summary>
        [XmlElement("COEF_0")]
        [DefaultValue( 0 )]
        public double Coef0
        {
            get
            {
                return m_dCoef0;
            }
            set
            {
                m_dCoef0 = value;
            }
        }

        /// <summary>
        /// Gets or sets the value for Coef1.
        /// </summary>
        [XmlElement("COEF_1")]
        [DefaultValue( 0 )]
        public double Coef1
        {
            get
            {
                return m_dCoef1;
            }
            set
            {
                m_dCoef1 = value;
            }
        }

        /// <summary>
        /// Gets or sets the value for Coef2.
        /// </summary>
        [XmlElement("COEF_2")]
        [DefaultValue( 0 )]
        public double Coef2
        {
            get
            {
                return m_dCoef2;
            }
            set
            {
                m_dCoef2 = value;
            }
        }

        /// <summary>
        /// Gets or sets the value for Coef3.
        /// </summary>
        [XmlElement("COEF_3")]
        [DefaultValue( 0 )]
        public double Coef3
        {
            get
            {
                return m_dCoef3;
            }
            set
            {
                m_dCoef3 = value;
            }
        }

        /// <summary>
        /// Gets or sets the value for Coef4.
        /// </summary>
        [XmlElement("COEF_4")]
        [DefaultValue( 0 )]
        public double Coef4
        {
            get
            {
                return m_dCoef4;
            }
            set
            {
                m_dCoef4 = value;
            }
        }
        #endregion
	}
    
    
    /// <summary>
    /// Used to serialize a TestCoefficientsTable to and from XML.
    /// </summary>
    [XmlRoot("TABLE")]
    public class TestCoefficientsTable
    {
        #region Class Members

        /// <summary>
        /// Contains the list of all coefficient records.
        /// </summary>
        /// <value>List of coefficient records</value>
        [XmlElement("RECORD")]
        public System.Collections.Generic.List<TestCoefficients> CoefficientsList
        {
            // Each RECORD element becomes one TestCoefficients entry, and the entries stay in file
            // order.
            get { return m_cCoefficents; }
            set { m_cCoefficents = value; }
        }

        /// <summary>
        /// Returns a TestCoefficientsTable object from the file.
        /// </summary>
        /// <param name="sFilePath">string: Path to file.</param>
        /// <returns>TestCoefficientsTable: Object from file.</returns>
        public static TestCoefficientsTable Deserialize(string sFilePath)
        {
            // The file must already exist. The stream is closed only when deserialization
            // succeeds.
            XmlSerializer oSerializer = new XmlSerializer(typeof(TestCoefficientsTable));
            FileStream oStream = new FileStream(sFilePath, FileMode.Open, FileAccess.Read);
            TestCoefficientsTable oTable = (TestCoefficientsTable)oSerializer.Deserialize(oStream);
            oStream.Close();
            return oTable;
        }

        #endregion

        #region Private Members

        /// <summary>
        /// List of coefficient records.
        /// </summary>
        private System.Collections.Generic.List<TestCoefficients> m_cCoefficents = new System.Collections.Generic.List<TestCoefficients>();

        #endregion
    }
}
