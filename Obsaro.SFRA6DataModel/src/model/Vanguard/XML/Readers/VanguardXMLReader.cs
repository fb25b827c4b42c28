/*
 * File reader for Vanguard XML exports. Read deserializes the file through
 * VanguardXMLModel.Deserialize into oImportDataModel. ConvertToSFRA reads only when no model is
 * loaded or a new list is given, then converts the stored model with
 * SFRADataModel.ConvertVanguardXMLToSFRA.
 */
using static Obsaro.SFRA6DataModel.model.FRAXModel.FraxDataModel;
using System.Collections.Generic;
using System.Windows.Forms;
using Obsaro.IO;


namespace Obsaro.SFRA6DataModel.model.Vanguard.XML.Readers
{
    public class VanguardXMLReader :IFileReader
    {
        public VanguardXMLModel oImportDataModel { get; private set; }
        public string sFileName = "";
        public VanguardXMLReader()
        {
        }
        public VanguardXMLReader(string FileName)
        {
            sFileName = FileName;
        }


        public ISFRAImportModel Read(string fileName = "")
        {
            sFileName = fileName == "" ? sFileName : fileName;
            // If both the argument and the stored name are empty, null is returned and the stored
            // model is kept.
            if (sFileName == "")
                return null;
            // Deserialize returns null on any failure, which clears the stored model so that the
            // next ConvertToSFRA reads again.
            return oImportDataModel = VanguardXMLModel.Deserialize(sFileName);
        }

        public SFRADataModel ConvertToSFRA(List<string> fileName = null, EApparatus eApparatus = EApparatus.M4100)
        {
            // Only the first list entry is used; an empty list throws.
            sFileName = fileName == null ? sFileName : fileName[0];
            // Once a model is loaded it is reused. A new file name here triggers a
            // re-read.
            if (this.oImportDataModel == null || fileName != null)
                this.Read();
            SFRADataModel oSFRA = null;

            if ((oSFRA = SFRADataModel.ConvertVanguardXMLToSFRA(this.oImportDataModel, eApparatus)) == null)
                return null;
            return oSFRA;


        }
    }
}
