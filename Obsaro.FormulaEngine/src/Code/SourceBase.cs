/*
 * Abstract base for sources that yield code text through ToSource.
 */
namespace Obsaro.FormulaEngine.Code
{
  using System;
  using IO = System.IO;

  /// <summary>
  /// Base class for source.
  /// </summary>
  [Serializable]
  public abstract class SourceBase
  {
    #region Properties

    /// <summary>
    /// Random name drawn once per instance at construction, without directory.
    /// </summary>
    public String TempFile { get; } = IO::Path.GetRandomFileName();

    #endregion

    #region Methods

    public abstract String ToSource();

    #endregion
  }
}
