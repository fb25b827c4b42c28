/*
 * Holds TestTemplate objects in a typed list and moves them to and from an XML file. Save builds a
 * document with a UTF-8 declaration and a testTemplates root element, appending each template's
 * own ToXmlNode output in list order. Load does the reverse, creating one TestTemplate per
 * testTemplate child and letting ParseXmlNode fill it. Sort orders the list in place by
 * TemplateName through the private comparer, and FindTestTemplate looks up a template by its name.
 */
using System;
using System.Xml;

namespace Obsaro.SFRA6DataModel.model.OldSFRAModel.TestModels
{
    public class TestTemplateCollection : System.Collections.CollectionBase
    {
        public TestTemplateCollection()
        {
        }

        /// <summary>
        /// Reorders the list in place in ascending TemplateName order, so "Alpha" comes before
        /// "Beta".
        /// </summary>
        public void Sort()
        {
            System.Collections.IComparer comparer = new AscendingTemplateSorter();
            this.InnerList.Sort(comparer);
        }

        /// <summary>
        /// Returns the first template whose name compares equal under a culture-sensitive,
        /// case-sensitive comparison. Returns null when nothing matches or when the name is null or
        /// empty.
        /// </summary>
        public TestTemplate FindTestTemplate(String templateName)
        {
            TestTemplate testTemplate = null;
            if (templateName != null && templateName.Length > 0)
            {
                foreach (TestTemplate template in List)
                {
                    if (String.Compare(template.TemplateName, templateName) == 0)
                    {
                        testTemplate = template;
                        break;
                    }
                }
            }
            return testTemplate;
        }

        public TestTemplate this[int index]
        {
            get { return (TestTemplate) this.List[index]; }
            set { this.List[index] = value; }
        }

        /// <summary>
        /// Returns the zero-based index at which the template was added.
        /// </summary>
        public int Add(TestTemplate template)
        {
            return List.Add(template);
        }

        public void Insert(int index, TestTemplate template)
        {
            List.Insert(index, template);
        }

        public void Remove(TestTemplate template)
        {
            List.Remove(template);
        }

        public bool Contains(TestTemplate template)
        {
            return List.Contains(template);
        }

        public void Save(String filename)
        {
            if (filename == null || filename.Length == 0)
                throw new ArgumentException();

            XmlDocument doc = new XmlDocument();
            XmlDeclaration declaration = doc.CreateXmlDeclaration("1.0", System.Text.Encoding.UTF8.HeaderName, null);
            doc.AppendChild(declaration);

            XmlElement rootNode = doc.CreateElement("testTemplates");
            doc.AppendChild(rootNode);

            // Children are written in the current list order, so calling Sort first gives
            // name-ordered output.
            for (int i = 0; i < List.Count; i++)
                rootNode.AppendChild(((TestTemplate) List[i]).ToXmlNode(doc));

            doc.Save(filename);
        }

        public static TestTemplateCollection Load(String filename)
        {
            if (filename == null || filename.Length == 0)
                throw new ArgumentException();

            TestTemplateCollection templates = new TestTemplateCollection();

            XmlDocument doc = new XmlDocument();
            // With no resolver set, external DTDs and entities that the file references are not
            // fetched.
            doc.XmlResolver = null;
            doc.Load(filename);
            // The // path matches the first testTemplates element at any depth, not only the
            // document root.
            XmlNode rootNode = doc.SelectSingleNode("//testTemplates");

            // A file without that element gives an empty collection rather than an error.
            if (rootNode != null)
            {
                // Only direct testTemplate children of that element are read, and deeper ones are
                // ignored.
                XmlNodeList suiteNodeList = rootNode.SelectNodes("testTemplate");
                foreach (XmlNode templateNode in suiteNodeList)
                {
                    TestTemplate template = new TestTemplate();
                    template.ParseXmlNode(templateNode);

                    templates.Add(template);
                }
            }

            return templates;
        }

        private class AscendingTemplateSorter : System.Collections.IComparer
        {
            #region IComparer Members

            /// <summary>
            /// Orders by TemplateName and returns a negative, zero or positive value from
            /// CompareTo.
            /// </summary>
            public int Compare(object x, object y)
            {
                String tx = ((TestTemplate) x).TemplateName;
                String ty = ((TestTemplate) y).TemplateName;

                return tx.CompareTo(ty);
            }

            #endregion
        }
    }
}
