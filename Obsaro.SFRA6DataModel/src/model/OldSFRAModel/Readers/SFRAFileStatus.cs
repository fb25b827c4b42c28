/*
 * Read outcome codes for an SFRA file; FileNotRead at 0 is the default.
 */
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel.model.OldSFRAModel.Readers
{
    public enum SFRAFileStatus
    {
        FileNotRead,
        FileNotFound,
        CorruptFile,
        XMLStructureFailure
    }
}
