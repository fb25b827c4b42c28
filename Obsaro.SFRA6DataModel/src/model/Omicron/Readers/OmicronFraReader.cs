/*
 * Reads an XML sweep file through OmicronFra.Deserialize and keeps both the file name and the
 * resulting model for later calls. ConvertToSFRA reads again only when nothing is cached or a name
 * list is passed, then passes the model to the SFRA factory.
 */
using System.Collections.Generic;
using Obsaro.IO;

namespace Obsaro.SFRA6DataModel.model.Omicron.Readers
{
    public class OmicronFraReader : IFileReader
    {
        public OmicronFra.OmicronFRAXMLModel oImportDataModel { get; private set; }
        public string sFileName = "";

        public OmicronFraReader() { }
        public OmicronFraReader(string FileName) { sFileName = FileName; }


        public ISFRAImportModel Read(string fileName = "")
        {
            // An empty argument keeps the name stored by the constructor or an earlier call.
            sFileName = (fileName == "") ? sFileName : fileName;


            if(sFileName == "")
            { 
                return null; 
            }
            return   oImportDataModel = OmicronFra.Deserialize(sFileName);
        }

        public SFRADataModel ConvertToSFRA(List<string> fileName = null, EApparatus eApparatus = EApparatus.Unknown)
        {
            // Only the first name in the list is used; the rest are ignored.
            sFileName = (fileName == null) ? sFileName : fileName[0];

            // A model loaded earlier is reused unless a new name is passed here.
            if(oImportDataModel == null || fileName != null)
            {
                Read();
            }

            SFRADataModel obuffer;
            // The factory result is returned as is, so a null from it also gives null here.
            if( (obuffer = SFRADataModel.ConvertOmicronFraToSFRAObjectFactory(oImportDataModel, eApparatus)) != null)
            {
                return obuffer;
            }
            return null;
        }
    }
}
