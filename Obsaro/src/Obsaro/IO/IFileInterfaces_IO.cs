/*
 * Adds copy/move, merge and report capabilities on top of IFileHandler. CanMerge and CanReport
 * return bool, so a caller can test a descriptor array before acting on it.
 */
namespace Obsaro.IO
{
    public interface ICopyMoveFileHandler : IFileHandler
    {
        #region Interface

        bool HandleMoveCopy(IFileDescriptor[] aoSourceFiles, string sDestinationPath, object oTag);

        #endregion
    }

    public interface IMergeFileHandler : IFileHandler
    {
        #region Interface

        bool CanMerge(IFileDescriptor[] aoFiles);
        void MergeFiles(IFileDescriptor[] aoFiles);

        #endregion
    }

    public interface IReportFileHandler : IFileHandler
    {
        #region Interface

        bool CanReport(IFileDescriptor[] aoFiles);

        #endregion    
    }
}
