/*
 * Defines the XML-serializable data used for manual license activation: a record with the service
 * file path, activation and validation keys, machine code and a set of user fields. The user
 * fields are kept as a list of name and value pairs, written as Data elements inside a DataSet
 * element with Field and Value attributes. LicenseUserData separately describes a single
 * user-entry field, with display and field labels, a required flag and a validation kind, where
 * only the entered value can change after construction.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Obsaro.Licensing.Util;

namespace Obsaro.Licensing
{
    public class ManualActivationData
    {
        /// <summary>
        /// Each string starts empty rather than null, so XmlSerializer writes an empty element
        /// instead of dropping it.
        /// </summary>
        private string m_sLicenseServiceFilePath = string.Empty;

        /// <summary>
        /// Path to the license service file
        /// </summary>
        [XmlElement]
        public string LicenseServiceFilePath
        {
            get
            {
                return m_sLicenseServiceFilePath;
            }
            set
            {
                m_sLicenseServiceFilePath = value;
            }
        }

        private string m_sActivationKey = string.Empty;

        /// <summary>
        /// Gets the activation key.
        /// </summary>
        [XmlElement]
        public string ActivationKey
        {
            get
            {
                return m_sActivationKey;
            }
            set
            {
                m_sActivationKey = value;
            }
        }

        private string m_sValidationKey = string.Empty;

        /// <summary>
        /// Gets the validation key.
        /// </summary>
        [XmlElement]
        public string ValidationKey
        {
            get
            {
                return m_sValidationKey;
            }
            set
            {
                m_sValidationKey = value;
            }
        }

        private string m_sMachineCode = string.Empty;
        /// <summary>
        /// Machine Code of the Computer
        /// </summary>
        [XmlElement]
        public string MachineCode
        {
            get
            {
                return m_sMachineCode;
            }
            set
            {
                m_sMachineCode = value;
            }
        }

        /// <summary>
        /// Created up front so a new record's UserData is not null before any fields are added.
        /// </summary>
        private UserData m_oUserData = new UserData(); 

        /// <summary>
        /// Gets the user data.
        /// </summary>
        [XmlElement]
        public UserData UserData
        {
            get
            {
                return m_oUserData;
            }
            set
            {
                m_oUserData = value;
            }
        }
    }

    /// <summary>
    /// Both the name and the value go into attributes of a single Data element rather than into
    /// child elements.
    /// </summary>
    public class DataFields
    {
        private string m_sFieldName = string.Empty;
        private string m_sFieldValue = string.Empty;

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create entries while
        /// reading.
        /// </summary>
        public DataFields()
        {
        }

        public DataFields(string sFieldName, string sFieldValue)
        {
            m_sFieldName = sFieldName;
            m_sFieldValue = sFieldValue;
        }

        [XmlAttribute("Field")]
        public string FieldName
        {
            get
            {
                return m_sFieldName;
            }
            set
            {
                m_sFieldName = value;
            }
        }

        [XmlAttribute("Value")]
        public string FieldValue
        {
            get
            {
                return m_sFieldValue;
            }
            set
            {
                m_sFieldValue = value;
            }
        }
    }

    public class UserData
    {
        /// <summary>
        /// Starts as an empty list so callers can add pairs right away; the setter replaces the
        /// whole list.
        /// </summary>
        private List<DataFields> m_cDataFields = new List<DataFields>();
        /// <summary>
        /// List of field properties from the license record that require written to the license file
        /// </summary>
        [XmlArray("DataSet"), XmlArrayItem("Data")]
        public List<DataFields> DataFields
        {
            get
            {
                return m_cDataFields;
            }
            set
            {
                m_cDataFields = value;
            }
        }
    }

    /// <summary>
    /// Has no parameterless constructor, so XmlSerializer cannot create it; instances come only
    /// from the four-argument constructor.
    /// </summary>
    public class LicenseUserData
    {
        /// <summary>
        /// None and EMail are the only validation kinds; the enum itself carries no checking logic.
        /// </summary>
        public enum ValidationType
        {
            None,
            EMail
        }

        private string m_sDisplayLabel = string.Empty;
        public string DisplayLabel
        {
            get
            {
                return m_sDisplayLabel;
            }
        }

        private string m_sFieldLabel = string.Empty;
        public string FieldLabel
        {
            get
            {
                return m_sFieldLabel;
            }
        }

        private string m_sFieldValue = string.Empty;
        public string FieldValue
        {
            get
            {
                return m_sFieldValue;
            }
            set
            {
                m_sFieldValue = value;
            }
        }
        private bool m_bIsRequired;
        public bool IsRequired
        {
            get
            {
                return m_bIsRequired;
            }
        }

        private ValidationType m_eValidationType;
        public ValidationType Validation
        {
            get
            {
                return m_eValidationType;
            }
        }
        /// <summary>
        /// Labels, the required flag and the validation kind are fixed here because their
        /// properties have no setters; FieldValue starts empty.
        /// </summary>
        public LicenseUserData(string sDisplayLabel, string sFieldLabel, bool bIsRequired, ValidationType eValidationType)
        {
            m_sDisplayLabel = sDisplayLabel;
            m_sFieldLabel = sFieldLabel;
            m_bIsRequired = bIsRequired;
            m_eValidationType = eValidationType;
        }
    }
}
