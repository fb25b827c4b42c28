/*
 * Declares a contract for receiving a FormulaContext through SetContext.
 */
namespace Obsaro.FormulaEngine
{
  public interface IFormulaOwner
  {
    void SetContext(FormulaContext oContext);
  }
}
