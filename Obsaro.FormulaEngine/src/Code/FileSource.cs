namespace Obsaro.FormulaEngine.Code
{
  using System;
 
  /// <summary>
  /// Object that defines the source code of a file.
  /// </summary>
  [Serializable]
  public class FileSource: SourceBase
  {
    #region Properties

    public String Code { get; set; }

    #endregion

    #region Methods

    /// <summary>
    /// Returns the stored code as is, which may be null.
    /// </summary>
    public override string ToSource()
    {
      return this.Code;
    }

    #endregion
  }
}
