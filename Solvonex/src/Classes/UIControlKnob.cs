using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.ComponentModel;

using Solvonex.Interfaces;
using Solvonex.Types;
using Solvonex.ImageBox;


namespace Solvonex.Classes
{
	/// <summary>
	/// Contains properties to control the knob's user interface characteristics.
	/// </summary>
	[System.ComponentModel.Description("Contains properties to control the knob's user interface characteristics.")]
	public sealed class UIControlKnob : UIControl
	{
		#region Private Variables
		/// <summary>
		/// The knob settings only store values and raise change notifications here; the control
		/// that owns them interprets them.
		/// </summary>
		private MouseControlStyleKnob m_MouseControlStyle;
		private double m_StepSizeArrow;
		private double m_StepSizePage;
		private double m_StepSizeWheel;
		private UIStepSizeStyle m_StepSizeStyle;
		#endregion


		#region Plugin Functions

		/// <summary>
		/// Called if triggered from the Smart Tag or designer editor.
		/// </summary>
		/// <returns></returns>
		protected override String GetPlugInTitle()
		{
			return "UI Control";
		}
		/// <summary>
		/// Called if triggered from the Smart Tag or designer editor.
		/// </summary>
		/// <returns></returns>
		protected override String GetPlugInClassName()
		{
			return "Solvonex.Design.UIControlKnobEditorPlugIn";
		}

		#endregion


		
		/// <summary>
		/// Creates a default UIControl style object.
		/// </summary>
		public UIControlKnob()
		{
			DoCreate();
		}


	

		#region Poperties Handling

        /// <summary>
        /// Returns whether some property is isn't default value and thus should be serialized.
        /// </summary>
		/// 
        /// <remarks>
        /// Only use if the designer support, or a custom serializer, is also added.
        /// </remarks>
		/// 
        /// <returns>Value indicating if this objects 'MouseControlStyle' property should be serialized.</returns>
        /// 
        private Boolean ShouldSerializeMouseControlStyle()
        {
            return base.PropertyShouldSerialize("MouseControlStyle");
        }
        /// <summary>
        /// Called from the designer to reset the MouseControlStyle property.
        /// </summary>
        private void ResetMouseControlStyle()
        {
            base.PropertyReset("MouseControlStyle");
        }

		/// <summary>
        /// <para> </para>
        /// <para>Specifies how the user can use the mouse to move the pointer.</para>
        /// <para> </para>
		/// </summary>
		/// <value>can only be a value of <see cref="MouseControlStyleKnob"/>.</value>
        [System.ComponentModel.RefreshProperties(RefreshProperties.All)]
		[System.ComponentModel.Description("Specifies how the user can use the mouse to move the pointer.")]
		public MouseControlStyleKnob MouseControlStyle
		{
			get
			{
				return m_MouseControlStyle;
			}
			set
			{
				// Same pattern throughout this class: record the default first, then notify only
				// on a real change.
				PropertyUpdateDefault("MouseControlStyle", value);

				if (MouseControlStyle != value)
				{
				    m_MouseControlStyle = value;
				    DoPropertyChange(this, "MouseControlStyle");
				}
			}
		}


        /// <summary>
        /// Returns whether some property is isn't default value and thus should be serialized.
        /// </summary>
		/// 
        /// <remarks>
        /// Only use if the designer support, or a custom serializer, is also added.
        /// </remarks>
		/// 
        /// <returns>Value indicating if this objects 'StepSizeStyle' property should be serialized.</returns>
        /// 
        private Boolean ShouldSerializeStepSizeStyle()
        {
            return base.PropertyShouldSerialize("StepSizeStyle");
        }
        /// <summary>
        /// Called from the designer to reset the StepSizeStyle property.
        /// </summary>
        private void ResetStepSizeStyle()
        {
            base.PropertyReset("StepSizeStyle");
        }

		/// <summary>
        /// <para> </para>
        /// <para>Specifies the style of the step-size units.</para>
        /// <para> </para>
		/// </summary>
		/// <value>can only be a value of <see cref="UIStepSizeStyle"/>.</value>
        [System.ComponentModel.RefreshProperties(RefreshProperties.All)]
		[System.ComponentModel.Description("Specifies the style of the step-size units.")]
		public UIStepSizeStyle StepSizeStyle
		{
			get
			{
				return m_StepSizeStyle;
			}
			set
			{
				// The style sets the unit in which the three step sizes are read, so changing it
				// changes how far each key, page and wheel step moves.
				PropertyUpdateDefault("StepSizeStyle", value);

				if (StepSizeStyle != value)
				{
				    m_StepSizeStyle = value;
				    DoPropertyChange(this, "StepSizeStyle");
				}
			}
		}


        /// <summary>
        /// Returns whether some property is isn't default value and thus should be serialized.
        /// </summary>
		/// 
        /// <remarks>
        /// Only use if the designer support, or a custom serializer, is also added.
        /// </remarks>
		/// 
        /// <returns>Value indicating if this objects 'StepSizeArrow' property should be serialized.</returns>
        /// 
        private Boolean ShouldSerializeStepSizeArrow()
        {
            return base.PropertyShouldSerialize("StepSizeArrow");
        }
        /// <summary>
        /// Called from the designer to reset the StepSizeArrow property.
        /// </summary>
        private void ResetStepSizeArrow()
        {
            base.PropertyReset("StepSizeArrow");
        }

		/// <summary>
        /// <para> </para>
        /// <para>Specifies the increment of the arrow step size.</para>
        /// <para> </para>
		/// </summary>
        [System.ComponentModel.RefreshProperties(RefreshProperties.All)]
		[System.ComponentModel.Description("Specifies the increment of the arrow step size.")]
		public double StepSizeArrow
		{
			get
			{
				return m_StepSizeArrow;
			}
			set
			{
				// Step sizes are doubles with no range check; zero or negative values are stored
				// as given.
				PropertyUpdateDefault("StepSizeArrow", value);//Cutom serialization/reset.

				if (StepSizeArrow != value)
				{
				    m_StepSizeArrow = value;
				    DoPropertyChange(this, "StepSizeArrow");
				}
			}
		}


        /// <summary>
        /// Returns whether some property is isn't default value and thus should be serialized.
        /// </summary>
		/// 
        /// <remarks>
        /// Only use if the designer support, or a custom serializer, is also added.
        /// </remarks>
		/// 
        /// <returns>Value indicating if this objects 'StepSizePage' property should be serialized.</returns>
        /// 
        private Boolean ShouldSerializeStepSizePage()
        {
            return base.PropertyShouldSerialize("StepSizePage");
        }
        /// <summary>
        /// Called from the designer to reset the StepSizePage property.
        /// </summary>
        private void ResetStepSizePage()
        {
            base.PropertyReset("StepSizePage");
        }

		/// <summary>
        /// <para> </para>
        /// <para>Specifies the increment of the page-key step size.</para>
        /// <para> </para>
		/// </summary>
        [System.ComponentModel.RefreshProperties(RefreshProperties.All)]
		[System.ComponentModel.Description("Specifies the increment of the page-key step size.")]
		public double StepSizePage
		{
			get
			{
				return m_StepSizePage;
			}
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


        /// <summary>
        /// Returns whether some property is isn't default value and thus should be serialized.
        /// </summary>
		/// 
        /// <remarks>
        /// Only use if the designer support, or a custom serializer, is also added.
        /// </remarks>
		/// 
        /// <returns>Value indicating if this objects 'StepSizeWheel' property should be serialized.</returns>
        /// 
        private Boolean ShouldSerializeStepSizeWheel()
        {
            return base.PropertyShouldSerialize("StepSizeWheel");
        }
        /// <summary>
        /// Called from the designer to reset the StepSizeWheel property.
        /// </summary>
        private void ResetStepSizeWheel()
        {
            base.PropertyReset("StepSizeWheel");
        }

		/// <summary>
        /// <para> </para>
        /// <para>Specifies the increment of the mouse-wheel step size.</para>
        /// <para> </para>
		/// </summary>
        [System.ComponentModel.RefreshProperties(RefreshProperties.All)]
		[System.ComponentModel.Description("Specifies the increment of the mouse-wheel step size.")]
		public double StepSizeWheel
		{
			get
			{
				return m_StepSizeWheel;
			}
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


		#endregion



	}
}
