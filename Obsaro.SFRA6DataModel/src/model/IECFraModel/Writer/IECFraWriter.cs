/*
 * Holds a target path and an IECFraFile given at construction and writes them with
 * IECFraModel.Serialize when WriteFile is called; WriteFile returns nothing, so a failed write is
 * visible only as console output.
 */
namespace Obsaro.SFRA6DataModel.model.IECFraModel.Writer
{
    class IECFraWriter
    {
        #region Properties
        private string m_sFilename;
        private IECFraModel.IECFraFile m_oIECDataModel;
        #endregion

        #region Constructor
        public IECFraWriter(string fileName, IECFraModel.IECFraFile oIECDataModel)
        {
            m_sFilename = fileName;
            m_oIECDataModel = oIECDataModel;
        }
        #endregion
        
        #region Methods
        public void WriteFile()
        {
            IECFraModel.Serialize(m_sFilename, m_oIECDataModel);
        }
        #endregion
    }
}
