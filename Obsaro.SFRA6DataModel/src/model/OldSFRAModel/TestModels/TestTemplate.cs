/*
 * Holds a named template made of notes and an ordered collection of TestSetting objects. Equals
 * compares the name, the notes and the settings pair by pair in list order, while the hash uses
 * only the name, which Equals also checks. ParseXmlNode and ToXmlNode read and write a version-one
 * testTemplate element. In it the template name sits in a child element that is also called
 * testTemplate, followed by a testSettings wrapper and notes. Parsed values go through the
 * length-checked setters.
 */
using System;
using System.Linq;
using System.Xml;

namespace Obsaro.SFRA6DataModel.model.OldSFRAModel.TestModels
{
    /// <summary>
    /// Classes that are responsible of Collecting and Storing information related to Test Setup Template
    /// </summary>
    [Serializable]
    public class TestTemplate
    {
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (GetType() != obj.GetType())
            {
                return false;
            }

            var compareToTestTemplate = (TestTemplate)obj;

            // Name and notes are compared exactly, without the line-break trimming TestSetup
            // applies. The settings must then match in count and order, so the same settings in
            // another order make two templates unequal.
            if (!Equals(TemplateName, compareToTestTemplate.TemplateName) || !Equals(Notes, compareToTestTemplate.Notes))
            {
                return false;
            }

            if (TestSettingList.Count != compareToTestTemplate.TestSettingList.Count)
            {
                return false;
            }

            for (int i = 0; i < TestSettingList.Count; i++)
            {
                if (!Equals(TestSettingList[i], compareToTestTemplate.TestSettingList[i]))
                {
                    return false;
                }
            }

            return true;
        }

        public static bool operator ==(TestTemplate tt1, TestTemplate tt2)
        {
            return Equals(tt1, tt2);
        }

        public static bool operator !=(TestTemplate tt1, TestTemplate tt2)
        {
            return !(tt1 == tt2);
        }

        /// <summary>
        /// Only the name is hashed; it is never null because the setter rejects null and the field
        /// starts empty.
        /// </summary>
        public override int GetHashCode()
        {
            return TemplateName.GetHashCode();
        }

        private readonly string _testTemplateNodeName = "testTemplate";
        private readonly string _testSettingsNodeName = "testSettings";
        private readonly string _notesNodeName = "notes";
        private readonly string _versionAttributeName = "version";
        private string _templateName = string.Empty;
        private TestSettingCollection _testSettingList = new TestSettingCollection();
        private string _notes = string.Empty;

        public TestTemplate()
        {
        }

        public TestTemplate(string templateName)
        {
            TemplateName = templateName;
        }

        public string TemplateName
        {
            get
            {
                return _templateName;
            }

            // Null throws NullReferenceException and more than 60 characters throws
            // ArgumentOutOfRangeException; the one-argument constructor and ParseXmlNode both pass
            // through this check.
            set
            {
                if (value == null)
                {
                    throw new NullReferenceException();
                }

                if (value.Length > TemplateNameMaxLength)
                {
                    throw new ArgumentOutOfRangeException();
                }

                _templateName = value;
            }
        }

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

        public static int TemplateNameMaxLength { get { return 60; } }

        public TestSettingCollection TestSettingList
        {
            get { return _testSettingList; }
            set { _testSettingList = value; }
        }

        public static int NotesMaxLength { get { return 32000; } }

        /// <summary>
        /// Layout version written by ToXmlNode; the reader accepts only "1".
        /// </summary>
        private static string _objectVersion = "1";

        /// <summary>
        /// Parses a version-one testTemplate element into this instance; any other version,
        /// including a missing attribute, throws ArgumentOutOfRangeException. Settings are appended
        /// to the existing list, so parsing twice into one instance duplicates them.
        /// </summary>
        public void ParseXmlNode(XmlNode root)
        {
            if (root == null)
            {
                throw new ArgumentNullException();
            }

            string version = ((XmlElement)root).GetAttribute(_versionAttributeName);

            if (version == "1")
            {
                XmlNode node = null;

                // The template name is stored in a child element named like the root,
                // testTemplate, which is what ToXmlNode writes.
                node = root.SelectSingleNode(_testTemplateNodeName);
                if (node != null)
                {
                    TemplateName = node.InnerText;
                }

                // Each testSetting under the testSettings wrapper becomes a new TestSetting parsed
                // on its own, kept in document order; with no wrapper the node list is empty and
                // nothing is added.
                XmlNodeList testSettingNodeList = root.SelectNodes("testSettings/testSetting");
                if (testSettingNodeList != null)
                {
                    foreach (XmlNode testSettingNode in testSettingNodeList)
                    {
                        TestSetting tempTestSetting = new TestSetting();
                        tempTestSetting.ParseXmlNode(testSettingNode);
                        TestSettingList.Add(tempTestSetting);
                    }
                }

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
        /// Builds a detached testTemplate element owned by document for the caller to insert, with
        /// the name, the settings wrapper and the notes as its children.
        /// </summary>
        public XmlNode ToXmlNode(XmlDocument document)
        {
            XmlNode node = document.CreateNode(XmlNodeType.Element, _testTemplateNodeName, null);
            ((XmlElement)node).SetAttribute(_versionAttributeName, _objectVersion);

            XmlElement testTemplateNameElement = document.CreateElement(_testTemplateNodeName);
            testTemplateNameElement.InnerText = TemplateName;
            node.AppendChild(testTemplateNameElement);

            testTemplateNameElement = document.CreateElement(_testSettingsNodeName);
            for (int i = 0; i < TestSettingList.Count; i++)
            {
                TestSetting testTempSetting = TestSettingList[i];

                // Append to TestTemplate Node
                testTemplateNameElement.AppendChild(testTempSetting.ToXmlNode(document));
                // Appending the same wrapper on every pass moves it back to the end rather than
                // adding a copy, so it appears once; with an empty list it is never appended and
                // the output has no testSettings element.
                node.AppendChild(testTemplateNameElement);
            }

            XmlElement notesElement = document.CreateElement(_notesNodeName);
            notesElement.InnerText = Notes;
            node.AppendChild(notesElement);

            return node;
        }
    }
}
