/*
 * Writes an SfraData model to an XML file. Save checks the file name, puts the points in ascending
 * frequency order, then builds an sfraData root holding a version attribute. Under it go one child
 * per descriptive section, each produced by that section's own ToXmlNode, and finally the
 * measurement points from DataToXmlNode. If the order has to be flipped, the model itself is
 * reversed in place, so the caller's SfraData keeps the new order after saving.
 */
using Obsaro.SFRA6DataModel.model;
using Obsaro.SFRA6DataModel.model.OldSFRAModel;
using System;
using System.Text;
using System.Xml;

namespace Obsaro.SFRA6DataModel.model.OldSFRAModel.Writers
{
    using TransformerNameplate = Obsaro.SFRA6DataModel.model.OldSFRAModel.EquipmentModels.TransformerNameplate;
    public class SFRAWriter
    {
        public string FileName { get; set; }
        public SfraData SFRADataModel { get; set; }

        public SFRAWriter(String filename, SfraData sfraData)
        {
            this.FileName = filename;
            this.SFRADataModel = sfraData;
        }

        public void Save()
        {
            // Rejects a null or empty name before the model is touched or reversed.
            if (FileName == null || FileName.Length == 0)
            {
                throw new System.ArgumentException();
            }

            //check if we have to reverse the frequencies - for xml order frequency should be ascending
            if (SFRADataModel.GetValue(ESelector.Frequency, 0) > SFRADataModel.GetValue(ESelector.Frequency, 1))
            {
                // Order is judged from the first two frequency samples only; for example 2000
                // followed by 1000 triggers the in-place reversal.
                SFRADataModel.ReverseData();
            }

            //create xml document
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = doc.CreateXmlDeclaration("1.0", Encoding.UTF8.HeaderName, null);
            doc.AppendChild(xmldecl);
            //root element
            XmlElement root = doc.CreateElement("sfraData");
            // Records the model's object version on the root element.
            root.SetAttribute("version", SfraData._objectVersion.ToString());
            doc.AppendChild(root);
            //transformer
            root.AppendChild(SFRADataModel.Transformer.ToXmlNode(doc));
            //Location
            root.AppendChild(SFRADataModel.Location.ToXmlNode(doc));
            //test organization
            root.AppendChild(SFRADataModel.TestOrganization.ToXmlNode(doc));
            //test equipment
            root.AppendChild(SFRADataModel.TestEquipment.ToXmlNode(doc));
            //testSetup
            root.AppendChild(SFRADataModel.TestSetup.ToXmlNode(doc));
            //data
            root.AppendChild(DataToXmlNode(doc));

            // XmlDocument.Save writes to the path and replaces any existing file with the same
            // name.
            doc.Save(FileName);



        }

        /// <summary>
        /// Emits one "d" element per frequency sample, with text of the form
        /// "frequency,magnitude,phase", e.g. "1000,-3.5,45".
        /// </summary>
        private XmlNode DataToXmlNode(XmlDocument document)
        {
            XmlNode root = document.CreateNode(XmlNodeType.Element, "data", null);
            StringBuilder sb = new StringBuilder();
            XmlElement element;
            // The loop is bounded by the Frequency array, so NormalData.Magnitude and
            // NormalData.Phase must be at least as long.
            for (int i = 0; i < SFRADataModel.TestDataPoints.Frequency.Length; i++)
            {
                element = document.CreateElement("d");
                // Invariant culture keeps the decimal point a dot whatever the machine locale, so
                // the commas stay unambiguous as field separators.
                string sFreq = SFRADataModel.TestDataPoints.Frequency[i].ToString(System.Globalization.CultureInfo.InvariantCulture);
                string sMag = SFRADataModel.TestDataPoints.NormalData.Magnitude[i].ToString(System.Globalization.CultureInfo.InvariantCulture);
                string sPhase = SFRADataModel.TestDataPoints.NormalData.Phase[i].ToString(System.Globalization.CultureInfo.InvariantCulture);
                element.InnerText = $"{sFreq},{sMag},{sPhase}";
                root.AppendChild(element);
            }
            return root;
        }
    }
}
