/*
 * Typed list of TestSetting objects on top of CollectionBase, with XML persistence. Save writes a
 * UTF-8 declaration and a testSettings root, then appends one node per item, built by that item's
 * ToXmlNode, in list order. Load reverses this by parsing each testSetting node into a fresh
 * TestSetting through ParseXmlNode. The two methods agree only on these element names.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Xml;

#endregion

namespace Obsaro.SFRA6DataModel.model.OldSFRAModel.TestModels
{
    public class TestSettingCollection : CollectionBase
    {
        public TestSettingCollection()
            : base()
        {
        }

        /// <summary>
        /// Getter casts the stored object, so it returns items in their list order, for example
        /// index 0 is the first item added or loaded.
        /// </summary>
        public TestSetting this[int index]
        {
            get { return (TestSetting) List[index]; }
            set { List[index] = value; }
        }

        /// <summary>
        /// Returns the zero-based position the item was stored at, as reported by the underlying
        /// list.
        /// </summary>
        public int Add(TestSetting setting)
        {
            return List.Add(setting);
        }

        public void Insert(int index, TestSetting setting)
        {
            List.Insert(index, setting);
        }

        public void Remove(TestSetting setting)
        {
            List.Remove(setting);
        }

        public bool Contains(TestSetting setting)
        {
            return List.Contains(setting);
        }

        /// <summary>
        /// A null or empty filename throws ArgumentException before any XML is built; any existing
        /// file at that path is overwritten.
        /// </summary>
        public void Save(string filename)
        {
            if (filename == null || filename.Length == 0)
            {
                throw new System.ArgumentException();
            }

            XmlDocument xmlDoc = new XmlDocument();
            XmlDeclaration xmlDeclaration =
                xmlDoc.CreateXmlDeclaration("1.0", System.Text.Encoding.UTF8.HeaderName, null);
            xmlDoc.AppendChild(xmlDeclaration);

            XmlElement root = xmlDoc.CreateElement("testSettings");
            xmlDoc.AppendChild(root);

            for (int i = 0; i < List.Count; i++)
            {
                XmlNode testSetting = ((TestSetting) (List[i])).ToXmlNode(xmlDoc);
                root.AppendChild(testSetting);
            }

            xmlDoc.Save(filename);
        }

        /// <summary>
        /// Returns an empty collection when the file has no testSettings element anywhere.
        /// </summary>
        public static TestSettingCollection Load(string filename)
        {
            if (filename == null || filename.Length == 0)
            {
                throw new System.ArgumentException();
            }

            TestSettingCollection settingCollection = new TestSettingCollection();

            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external resources referenced by the file, such as DTDs, are not
            // fetched while loading.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(filename);

            TestSetting testSetting;

            // Load all of the TestSetting elements from the file and stuff them into TestSettings Elements
            XmlNode root = xmlDoc.SelectSingleNode("//testSettings");
            if (root != null)
            {
                // Only direct children named testSetting are read; other child elements are
                // ignored.
                foreach (XmlNode settingNode in root.SelectNodes("testSetting"))
                {
                    testSetting = new TestSetting();
                    testSetting.ParseXmlNode(settingNode);

                    settingCollection.Add(testSetting);
                }
            }

            return settingCollection;
        }
    }
}
