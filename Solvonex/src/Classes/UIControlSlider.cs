/*
 * Slider user-interface settings: a mouse control style, a step-size style, and three double step
 * sizes for arrow keys, page keys and the mouse wheel. Every property uses the same pattern. The
 * setter first passes the value to PropertyUpdateDefault, then stores it and raises
 * DoPropertyChange only when it differs. The private ShouldSerialize and Reset pairs pass the
 * designer's serialize and reset requests to the base by property name.
 */
using Solvonex.Interfaces;
using Solvonex.Types;
using System.ComponentModel;

namespace Solvonex.Classes
{
	[Description("Contains properties to control the knob's user interface characteristics.")]
	public sealed class UIControlSlider : UIControl 
	{
		///-----------------------------------------------------------------------------
		/// Data
		///-----------------------------------------------------------------------------

		private MouseControlStyleSlider m_MouseControlStyle;
		/// <summary>
		/// These step sizes are doubles, so fractional increments can be stored; they start at 0
		/// unless DoCreate sets them.
		/// </summary>
		private double m_StepSizeArrow;
		private double m_StepSizePage;
		private double m_StepSizeWheel;
		private UIStepSizeStyle m_StepSizeStyle;

		protected override string GetPlugInTitle()
		{
			return "UI Control";
		}

		protected override string GetPlugInClassName()
		{
			return "Solvonex.Design.UIControlSliderEditorPlugIn";
		}

		public UIControlSlider()
			: base()
		{
			// DoCreate runs only after the base constructor has completed.
			DoCreate();
		}

		///-----------------------------------------------------------------------------
		/// Methods
		///-----------------------------------------------------------------------------
		private bool ShouldSerializeMouseControlStyle()
		{
			// The designer finds ShouldSerializeMouseControlStyle and ResetMouseControlStyle by
			// name through reflection even though they are private. The string passed here has to
			// match the property name.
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
		public MouseControlStyleSlider MouseControlStyle
		{
			get { return m_MouseControlStyle; }
			set
			{
				// This is called on every assignment, including one equal to the current value,
				// and before the change check.
				PropertyUpdateDefault("MouseControlStyle", value);
				// Because the comparison goes through the getter, assigning the same value again
				// raises no DoPropertyChange. RefreshProperties.All makes the property grid
				// re-query every property after an edit here.
				if (MouseControlStyle != value)
				{
					m_MouseControlStyle = value;
					DoPropertyChange(this, "MouseControlStyle");
				}
			}
		}

		private bool ShouldSerializeStepSizeStyle()
		{
			return (PropertyShouldSerialize("StepSizeStyle"));
		}

		private void ResetStepSizeStyle()
		{
			PropertyReset("StepSizeStyle");
		}

		/// <summary>
		/// Specifies the style of the step-size units.
		/// </summary>
		[
		Description("Specifies the style of the step-size units."),
		RefreshProperties(RefreshProperties.All)
		]
		public UIStepSizeStyle StepSizeStyle
		{
			get { return m_StepSizeStyle; }
			set
			{
				// The step-size style follows the same order: the default is updated first, then
				// the value is stored and announced only on a real change.
				PropertyUpdateDefault("StepSizeStyle", value);
				if (StepSizeStyle != value)
				{
					m_StepSizeStyle = value;
					DoPropertyChange(this, "StepSizeStyle");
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
		Description("Specifies the increment of the arrow step size."),
		RefreshProperties(RefreshProperties.All)
		]
		public double StepSizeArrow
		{
			get { return m_StepSizeArrow; }
			set
			{
				PropertyUpdateDefault("StepSizeArrow", value);
				// The double comparison is exact, so 0.1 and 0.1000001 count as different. NaN
				// never equals itself, so assigning NaN always counts as a change.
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
		Description("Specifies the increment of the page-key step size."),
		RefreshProperties(RefreshProperties.All)
		]
		public double StepSizePage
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
		Description("Specifies the increment of the mouse-wheel step size."),
		RefreshProperties(RefreshProperties.All)
		]
		public double StepSizeWheel
		{
			get { return m_StepSizeWheel; }
			set
			{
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
