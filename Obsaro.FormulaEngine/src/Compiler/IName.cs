/*
 * Declares a contract for objects exposing a read-only name.
 */
namespace Obsaro.FormulaEngine.Compiler
{
  public interface IName
  {
    string Name
    {
      get;
    }
  }
}
