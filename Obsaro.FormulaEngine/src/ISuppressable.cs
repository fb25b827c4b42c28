/*
 * Declares a contract exposing a readable and writable Suppressed flag.
 */
namespace Obsaro.FormulaEngine
{
	public interface ISuppressable
	{
	  bool Suppressed { get; set; }

	}
}
