/*
 * Switch toggle user-interface setting, one mouse control style, layered on UIControl. The setter
 * reports each value to PropertyUpdateDefault. It then stores the value and calls DoPropertyChange
 * only if the style actually changed. The private ShouldSerialize and Reset methods hand the
 * designer's requests to the base under the property's name.
 */
using Solvonex.Interfaces;
using Solvonex.Types;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Solvonex.Classes
{
	public sealed class UIControlSwitchToggle : UIControl 
	{
		///-----------------------------------------------------------------------------
		/// Data
		///-----------------------------------------------------------------------------
		private MouseControlStyleSwitchToggle m_MouseControlStyle;

		protected override string GetPlugInTitle()
		{
			return "UI Control";
		}

		protected override string GetPlugInClassName()
		{
			return "Solvonex.Design.UIControlSwitchToggleEditorPlugIn";
		}

		public UIControlSwitchToggle()
			: base()
		{
			DoCreate();
		}

		///-----------------------------------------------------------------------------
		/// Methods
		///-----------------------------------------------------------------------------
		private bool ShouldSerializeMouseControlStyle()
		{
			// This is located by name through reflection, so it stays private yet still controls
			// whether MouseControlStyle is written out.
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
		public MouseControlStyleSwitchToggle MouseControlStyle
		{
			get { return m_MouseControlStyle; }
			set
			{
				// PropertyUpdateDefault is reached even when the assigned style equals the current
				// one.
				PropertyUpdateDefault("MouseControlStyle", value);
				if (MouseControlStyle != value)
				{
					m_MouseControlStyle = value;
					DoPropertyChange(this, "MouseControlStyle");
				}
			}
		}

	}  
}
