using System;
using System.Xml;
using System.Xml.Serialization;
using log4net;

namespace Obsaro.SFRA6DataModel.model.OldSFRAModel.TestModels
{
    // a class to provide information about a test organization. Includes the 
    // company operating the SFRA test run and other information
    // It knows how to serialize itself into and out of an XML document
    [Serializable]
    public class TestOrganization 
    {
        /// <summary>
        /// Two organizations are equal when company, company id, operator and notes match. Strings
        /// compare case-sensitively, so "Acme" and "acme" differ.
        /// </summary>
        public override bool Equals(object obj)
        {

            if (obj == null)
            {
                return false;
            }

            // An exact type match is required, so a subclass instance never equals a base instance
            // with the same values.
            if (GetType() != obj.GetType())
            {
                return false;
            }

            TestOrganization testOrganization = (TestOrganization) obj;

            // Only the notes are normalised: line breaks are removed and outer whitespace trimmed,
            // so "x\r\n" equals "x". Company, company id and operator must match character for
            // character, including spaces.
            if (!Equals(Company, testOrganization.Company) || 
                !Equals(CompanyId, testOrganization.CompanyId) || 
                !Equals(Operator, testOrganization.Operator) ||
                !Equals(Notes.Replace("\n", "")
                        .Replace("\r", "").Trim(), testOrganization.Notes
                        .Replace("\n", "").Replace("\r", "").Trim()))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The static object.Equals handles null on either side before calling the override, so
        /// this operator never calls itself.
        /// </summary>
        public static bool operator ==(TestOrganization to1, TestOrganization to2)
        {   
            return Equals(to1, to2);            
        }

        public static bool operator !=(TestOrganization to1, TestOrganization to2)
        {
            return !(to1 == to2);
        }

        /// <summary>
        /// Notes are left out, so notes that Equals treats as equal despite different line breaks
        /// still give the same hash. The setters keep the three fields non-null.
        /// </summary>
        public override int GetHashCode()
        {
            return Company.GetHashCode() + CompanyId.GetHashCode() + Operator.GetHashCode();
        }

        // The names of the nodes in the XML document we create and consume
        private readonly string _testOrganizationNodeName = "testOrganization";
        private readonly string _companyNodeName = "company";
        private readonly string _companyIdNodeName = "companyId";
        private readonly string _operatorNodeName = "operator";
        private readonly string _notesNodeName = "notes";


        // The name of the version attribute in the XML document we create and consume
        private readonly string _versionAttributeName = "version";


        private string _objectVersion = "1";

        private string _company = String.Empty;
        private string _companyId = String.Empty;
        private string _operator = String.Empty;
        private string _notes = String.Empty;

        /// <summary>
        /// Default constructor. Exists because for the serializer, initializes all strings to empty string.
        /// </summary>
        public TestOrganization()
        {
            // Assigned through the setters, which accept empty strings. The fields already start
            // empty.
            Company = String.Empty;
            CompanyId = String.Empty;
            Operator = String.Empty;
            Notes = String.Empty;
        }

        /// <summary>
        /// Custom constructor that sets the Company string to the one given. Initializes all other strings to empty string.
        /// </summary>
        /// <param name="company">Company for the string</param>
        public TestOrganization(string company)
        {
            // A null company throws NullReferenceException, and one longer than 60 characters
            // throws ArgumentOutOfRangeException, before the other fields are assigned.
            Company = company;
            CompanyId = String.Empty;     
            Operator = String.Empty;
            Notes = String.Empty;
        }
        
        /// <summary>
        /// Gets and sets the company, makeing sure the name is not too long
        /// </summary>
        [XmlElement("company")]
        public string Company
        {
            get
            {
                return _company;
            }
            set
            {
                // Null is rejected so that Equals, GetHashCode and ToString never meet a null
                // value. The same rule holds for company id, operator and notes.
                if (value == null)
                {
                    throw new NullReferenceException();
                }
                // Exactly 60 characters is still accepted. Company id and operator have the same
                // limit.
                if (value.Length > CompanyMaxLength)
                {
                    throw new ArgumentOutOfRangeException();
                }
                _company = value;
            }
        }

        /// <summary>
        /// Gets and sets the company id, making sure the name is not too long
        /// </summary>
        [XmlElement("companyId")]
        public string CompanyId
        {
            get
            {
                return _companyId;
            }
            set
            {
                if (value == null)
                {
                    throw new NullReferenceException();
                }
                if (value.Length > CompanyIdMaxLength)
                {
                    throw new ArgumentOutOfRangeException();
                }
                _companyId = value;
            }
        }

        /// <summary>
        /// Gets and sets the operator, making sure the name is not too long
        /// </summary>
        [XmlElement("operator")]
        public string Operator
        {
            get
            {
                return _operator;
            }
            set
            {
                if (value == null)
                {
                    throw new NullReferenceException();
                }
                if (value.Length > OperatorMaxLength)
                {
                    throw new ArgumentOutOfRangeException();
                }
                _operator = value;
            }
        }

        /// <summary>
        /// Gets and sets the notes, making sure the length isn't too long
        /// </summary>
        [XmlElement("notes")]
        public string Notes
        {
            get
            {
                return _notes;
            }
            set
            {
                if (value == null)
                {
                    throw new NullReferenceException();
                }
                if (value.Length > NotesMaxLength)
                {
                    throw new ArgumentOutOfRangeException();
                }
                _notes = value;
            }
        }

        [XmlAttribute(AttributeName = "version")]
        public string ObjectVersion
        {
            get
            {
                return _objectVersion;
            }
            set
            {
                _objectVersion = value;
            }
        }

        #region static methods
        /// <summary>
        /// Gets the CompanyMaxLength
        /// </summary>
        public static int CompanyMaxLength
        {
            get
            {
                // Company, company id and operator share the 60-character limit, while notes allow
                // 32000.
                return 60;
            }
        }

        /// <summary>
        /// Gets the CompanyIdMaxLength
        /// </summary>
        public static int CompanyIdMaxLength 
        { 
            get
            { 
                return 60;
            }
        }

        /// <summary>
        /// Gets the OperatorMaxLength
        /// </summary>
        public static int OperatorMaxLength
        {
            get
            {
                return 60;
            }
        }

        /// <summary>
        /// Gets the NotesMaxLength
        /// </summary>
        public static int NotesMaxLength
        {
            get
            {
                return 32000;
            }
        }

        #endregion

        /// <summary>
        /// Fills this instance from a testOrganization element written by ToXmlNode. Only version
        /// "1" is understood, and anything else throws before any field changes.
        /// </summary>
        public void ParseXmlNode(XmlNode root)
        {
            if (root == null)
            {
                throw new ArgumentNullException();
            }

            // The cast throws InvalidCastException if root is not an element.
            var version = ((XmlElement) root).GetAttribute(_versionAttributeName);

            if (version == "1")
            {   
                // Retrieve Company node
                XmlNode node = root.SelectSingleNode(_companyNodeName);
                // The first matching child wins, so duplicates are ignored. An absent element
                // keeps the current value. A value that is too long throws after earlier fields
                // are already set.
                if (node != null)
                {
                    Company = node.InnerText;
                }

                // Retrieve CompanyId node
                node = root.SelectSingleNode(_companyIdNodeName);
                if (node != null)
                {
                    CompanyId = node.InnerText;
                }

                // Retrieve Operator Node
                node = root.SelectSingleNode(_operatorNodeName);
                if (node != null)
                {
                    Operator = node.InnerText;
                }

                // Retrieve Notes node
                node = root.SelectSingleNode(_notesNodeName);
                if (node != null)
                {
                    Notes = node.InnerText;
                }
                
            }
            else
            {
                throw new ArgumentOutOfRangeException("Unknown version");
            }

        }

        /// <summary>
        /// Children are written in the order company, company id, operator, notes. The returned
        /// node is not yet attached to the document.
        /// </summary>
        public XmlNode ToXmlNode(XmlDocument document)
        {            
            XmlNode testOrganizationNode = document.CreateNode(XmlNodeType.Element, _testOrganizationNodeName, null);
            ((XmlElement)testOrganizationNode).SetAttribute(_versionAttributeName, _objectVersion);

            XmlElement testOrganizationChild  = document.CreateElement(_companyNodeName);
            testOrganizationChild.InnerText = Company;
            testOrganizationNode.AppendChild(testOrganizationChild);

            testOrganizationChild = document.CreateElement(_companyIdNodeName);
            testOrganizationChild.InnerText = CompanyId;
            testOrganizationNode.AppendChild(testOrganizationChild);

            testOrganizationChild = document.CreateElement(_operatorNodeName);
            testOrganizationChild.InnerText = Operator;
            testOrganizationNode.AppendChild(testOrganizationChild); 

            testOrganizationChild = document.CreateElement(_notesNodeName);
            testOrganizationChild.InnerText = Notes;
            testOrganizationNode.AppendChild(testOrganizationChild);

            return testOrganizationNode;
        }       

        /// <summary>
        /// Only the company is shown, so organizations with the same company but different
        /// operators display alike.
        /// </summary>
        public override string ToString()
        {
            return Company;
        }
    }
}
