namespace BelreLio
{
  /// <summary>
  /// This interface serves as an abstraction between BelreLio APIs and
  /// localization bases.
  /// </summary>
  public interface ILocalizedStringProvider
  {
    /// <summary>
    /// Gets the value of the specified localized resource.
    /// </summary>
    /// <param name="sKey">The case-sensitive name of the resource to get.</param>
    /// <returns></returns>
    string GetString(string sKey);
  }
}
