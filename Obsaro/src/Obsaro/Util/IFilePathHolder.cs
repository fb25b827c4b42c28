/*
 * Exposes a readable and writable file path string on implementers.
 */
namespace Obsaro.Util
{
    public interface IFilePathHolder
    {
        #region Interface
        string FilePath { get; set; }

        #endregion
    }
}
