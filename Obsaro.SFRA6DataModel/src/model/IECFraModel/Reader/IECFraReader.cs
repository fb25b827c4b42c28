/*
 * Loads an IEC XML file through IECFraModel.Deserialize and converts it with
 * SFRADataModel.ConvertIECXMLToSFRAObjectFactory. Unlike FraxReader, the constructor only records
 * the file name, so the first ConvertToSFRA or Read call does the loading.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Obsaro.Util;
using Obsaro.IO;
namespace Obsaro.SFRA6DataModel.model.IECFraModel.Reader
{
    public class IECFraReader : IFileReader
    {
        #region Properties

        public IECFraModel.IECFraFile oImportDataModel { get; private set; }

        private String sFileName;

        #endregion

        #region Constructors

        public IECFraReader(String FileName)
        {
            this.sFileName = FileName;
        }

        #endregion

        public SFRADataModel ConvertToSFRA(List<string> fileName = null, EApparatus eApparatus = EApparatus.TwoWindingTransformer)
        {
            // Only fileName[0] is used, and an empty list throws ArgumentOutOfRangeException.
            this.sFileName = fileName == null ? this.sFileName : fileName[0];
            // A model that is already loaded is reused unless a file name was just supplied.
            if (oImportDataModel == null || fileName != null)
            {
                this.Read();
            }

            // The factory takes a list of files, so the single model is wrapped in a one-element
            // list, and 0 is passed as its third argument.
            List<IECFraModel.IECFraFile> generalModel = new List<IECFraModel.IECFraFile>();
            generalModel.Add(oImportDataModel);

            SFRADataModel result = null;
            if ((result = SFRADataModel.ConvertIECXMLToSFRAObjectFactory(generalModel, eApparatus, 0)) != null)
            {
                return result;
            }
            else
            {
                return null;
            }
        }

        public ISFRAImportModel Read(String fileName = "")
        {
            // An empty argument keeps the stored name. A null stored name is not stopped by the
            // check below and is passed to Deserialize, which turns any failure into null.
            this.sFileName = fileName == "" ? this.sFileName : fileName;

            if (this.sFileName == "")
            {
                return null;
            }

            return oImportDataModel = IECFraModel.Deserialize(sFileName);
        }
    }
}
