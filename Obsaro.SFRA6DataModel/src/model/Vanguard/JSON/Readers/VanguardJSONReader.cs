/*
 * Reads a Vanguard JSON export into VanguardTest.VanguardJSONModel and converts it into an
 * SFRADataModel. Read stores both the path and the parsed model in this object. ConvertToSFRA can
 * replace the path with the first list entry, re-reads the file, and passes the stored model to
 * SFRADataModel.ConvertVanguardJSONToSFRA.
 */
using Obsaro.IO;
using static Obsaro.SFRA6DataModel.model.FRAXModel.FraxDataModel;
using System.Collections.Generic;
using System.IO;
using System.Web.Script.Serialization;

namespace Obsaro.SFRA6DataModel.model.Vanguard.JSON.Readers
{
    public class VanguardJSONReader : IFileReader
    {
        public VanguardTest.VanguardJSONModel oImportDataModel { get; private set; }
        public string sFileName = "";
        public VanguardJSONReader()
        {
        }
        public VanguardJSONReader(string FileName)
        {
            sFileName = FileName;
        }
        public void SetFileName(string fileName)
        {
            sFileName = fileName;
        }

        public SFRADataModel ConvertToSFRA(List<string> fileName = null, EApparatus eApparatus = EApparatus.M4100)
        {
            // Only the first list entry is used; an empty list throws.
            sFileName = fileName == null ? sFileName : fileName[0];
            if (sFileName != null)
                this.Read(sFileName);

            SFRADataModel oSFRA = null;

            if ((oSFRA = SFRADataModel.ConvertVanguardJSONToSFRA(this.oImportDataModel, eApparatus)) == null)
                return null;
            return oSFRA;
        }

        public ISFRAImportModel Read(string fileName = "")        
        {
            // An empty argument keeps the stored name. If both are empty, null is returned and
            // oImportDataModel keeps its earlier value.
            sFileName = fileName == "" ? sFileName : fileName;
            if (sFileName == "")
                return null;
            var stringToDeserialize = File.ReadAllText(sFileName);
            // The serializer's default length limit would reject long sweep files, so it is raised
            // to the maximum.
            var deserializer = new JavaScriptSerializer {MaxJsonLength = int.MaxValue};
            return oImportDataModel = deserializer.Deserialize<VanguardTest.VanguardJSONModel>(stringToDeserialize);
        }

    }
}
