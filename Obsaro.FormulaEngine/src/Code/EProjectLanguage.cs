/*
 * Names the two source languages a project can generate code in, C# or VB.
 */
namespace Obsaro.FormulaEngine.Code {
	public enum EProjectLanguage
	{
		CSharp = 0,
		/// <summary>
		/// VB takes the implicit value 1.
		/// </summary>
		VB
	}
}
