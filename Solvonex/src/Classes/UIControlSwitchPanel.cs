/*
 * Switch panel user-interface setting, a single mouse control style, built on UIControl. The
 * setter passes each value to PropertyUpdateDefault. It then stores the value and announces it
 * through DoPropertyChange only when it changed. The private ShouldSerialize and Reset methods
 * forward designer requests to the base by property name.
 */
using Solvonex.Interfaces;
using Solvonex.Types;
using System.ComponentModel;

namespace Solvonex.Classes
{
	[Description("Contains properties to control the switchpanels's user interface characteristics.")]
	public sealed class UIControlSwitchPanel : UIControl 
	{
		///-----------------------------------------------------------------------------
		/// Data
		///-----------------------------------------------------------------------------
		private MouseControlStyleSwitchPanel m_MouseControlStyle;

		protected override string GetPlugInTitle()
		{
			return "UI Control";
		}

		protected override string GetPlugInClassName()
		{
			return "Solvonex.Design.UIControlSwitchPanelEditorPlugIn";
		}

		public UIControlSwitchPanel()
			: base()
		{
			DoCreate();
		}

		///-----------------------------------------------------------------------------
		/// Methods
		///-----------------------------------------------------------------------------
		private bool ShouldSerializeMouseControlStyle()
		{
			// The designer finds this by its name through reflection. It must keep the name
			// ShouldSerialize plus the property name, even though nothing in this class calls it.
			return (PropertyShouldSerialize("MouseControlStyle"));
		}

		private void ResetMouseControlStyle()
		{
			PropertyReset("MouseControlStyle");
		}

		///-----------------------------------------------------------------------------
		/// Properties
		///-----------------------------------------------------------------------------
		[
		RefreshProperties(RefreshProperties.All),
		Description("Specifies how the user can use the mouse to move the pointer.")
		]
		public MouseControlStyleSwitchPanel MouseControlStyle
		{
			get { return m_MouseControlStyle; }
			set
			{
				// PropertyUpdateDefault runs before the equality test, so the base sees every
				// assigned value, including an unchanged one.
				PropertyUpdateDefault("MouseControlStyle", value);
				if (MouseControlStyle != value)
				{
					m_MouseControlStyle = value;
					DoPropertyChange(this, "MouseControlStyle");
				}
			}
		}

	}  //end class
}
