/*
 * Rotary switch user-interface settings: a mouse control style and three integer step sizes for
 * arrow keys, page keys and the mouse wheel. Each setter first passes the value to
 * PropertyUpdateDefault. Only when the value differs does it store the value and call
 * DoPropertyChange. The private ShouldSerialize and Reset pairs let the designer decide what to
 * write out and restore defaults, and they forward to the base by property name.
 */
using Solvonex.Interfaces;
using Solvonex.Types;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Solvonex.Classes
{
	public sealed class UIControlSwitchRotary : UIControl 
	{
		///-----------------------------------------------------------------------------
		/// Data
		///-----------------------------------------------------------------------------
		private MouseControlStyleSwitchRotary m_MouseControlStyle;

		/// <summary>
		/// The step sizes are integers, so only whole steps can be held; they stay 0 unless
		/// DoCreate sets them.
		/// </summary>
		private int m_StepSizeArrow;
		private int m_StepSizePage;
		private int m_StepSizeWheel;

		protected override string GetPlugInTitle()
		{
			return "UI Control";
		}

		protected override string GetPlugInClassName()
		{
			return "Solvonex.Design.UIControlSwitchRotaryEditorPlugIn";
		}

		public UIControlSwitchRotary()
			: base()
		{
			DoCreate();
		}

		///-----------------------------------------------------------------------------
		/// Methods
		///-----------------------------------------------------------------------------
		private bool ShouldSerializeMouseControlStyle()
		{
			// The designer calls this and ResetMouseControlStyle by name through reflection, and
			// the string literal has to match the property name.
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
		public MouseControlStyleSwitchRotary MouseControlStyle
		{
			get { return m_MouseControlStyle; }
			set
			{
				// This runs before the change test, so the base sees every assigned value, even
				// one that repeats the current style.
				PropertyUpdateDefault("MouseControlStyle", value);
				// The getter reads the stored field, so assigning the current style again raises
				// nothing.
				if (MouseControlStyle != value)
				{
					m_MouseControlStyle = value;
					DoPropertyChange(this, "MouseControlStyle");
				}
			}
		}

		private bool ShouldSerializeStepSizeArrow()
		{
			return (PropertyShouldSerialize("StepSizeArrow"));
		}

		private void ResetStepSizeArrow()
		{
			PropertyReset("StepSizeArrow");
		}

		/// <summary>
		/// Specifies the increment of the arrow step size.
		/// </summary>
        [
		RefreshProperties(RefreshProperties.All),
		Description("Specifies the increment of the arrow step size.")
		]
		public int StepSizeArrow
		{
			get { return m_StepSizeArrow; }
			set
			{
				PropertyUpdateDefault("StepSizeArrow", value);
				// Integer equality is exact, so setting 5 twice raises DoPropertyChange only on
				// the first assignment.
				if (StepSizeArrow != value)
				{
					m_StepSizeArrow = value;
					DoPropertyChange(this, "StepSizeArrow");
				}
			}
		}

		private bool ShouldSerializeStepSizePage()
		{
			return (PropertyShouldSerialize("StepSizePage"));
		}

		private void ResetStepSizePage()
		{
			PropertyReset("StepSizePage");
		}

		/// <summary>
		/// Specifies the increment of the page-key step size.
		/// </summary>
		[
		RefreshProperties(RefreshProperties.All),
        Description("Specifies the increment of the page-key step size.")
		]
		public int StepSizePage
		{
			get { return m_StepSizePage; }
			set
			{
				PropertyUpdateDefault("StepSizePage", value);
				if (StepSizePage != value)
				{
					m_StepSizePage = value;
					DoPropertyChange(this, "StepSizePage");
				}
			}
		}

		private bool ShouldSerializeStepSizeWheel()
		{
			return (PropertyShouldSerialize("StepSizeWheel"));
		}

		private void ResetStepSizeWheel()
		{
			PropertyReset("StepSizeWheel");
		}

		/// <summary>
		/// Specifies the increment of the mouse-wheel step size.
		/// </summary>
		[
		RefreshProperties(RefreshProperties.All),
		Description("Specifies the increment of the mouse-wheel step size.")
		]
		public int StepSizeWheel
		{
			get { return m_StepSizeWheel; }
			set
			{
				PropertyUpdateDefault("StepSizeWheel", value);
				// Same order as the other setters: the default is updated first, then the value is
				// stored and a notification sent only on a change.
				if (StepSizeWheel != value)
				{
					m_StepSizeWheel = value;
					DoPropertyChange(this, "StepSizeWheel");
				}
			}
		}

	}  //end class
}
