/*
 * Loads a Frameworx XML file through FraxDataModel.Deserialize and passes the model to the
 * SFRADataModel conversion factory. The file name and loaded model are cached on the instance, and
 * a failed load leaves the model null instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Obsaro.Util;
using Obsaro.IO;

namespace Obsaro.SFRA6DataModel.model.FRAXModel.Reader
{
    public class FraxReader : IFileReader
    {
        #region Properties

        public FraxDataModel.Frameworx oImportDataModel { get; private set; }

        #endregion

        #region Constructors
        public String sFileName = "";


        public FraxReader()
        {

        }

        /// <summary>
        /// Loads the file at construction; a read failure leaves oImportDataModel null.
        /// </summary>
        public FraxReader(String FileName)
        {
            this.sFileName = FileName;
            this.oImportDataModel = FraxDataModel.Deserialize(FileName);
        }

        #endregion

        #region Methods

        public SFRADataModel ConvertToSFRA(List<string>fileName = null, EApparatus eApparatus = EApparatus.TwoWindingTransformer)
        {
            // Only the first entry of the list is used, and an empty list throws
            // ArgumentOutOfRangeException.
            this.sFileName = fileName == null ? this.sFileName : fileName[0];
            // An already loaded model is kept unless a new file name is given.
            if (this.oImportDataModel == null || fileName != null)
            {
                this.Read();
            }
            SFRADataModel ImportedSFRADataModel;
            if ((ImportedSFRADataModel = SFRADataModel.ConvertMeggerFraxSFRAObjectFactory(this.oImportDataModel, eApparatus)) != null)
            {
                return ImportedSFRADataModel;
            }
            else
            {
                return null;
            }
        }

        public ISFRAImportModel Read(String fileName = "")
        {
            // An empty argument means reuse the stored name. When that is also empty, nothing is
            // read and the cached model is left unchanged.
            this.sFileName = fileName == "" ? this.sFileName : fileName;

            if (this.sFileName == "")
            {
                return null;
            }

            return this.oImportDataModel = FraxDataModel.Deserialize(sFileName);
        }

        #endregion
    }
}
