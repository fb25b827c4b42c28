/*
 * Declares a contract with a single parameterless SetReferences call.
 */
namespace Obsaro.FormulaEngine
{
  public interface ISetReferences
  {
    void SetReferences();
  }
}
