using System;
using System.Xml;
using System.Xml.Serialization;
using log4net;

namespace Obsaro.SFRA6DataModel.model.OldSFRAModel.TestModels
{
    // a class that determines how to sweep. Includes blackLead and redLead to determine where the sweep is coming from and going to
    // includes the ltcPosition and detcPosition of the tap changers
    // includes shortedTerminal and groundedTerminal for informational purposes
    // includes measurementType which determines the type of measurement
    // It knows how to serialize itself into and out of an XML document
    [Serializable]
    public class TestSetting
    {
        /// <summary>
        /// Two settings are equal when all six strings and the measurement type match. No text is
        /// trimmed or normalised, so "A" and "A " differ, and case matters.
        /// </summary>
        public override bool Equals(object obj)
        {

            if (obj == null)
            {
                return false;
            }

            // An exact type match is required, so a subclass instance never equals a base
            // instance.
            if (GetType() != obj.GetType())
            {
                return false;
            }

            TestSetting testTestSettingPair = (TestSetting)obj;

            if (!Equals(RedLead, testTestSettingPair.RedLead) || !Equals(BlackLead, testTestSettingPair.BlackLead) || !Equals(LTCPosition, testTestSettingPair.LTCPosition) ||
                !Equals(DETCPosition, testTestSettingPair.DETCPosition) || !Equals(ShortedTerminal, testTestSettingPair.ShortedTerminal) || 
                !Equals(GroundedTerminal, testTestSettingPair.GroundedTerminal))
            {
                return false;
            }
            // The measurement type is compared by its enum value. It is checked after the strings
            // and is left out of the hash code.
            if (!this.MeasurementType.Equals(testTestSettingPair.MeasurementType))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The static object.Equals handles null on either side before calling the override, so
        /// this operator never calls itself.
        /// </summary>
        public static bool operator ==(TestSetting ts1, TestSetting ts2)
        {
            return Equals(ts1, ts2);
        }

        public static bool operator !=(TestSetting ts1, TestSetting ts2)
        {
            return!(ts1 == ts2);
        }


        /// <summary>
        /// The measurement type is left out. Equal settings still hash alike, because Equals
        /// requires all six strings to match. The setters keep the strings non-null.
        /// </summary>
        public override int GetHashCode()
        {
            return RedLead.GetHashCode() + BlackLead.GetHashCode() + LTCPosition.GetHashCode() + DETCPosition.GetHashCode() + ShortedTerminal.GetHashCode() + GroundedTerminal.GetHashCode();
        }

        // The settings names nodes in the XML document we create and consume
        private readonly string _testSettingsNodeName = "testSetting";
        private readonly string _redLeadNodeName = "redLead";
        private readonly string _blackLeadNodeName = "blackLead";
        private readonly string _ltcPositionNodeName = "ltcPosition";
        private readonly string _detcPositionNodeName = "detcPosition";
        private readonly string _shortedTerminalNodeName = "shortedTerminal";
        private readonly string _groundedTerminalNodeName = "groundedTerminal";
        private readonly string _measurementTypeNodeName = "measurementType";

        // The name of the version attribute in the XML document we create and consume
        private readonly string _versionAttributeName = "version";

        private string _objectVersion = "1";

        /// <summary>
        /// Declared static readonly rather than const, so other assemblies read these limits at run
        /// time instead of copying them in when compiled. All three are 60.
        /// </summary>
        public static readonly int LeadMaxLength = 60;
        public static readonly int TapChangerMaxLength = 60;
        public static readonly int TerminalMaxLength = 60;

        private string _redLead = String.Empty;
        private string _blackLead = String.Empty;
        private string _ltcPosition = String.Empty;
        private string _detcPosition = String.Empty;
        private string _shortedTerminal = String.Empty;
        private string _groundedTerminal = String.Empty;
        /// <summary>
        /// New settings start with every string empty and the measurement type set to OpenCircuit.
        /// </summary>
        private MeasurementType _measurementType = MeasurementType.OpenCircuit;

        /// <summary>
        /// Default constructor. Exists because for the serializer, initializes all strings to empty string and sets
        /// MeasurementType to MeasurementType.OpenCircuit
        /// </summary>
        public TestSetting() { }

        /// <summary>
        /// Constructor that sets the values for RedLead and BlackLead
        /// </summary>
        /// <param name="redLead">Value for the red lead</param>
        /// <param name="blackLead">Value for the black lead</param>
        public TestSetting(string redLead, string blackLead)
        {
            // A null lead or one longer than 60 characters throws from the setter. The red lead is
            // assigned first.
            RedLead = redLead;
            BlackLead = blackLead;
        }

        /// <summary>
        /// Gets and sets the RedLead ensuring that it doesn't exceed its max length 
        /// </summary>
        [XmlElement(ElementName = "redLead")]
        public string RedLead
        {
            get
            {
                return _redLead;
            }
            set
            {
                // Null is rejected so that Equals, GetHashCode and ToXmlNode never meet a null
                // value. All six string properties follow this rule.
                if (value == null)
                {
                    throw new NullReferenceException();
                }
                // Exactly 60 characters is accepted, and so is an empty string. Both leads use
                // LeadMaxLength.
                if (value.Length > LeadMaxLength)
                {
                    throw new ArgumentOutOfRangeException();
                }
                _redLead = value;
            }
        }

        /// <summary>
        /// GEts and sets the BlackLead ensuring that it doesn't exceed its max length
        /// </summary>
        [XmlElement(ElementName = "blackLead")]
        public string BlackLead
        {
            get
            {
                return _blackLead;
            }
            set
            {
                if (value == null)
                {
                    throw new NullReferenceException();
                }
                if (value.Length > LeadMaxLength)
                {
                    throw new ArgumentOutOfRangeException();
                }
                _blackLead = value;
            }
        }

        /// <summary>
        /// Not serialized and built anew on each read: red lead then black lead. For example, "A"
        /// and "B" give "A,B", and two empty leads give ",".
        /// </summary>
        [XmlIgnore]
        public string Leads
        {
            get
            {
                return RedLead + "," + BlackLead;
            }
        }

        /// <summary>
        /// Gets and sets the ltcPosition, enforcing it isn't too long
        /// </summary>
        [XmlElement(ElementName = "ltcPosition")]
        public string LTCPosition
        {
            get
            {
                return _ltcPosition;
            }
            set
            {
                if (value == null)
                {
                    throw new NullReferenceException();
                }
                // Both tap changer positions share TapChangerMaxLength, and both terminals share
                // TerminalMaxLength.
                if (value.Length > TapChangerMaxLength)
                {
                    throw new ArgumentOutOfRangeException();
                }
                _ltcPosition = value;
            }
        }

        /// <summary>
        /// Gets and sets the detcPosition, enforcing it isn't too long
        /// </summary>
        [XmlElement(ElementName = "detcPosition")]
        public string DETCPosition
        {
            get
            {
                return _detcPosition;
            }
            set
            {
                if (value == null)
                {
                    throw new NullReferenceException();
                }
                if (value.Length > TapChangerMaxLength)
                {
                    throw new ArgumentOutOfRangeException();
                }
                _detcPosition = value;
            }
        }

        /// <summary>
        /// Gets and sets the shortedTerminal, enforcing it isn't too long
        /// </summary>
        [XmlElement(ElementName = "shortedTerminal")]
        public string ShortedTerminal
        {
            get
            {
                return _shortedTerminal;
            }
            set
            {
                if (value == null)
                {
                    throw new NullReferenceException();
                }
                if (value.Length > TerminalMaxLength)
                {
                    throw new ArgumentOutOfRangeException();
                }
                _shortedTerminal = value;
            }
        }

        /// <summary>
        /// Gets and sets the groundedTerminal, insuring it isn't too long
        /// </summary>
        [XmlElement(ElementName = "groundedTerminal")]
        public string GroundedTerminal
        {
            get
            {
                return _groundedTerminal;
            }
            set
            {
                if (value == null)
                {
                    throw new NullReferenceException();
                }
                if (value.Length > TerminalMaxLength)
                {
                    throw new ArgumentOutOfRangeException();
                }
                _groundedTerminal = value;
            }
        }

        /// <summary>
        /// Gets and sets the measurement type
        /// </summary>
        [XmlElement(ElementName = "measurementType")]
        public MeasurementType MeasurementType
        {
            get
            {
                return _measurementType;
            }
            set
            {
                _measurementType = value;
            }
        }

        /// <summary>
        /// Gets and sets the version attribute
        /// </summary>
        [XmlAttribute(AttributeName = "version")]
        public string Version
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

        /// <summary>
        /// Fills this instance from a testSetting element written by ToXmlNode. Only version "1" is
        /// understood, and anything else throws before any field changes.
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
                // Retrieve RedLead node
                XmlNode node = root.SelectSingleNode(_redLeadNodeName);
                // The first matching child wins, so duplicates are ignored. An absent element
                // keeps the current value. A value that is too long throws after earlier fields
                // are already set.
                if (node != null)
                {
                    RedLead = node.InnerText;
                }

                // Retrieve BlackLead node
                node = root.SelectSingleNode(_blackLeadNodeName);
                if (node != null)
                {
                    BlackLead = node.InnerText;
                }
                
                // Retrieve LTCPosiition node
                node = root.SelectSingleNode(_ltcPositionNodeName);
                if (node != null)
                {
                    LTCPosition = node.InnerText;
                }
                
                // Retrieve DETCPosition node
                node = root.SelectSingleNode(_detcPositionNodeName);
                if (node != null)
                {
                    DETCPosition = node.InnerText;
                }
                
                // Retrieve ShortedTerminal node
                node = root.SelectSingleNode(_shortedTerminalNodeName);
                if (node != null)
                {
                    ShortedTerminal = node.InnerText;
                }

                // Retrieve GroundedTerminal node
                node = root.SelectSingleNode(_groundedTerminalNodeName);
                if (node != null)
                {
                    GroundedTerminal = node.InnerText;
                }

                // Retrieve the Measurement Type node
                node = root.SelectSingleNode(_measurementTypeNodeName);
                if (node != null)
                {
                    // The text must be an integer, since non-numeric text throws FormatException.
                    // The cast keeps the integer as it is, whether or not a named member has that
                    // value.
                    MeasurementType = (MeasurementType)Convert.ToInt32(node.InnerText);
                }
            }
            else
            {
                throw new ArgumentOutOfRangeException("Unknown version");
            }
        }

        /// <summary>
        /// Children are written in the order red lead, black lead, LTC position, DETC position,
        /// shorted terminal, grounded terminal, measurement type. The node is not yet attached to
        /// the document.
        /// </summary>
        public XmlNode ToXmlNode(XmlDocument document)
        {
            XmlNode testSettingsNode = document.CreateNode(XmlNodeType.Element, _testSettingsNodeName, null);
            ((XmlElement)testSettingsNode).SetAttribute(_versionAttributeName, _objectVersion);

            XmlElement testSettingsChild = document.CreateElement(_redLeadNodeName);
            testSettingsChild.InnerText = RedLead;
            testSettingsNode.AppendChild(testSettingsChild);

            testSettingsChild = document.CreateElement(_blackLeadNodeName);
            testSettingsChild.InnerText = BlackLead;
            testSettingsNode.AppendChild(testSettingsChild);

            testSettingsChild = document.CreateElement(_ltcPositionNodeName);
            testSettingsChild.InnerText = LTCPosition;
            testSettingsNode.AppendChild(testSettingsChild);

            testSettingsChild = document.CreateElement(_detcPositionNodeName);
            testSettingsChild.InnerText = DETCPosition;
            testSettingsNode.AppendChild(testSettingsChild);

            testSettingsChild = document.CreateElement(_shortedTerminalNodeName);
            testSettingsChild.InnerText = ShortedTerminal;
            testSettingsNode.AppendChild(testSettingsChild);

            testSettingsChild = document.CreateElement(_groundedTerminalNodeName);
            testSettingsChild.InnerText = GroundedTerminal;
            testSettingsNode.AppendChild(testSettingsChild);

            testSettingsChild = document.CreateElement(_measurementTypeNodeName);
            // Stored as the enum's integer value, so renaming enum members keeps saved files
            // readable, while renumbering them changes what saved files mean.
            testSettingsChild.InnerText = ((int)MeasurementType).ToString();
            testSettingsNode.AppendChild(testSettingsChild);

            return testSettingsNode;
        }
    }
}
