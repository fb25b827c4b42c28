/*
 * Two plain data holders: the metadata of one SFRA trace, including asset, file names, timestamps,
 * location and serial number, and the test notes attached to it. Every string starts as empty
 * rather than null, and both timestamps start at DateTime.MinValue.
 */
using System;
using System.Xml.Serialization;


namespace Obsaro.SFRA6DataModel
{
    public class SFRAMetaData
    {
        /// <summary>
        /// This is created with the metadata, so SFRATestNote is never null on a new instance.
        /// </summary>
        public SFRATestNotes SFRATestNote { get; set; } = new SFRATestNotes();
        public string AssetIdentifier { get; set; } = string.Empty;
        public string TraceFilename { get; set; } = string.Empty;
        public DateTime SessionDateTime_UTC { get; set; } = DateTime.MinValue;
        public DateTime TestTimeStamp { get; set; } = DateTime.MinValue;
        public string ImportedFileName { get; set; } = string.Empty;
        public string Location { get; set; } = string.Empty;
        public string SerialNumber { get; set; } = string.Empty;
    }

    public class SFRATestNotes
    {
        /// <summary>
        /// Sequence has no initializer and starts at 0.
        /// </summary>
        public int Sequence { get; set; }
        public string TestIdentifier { get; set; } = string.Empty;
        public string LtcNote { get; set; }  = string.Empty;
        public string DetcNote { get; set; } = string.Empty;
        public string TestEquipmentNote { get; set; } = string.Empty;
        public string TestSetupNote { get; set; } = string.Empty;
        public string TestOrganizationNote { get; set; } = string.Empty;
        public string TestTemplateField { get; set; } = string.Empty;
    }
}
