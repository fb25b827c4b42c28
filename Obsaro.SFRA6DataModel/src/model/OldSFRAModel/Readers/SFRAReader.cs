using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using log4net;
using Obsaro.SFRA6DataModel.model.OldSFRAModel.Readers;

namespace Obsaro.SFRA6DataModel.model.OldSFRAModel.Readers
{
    using TransformerNameplate = Obsaro.SFRA6DataModel.model.OldSFRAModel.EquipmentModels.TransformerNameplate;
    /// <summary>
    /// This class reads an SFRA XML file and parses the data parameters for display
    /// </summary>
    public class SFRAReader : IFileReader
    {
        /// <summary>
        /// Constructor
        /// Sets the input variable filename
        /// </summary>
        /// <param name="filename"></param>
        public SFRAReader(string filename = "")
        {
            // Accepts an empty name so the path can be supplied later through sFileName or Read.
            sFileName = filename;
        }

        /// <summary>
        /// Using this method in order to override the Encoding property for Xml File
        /// </summary>
        /// <returns></returns>
        public SfraData LoadXML()
        {
            // Goes through SfraData.Deserialize instead of the XmlDocument parsing in Load, so the
            // version switch and its fix-ups below are not applied here.
            return SfraData.Deserialize(sFileName, true);
        }

        /// <summary>
        /// This function gets all of the nodes from an SFRA XML file that will be
        /// used in generating the report.
        /// The file is loaded and parse starting at the root node.
        /// </summary>
        /// <returns> The loaded SFRA data </returns>
        public SfraData Load()
        {
            // The check below accepts the bare file name looked up one directory above the given
            // path, but the load further down still uses the path as given.
            var file = sFileName;
			var sfra = new SfraData();
            if (!CheckValidFilename(file))
            {
                System.Resources.ResourceManager rm = new System.Resources.ResourceManager(sfra.GetType());
                var msgFormat = LocalizedStrings.SR.ErrorNullEmptyFilename;
                string strMsg = rm.GetString("Error.NullEmptyFilename");

                // Only this fixed text reaches the caller; the localized strings fetched just
                // above are not used in the exception.
                throw new System.ArgumentException("Please supply a valid Filename");
            }

            var document = new XmlDocument();
            try
            {
            // Only XmlException is turned into FileLoadException; a missing file or an I/O error
            // passes through to the caller unchanged.
            document.Load(file);
            }
            catch (XmlException xmlException)
            {
                Console.WriteLine(xmlException.ToString());
                throw new FileLoadException();
            }

            // Read the root node for each element for that page
            XmlNode root = document.SelectSingleNode("//sfraData");
            if (root != null)
            {
                // Check for old version (versions 1 and 2)
                string oldversion = ((XmlElement) root).GetAttribute("version");
                // Any version attribute other than "1", "2" or "3", including a missing one (which
                // reads as empty), ends the load with "Unknown Version.".
                switch (oldversion)
                {
                    // Read the root node elements for each element for that page if version is one
                    case "1":
                        ReadInformationForVersionOne(sfra, root);
                    break;

                    // Read the root node elements for each element for each version if node if version is two
                    case "2":
                        // Version 2 is only different in the results format, so the version 1 will work.
                        ReadInformationForVersionOne(sfra, root);
                        // Version 2 differs only in the results format, so after the shared
                        // version 1 read this step has nothing left to do.
                        ReadInformationForVersionTwo();
                    break;
                    // Read the root node elements for each element for that page if version is three
                    case "3":
                        ReadInformationForVersionThree(sfra, root);
                    break;
                    default:
                         throw new FileLoadException("Unknown Version.");
                }
				// Ordinal comparison with "3"; versions 1 and 2 get flagged so the caller can tell
				// the data came from an older layout.
				if ( string.Compare(oldversion, _objectVersion) != 0 )
				{
				 sfra.PreviousFileVersion = true;
				}
                // Filename is set only on success; every failure path throws before reaching it.
                sfra.Filename = file;
            }
            else
            {
                throw new FileLoadException();
            }
            return sfra;
        }

        /// <summary>
        /// This function gets all of the nodes from an SFRA XML file that will be
        /// used in generating the report for version 3.
        /// Single results are only stored.
        /// Package information remained the same.
        /// </summary>
        /// <param name="sfra">The data container for the SFRA data</param>
        /// <param name="root">The root node of the XML structure</param>
        private void ReadInformationForVersionThree(SfraData sfra, XmlNode root)
        {
            // Same sections as version 1, but the input resistance read from testSetup is kept and
            // only corrected when the points are converted.
            XmlNode node;

            // Read the node for the transformer data
            node = root.SelectSingleNode("//sfraData/transformerNameplate");
            if (node != null)
            {
                sfra.Transformer.ParseXmlNode(node);
            }

            // Read the node for the location data
            node = root.SelectSingleNode("//sfraData/apparatusLocation");
            if (node != null)
            {
                sfra.Location.ParseXmlNode(node);
            }

            // Read the node for the test organization data
            node = root.SelectSingleNode("//sfraData/testOrganization");
            if (node != null)
            {
                sfra.TestOrganization.ParseXmlNode(node);
            }

            // Read the node for the equipment data
            node = root.SelectSingleNode("//sfraData/testEquipment");
            if (node != null)
            {
                sfra.TestEquipment.ParseXmlNode(node);
            }

            // Read the node for the test setup data
            node = root.SelectSingleNode("//sfraData/testSetup");
            if (node != null)
            {
                sfra.TestSetup.ParseXmlNode(node);
            }

            // Read the node for the results data
            node = root.SelectSingleNode("//sfraData/data");
            if (node != null)
            {
                // Get the number of data nodes
                XmlNodeList nodes = node.SelectNodes("d");
                // Runs after testSetup is parsed so the conversion can see, and correct, the input
                // resistance that was read from the file.
                ConvertCSVDataToDoubleArray(sfra, nodes);
            }
        }

        /// <summary>
        /// Converts Comma delimited string into the individual data values for the SFRA object.  It also converts the frequency
        /// from DSP value to floating point value.
        /// </summary>
        /// <param name="sfra">The data container for the SFRA data</param>
        /// <param name="nodes">The nodes from the XML file</param>
        private void ConvertCSVDataToDoubleArray(SfraData sfra, XmlNodeList nodes)
        {
            // Keeps each raw point text alongside the parsed result, in file order, before any
            // reversal.
            sfra.DataList = new List<string>();

            // Get the input resistance
            double inputResistance = sfra.TestSetup.InputResistance;

            // Fix missing input resistance
            if (inputResistance < 1E-9) inputResistance = 50;

            // Fix came tank input resistance
            if (inputResistance <= 0.5) inputResistance = 50;
            // Anything at or below 0.5 ohm, zero and missing values included, is replaced with 50
            // and written back so later corrections use it.
            sfra.TestSetup.InputResistance = inputResistance;

            // Get the node count and initialize the object for that amount of points
            int numberOfNodes = nodes.Count;
            // Must be sized before SetSingleResult is called with indices 0..count-1.
            sfra.Initialize(numberOfNodes);

            // For each data point, add it to the list to display
            for (int iNode = 0; iNode < numberOfNodes; iNode++)
            {
                sfra.DataList.Add(nodes[iNode].InnerText);

                XmlNode node = nodes[iNode];
                SingleFrequencyResult results = DataParseXmlNode(iNode, node);
                sfra.SetSingleResult(results);
            }

            // If data is opposite order
            if (sfra.GetValue(ESelector.Frequency, 0) > sfra.GetValue(ESelector.Frequency, 1))
            {
               sfra.ReverseData();
            }

        }

        /// <summary>
        /// This function converts the consolidated format DSP frequency to a real frequency value
        /// </summary>
        /// <param name="frequency"></param>
        /// <returns></returns>
        private static double ConvertToActual(double frequency)
        {
            // Scales the frequency to a fraction of 100 MHz in 32-bit fixed point (2^32 steps),
            // then rounds to the nearest step. Example: 1000 Hz becomes 1000/1e8 * 2^32 ≈
            // 42949.67, rounded to 42950, which maps back to about 1000.0077 Hz.
            frequency = frequency / 100000000.0;
            frequency = frequency * 65536.0;
            frequency = frequency * 65536.0;
            ulong f = (ulong)(frequency + 0.5);
            // Keeps the low 32 bits, so a value at or above 100 MHz wraps around.
            f = f & 0xFFFFFFFF;
            // Check for zero
            if (f == 0)
            {
                // A frequency that rounds to step 0 becomes one step (about 0.023 Hz) so the
                // result is never zero.
                f = 1;
            }
            return (f / 65536.0 / 65536.0) * 100000000.0;
        }

        /// <summary>
        /// This function gets a single frequency result node parses it and returns the single frequency result object
        /// </summary>
        /// <param name="ixNode"></param>
        /// <param name="node"></param>
        /// <returns></returns>
        public SingleFrequencyResult DataParseXmlNode(int ixNode, XmlNode node)
        {
            // Each point is "frequency,gain,phase" written with invariant culture; fewer than
            // three fields throws IndexOutOfRangeException, and text that is not a number throws
            // FormatException.
            string[] strValues = node.InnerText.Split(',');
            // The stored frequency is snapped to the 32-bit step grid described in
            // ConvertToActual.
            double frequency = ConvertToActual( (Convert.ToDouble(strValues[0], System.Globalization.CultureInfo.InvariantCulture)));
            double gain = (Convert.ToDouble(strValues[1], System.Globalization.CultureInfo.InvariantCulture));
            double phase = (Convert.ToDouble(strValues[2], System.Globalization.CultureInfo.InvariantCulture)) ;

            return new SingleFrequencyResult(ixNode, frequency, gain, phase);
        }
        /// <summary>
        /// Handles the version 2 specifics of the XML file; nothing needs to be done.
        /// </summary>
        private void ReadInformationForVersionTwo()
        {
        }

        /// <summary>
        /// This function gets all of the nodes from an SFRA XML file that will be
        /// used in generating the report for version 1.
        /// Single results are only stored.
        /// Package information remained the same.
        /// </summary>
        /// <param name="sfra">The data container for the SFRA data</param>
        /// <param name="root">The root node of the XML structure</param>
        private void ReadInformationForVersionOne(SfraData sfra, XmlNode root)
        {
            XmlNode node;

            // Read the node for the transformer data
            node = root.SelectSingleNode("//sfraData/transformerNameplate");
            if (node != null)
            {
                sfra.Transformer.ParseXmlNode(node);
            }

            // Read the node for the location data
            node = root.SelectSingleNode("//sfraData/apparatusLocation");
            if (node != null)
            {
                sfra.Location.ParseXmlNode(node);
            }

            // Read the node for the test organization data
            node = root.SelectSingleNode("//sfraData/testOrganization");
            if (node != null)
            {
                sfra.TestOrganization.ParseXmlNode(node);
            }

            // Read the node for the equipment data
            node = root.SelectSingleNode("//sfraData/testEquipment");
            if (node != null)
            {
                sfra.TestEquipment.ParseXmlNode(node);
            }

            // Read the node for the test setup data
            node = root.SelectSingleNode("//sfraData/testSetup");
            if (node != null)
            {
                sfra.TestSetup.ParseXmlNode(node);
            }

            // Force to 50 so that results can be corrected
            sfra.TestSetup.InputResistance = 50;

            // Read the node for the results data
            node = root.SelectSingleNode("//sfraData/data");
            if (node != null)
            {
                // Get the number of data nodes
                XmlNodeList nodes = node.SelectNodes("d");
                int numberOfNodes = nodes.Count;
                sfra.Initialize(numberOfNodes);

                // For each data point, Parse the node and add it.
                for (int i = 0; i < numberOfNodes; i++)
                {
                    XmlNode subnode = nodes[i];
                    SingleFrequencyResult results = DataParseXmlNode(i, subnode);
                    sfra.SetSingleResult(results);
                }

                // If data is opposite order
                if (sfra.GetValue(ESelector.Frequency, 0) > sfra.GetValue(ESelector.Frequency, 1))
                {
                    sfra.ReverseData();
                }
            }
        }

        /// <summary>
        /// To Check if the Filename is valid for SFRA and Import
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private bool CheckValidFilename(string fileName)
        {
           // Also accepts the file name looked up in the parent of the file's directory. GetParent
           // returns null when the directory is a root, which makes this throw
           // NullReferenceException.
           return System.IO.File.Exists(fileName) || System.IO.File.Exists(Path.Combine(Directory.GetParent(Path.GetDirectoryName(fileName)).FullName, Path.GetFileName(fileName)));
        }

        #region IFileReader

        /// <summary>
        /// SFRA Data Model Object
        /// </summary>
        public SfraData oImportDataModel { get; private set; }

        /// <summary>
        /// Load Success flag
        /// </summary>
        public bool LoadSuccess { get; set; }

        /// <summary>
        /// Indicates the file status
        /// </summary>
        public SFRAFileStatus FileStatus { get; set; }

        /// <summary>
        /// Filename
        /// </summary>
        public string sFileName { get; set; } = "";

        /// <summary>
        /// Read the file to load the DataModel Object
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public ISFRAImportModel Read(string fileName="")
        {
            // An empty argument reuses the name given at construction; the file is read through
            // Deserialize, not through Load.
            sFileName = fileName == "" ? sFileName : fileName;
            //handle this at Interface
            if (sFileName == "")
            {
                return null;
            }
            return SfraData.Deserialize(sFileName, true);
        }

        /// <summary>
        /// Returns an SFRA DataModel object.
        /// </summary>
        /// <param name="fileNames">The list of file names that constitute an SFRA test</param>
        /// <returns>Creates and returns the appropriate SFRADataModel object </returns>
        public SFRADataModel ConvertToSFRA(List<string> fileNames = null, Obsaro.IO.EApparatus eApparatus = Obsaro.IO.EApparatus.TwoWindingTransformer)
        {
            List<SfraData> hoData = new List<SfraData>();
            // fileNames defaults to null, which reads the file named in sFileName; files that read
            // back as null, or as another model type, are skipped without notice.
            foreach (var fileName in fileNames ?? new List<string> { sFileName })
            {
                var enhancedModeldata = Read(fileName) as SfraData;
                if (enhancedModeldata != null)
                {
                    hoData.Add(enhancedModeldata);
                }
            }


            // Passes the files that were read; files that failed are simply missing from the list.
            return SFRADataModel.ConvertSFRAObjectFactory(hoData, eApparatus, false, 0);
        }
        #endregion

        /// <summary>
        /// Current version of the SFRA XML file format
        /// </summary>
        private static readonly string _objectVersion = "3";
    }

}
