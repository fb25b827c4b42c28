/*
 * Declares optional capabilities a file handler can add, each acting on an array of
 * IFileDescriptor so that one call covers a whole selection. All but IWebServicesFileHandler
 * extend IFileHandler, so implementing one of them also means supplying the base open, report,
 * enqueue and e-mail members. The bool-returning methods let a caller check before acting, or
 * learn how the call turned out.
 */
namespace Obsaro.IO
{
    public interface ICloneFileHandler : IFileHandler
    {
        #region Interface

        void HandleCloneFile(IFileDescriptor[] aoSourceFiles);

        #endregion
    }

    public interface IDTAWebUploadHandler : IFileHandler
    {
        #region Interface

        bool CanUploadToDTAWeb(IFileDescriptor[] aoFiles);

        #endregion
    }

    public interface IFileColumnEditHandler : IFileHandler
    {
        #region Interface

        bool HandleFileColumnEdit(IFileDescriptor[] aoSourceFiles);

        #endregion
    }

    public interface IFileColumnEditor : IFileHandler
    {
        #region Interface

        void EditColumn(IFileDescriptor[] aoFiles, int ixColumn, string sNewValue);

        #endregion
    }

    public interface IFileListChangedHandler : IFileHandler
    {
        #region Interface

        void HandleFileListChanged(IFileDescriptor[] aoTopFolderFiles, IFileDescriptor[] aoSubfolderFiles, object oTag);
        
        #endregion
    }
    public interface IWebServicesFileHandler
    {
        #region Interface

        void UploadFilesToWebService(IFileDescriptor[] aoFiles);
        void DownloadFilesFromWebService(IFileDescriptor[] aoFiles);

        #endregion
    }
}
