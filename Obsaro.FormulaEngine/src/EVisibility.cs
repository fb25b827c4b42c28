/*
 * Lists three visibility levels, numbered zero to two, starting at Local.
 */
namespace Obsaro.FormulaEngine
{
	public enum EVisibility
	{
		Local = 0,
		RelayFunctions = 1,
		Public = 2
	}
}
