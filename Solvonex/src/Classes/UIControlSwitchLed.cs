/*
 * Gives the LED switch a UI settings object with no properties of its own. It only supplies the
 * editor title and type name and calls DoCreate on construction.
 */
using Solvonex.Interfaces;
using Solvonex.Types;
using System.ComponentModel;

namespace Solvonex.Classes
{
	[Description("Contains properties to control the knob's user interface characteristics.")]
	public sealed class UIControlSwitchLed : UIControl 
	{
		protected override string GetPlugInTitle()
		{
			return "UI Control";
		}

		protected override string GetPlugInClassName()
		{
			return "Solvonex.Design.UIControlSwitchLedEditorPlugIn";
		}

		public UIControlSwitchLed()
			: base()
		{
			DoCreate();
		}

	}  //end class
}
