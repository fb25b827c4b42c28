/*
 * Switch slider user-interface settings: a mouse control style plus integer step sizes for arrow
 * keys, page keys and the mouse wheel. Each property setter reports the incoming value to
 * PropertyUpdateDefault. It then updates its backing field and calls DoPropertyChange only when
 * the value really differs. The matching private ShouldSerialize and Reset methods let the
 * designer query and restore each property through the base, keyed by its name.
 */
using Solvonex.Interfaces;
using Solvonex.Types;
using System.ComponentModel;

namespace Solvonex.Classes
{
	public sealed class UIControlSwitchSlider : UIControl 
	{
		///-----------------------------------------------------------------------------
		/// Data
		///-----------------------------------------------------------------------------

		private MouseControlStyleSwitchSlider m_MouseControlStyle;
		/// <summary>
		/// These are whole-number steps; they remain 0 after construction unless DoCreate assigns
		/// them.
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
			return "Solvonex.Design.UIControlSwitchSliderEditorPlugIn";
		}

		public UIControlSwitchSlider()
			: base()
		{
			DoCreate();
		}

		///-----------------------------------------------------------------------------
		/// Methods
		///-----------------------------------------------------------------------------
		private bool ShouldSerializeMouseControlStyle()
		{
			// Private, but the designer still finds it by reflection through the ShouldSerialize
			// prefix and the property name. Renaming either breaks that link.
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
		public MouseControlStyleSwitchSlider MouseControlStyle
		{
			get { return m_MouseControlStyle; }
			set
			{
				// The default is updated for every assignment, even when the style does not
				// change.
				PropertyUpdateDefault("MouseControlStyle", value);
				// An unchanged style stops here, so no DoPropertyChange is raised for a repeat
				// assignment.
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
				// For example, if StepSizeArrow is 1, assigning 1 only updates the default, while
				// assigning 2 stores it and notifies.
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
				// The wheel step follows the same sequence: the default is updated first, then the
				// value is stored and announced only when it differs.
				PropertyUpdateDefault("StepSizeWheel", value);
				if (StepSizeWheel != value)
				{
					m_StepSizeWheel = value;
					DoPropertyChange(this, "StepSizeWheel");
				}
			}
		}

	}  
}
