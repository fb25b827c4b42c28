using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.ComponentModel;

using Solvonex.Interfaces;
using Solvonex.ImageBox;

namespace Solvonex.Classes
{
	/// <summary>
	/// Controls the panel attributes for the SwitchPanel control.
	/// </summary>
	[System.ComponentModel.Description("Controls the panel attributes for the SwitchPanel control.")]
	public sealed class SwitchPanelPanel : SubClassBase, ISwitchPanelPanel
	{
		
		#region Private Variables
		/// <summary>
		/// There are always three slots, even for a two-position panel, where the third label is
		/// kept but neither measured for width nor drawn.
		/// </summary>
		private string[] m_Labels;
		private int m_PositionCount;
		private System.Drawing.Color m_ForeColorActive;
		private System.Drawing.Color m_ForeColorInactive;
		private System.Drawing.Font m_FontActive;
		private System.Drawing.Font m_FontInactive;
		private double m_MarginTop;
		private double m_MarginRow;
		private double m_MarginCol;
		private double m_MarginBottom;
		private double m_MarginSides;
		private bool m_DrawOutline;
		//The click rect for each position label.
		private Rectangle m_PositionClickRect1;
		/// <summary>
		/// The second and third rectangles stay unchanged in a two-position layout: the third keeps
		/// its last three-position value.
		/// </summary>
		private Rectangle m_PositionClickRect2;
		private Rectangle m_PositionClickRect3;
		//The pre-Calc'd label sizes.
		private Size[] m_LabelSizes;
		//The pre-Calc'd Margin Sizes.
		private int m_MarginPixelsTop;
		private int m_MarginPixelsRow;
		private int m_MarginPixelsCol;
		private int m_MarginPixelsBottom;
		private int m_MarginPixelsSides;
		//Pre-Calc'd Row Location Values
		private int m_Row1Top;
		private int m_Row2Top;
		private int m_Row1Height;
		private int m_Row2Height;
		//Pre-Calc'd Col Location Values
		private int m_Col1CenterX;
		private int m_Col2CenterX;
		private int m_Col3CenterX;
		private int m_ColWidth;
		//The pre-calc'd required height.
		private int m_Height;
		#endregion

		#region Internal (aka Friend) Variables
		#endregion

		#region Controls
		#endregion

		#region Plugin Functions
		/// <summary>
		/// Called if triggered from the Smart Tag or designer editor.
		/// </summary>
		protected override String GetPlugInTitle()
		{
            return "Panel";
		}
		/// <summary>
		/// Called if triggered from the Smart Tag or designer editor.
		/// </summary>
		protected override String GetPlugInClassName()
		{
            return "Solvonex.Design.SwitchPanelPanelEditorPlugIn";
		}

		#endregion

		#region Public Methods
        /// <summary>
        /// Do the drawing for the label.
        /// </summary>
        /// <param name="p">Paint arguments</param>
        /// <param name="position">The actual setting of the indicator</param>
		void ISwitchPanelPanel.Draw(PaintArgs p, int position)
		{
			Draw(p, position);
		}
		#endregion

		//You need to use a parameterless constructor just in case. Intellisense,
		//The run-time and tool-boxes in situations beyond our control alway which can, and do, rely on parameterless constructors.
		/// <summary>
		/// Creates a default switch panel panel object.
		/// </summary>
		public SwitchPanelPanel()
		{
			// DoCreate calls CreateObjects, which must allocate the arrays before any PositionText
			// property touches them.
			DoCreate();
		}


		/// <summary>
		/// Called during construction of the object, to construct the actual sub-objects.
		/// </summary>
		protected override void CreateObjects()
		{
			// The arrays are allocated before base.CreateObjects, so anything that base step
			// triggers can already index m_Labels and m_LabelSizes.
			m_Labels = new string[3];
			m_LabelSizes = new Size[3];
			base.CreateObjects();
		}

        #region Properties Handling
        /// <summary>
        /// Returns whether some property is isn't default value and thus should be serialized.
        /// </summary>
		/// 
        /// <remarks>
        /// Only use if the designer support, or a custom serializer, is also added.
        /// </remarks>
		/// 
        /// <returns>Value indicating if this objects 'PositionText1' property should be serialized.</returns>
        /// 
        private Boolean ShouldSerializePositionText1()
        {
            return base.PropertyShouldSerialize("PositionText1");
        }
        /// <summary>
        /// Called from the designer to reset the PositionText1 property.
        /// </summary>
        private void ResetPositionText1()
        {
            base.PropertyReset("PositionText1");
        }

		/// <summary>
        /// <para> </para>
        /// <para></para>
        /// <para> </para>
		/// </summary>
        [System.ComponentModel.RefreshProperties(RefreshProperties.All)]
		[System.ComponentModel.Description("")]
		public string PositionText1
		{
			get
			{
				// Can be null until the label is set; the label is then measured and drawn from
				// that null value.
				return m_Labels[0];
			}
			set
			{
				PropertyUpdateDefault("PositionText1", value);

				if (m_Labels[0] != value)
				{
					m_Labels[0] = value;
					DoPropertyChange(this, "PositionText1");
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
        /// <returns>Value indicating if this objects 'PositionText2' property should be serialized.</returns>
        /// 
        private Boolean ShouldSerializePositionText2()
        {
            return base.PropertyShouldSerialize("PositionText2");
        }
        /// <summary>
        /// Called from the designer to reset the PositionText2 property.
        /// </summary>
        private void ResetPositionText2()
        {
            base.PropertyReset("PositionText2");
        }

		/// <summary>
        /// <para> </para>
        /// <para></para>
        /// <para> </para>
		/// </summary>
        [System.ComponentModel.RefreshProperties(RefreshProperties.All)]
		[System.ComponentModel.Description("")]
		public string PositionText2
		{
			get
			{
				return m_Labels[1];
			}
			set
			{
				PropertyUpdateDefault("PositionText2", value);

				if (m_Labels[1] != value)
				{
					m_Labels[1] = value;
					DoPropertyChange(this, "PositionText2");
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
        /// <returns>Value indicating if this objects 'PositionText3' property should be serialized.</returns>
        /// 
        private Boolean ShouldSerializePositionText3()
        {
            return base.PropertyShouldSerialize("PositionText3");
        }
        /// <summary>
        /// Called from the designer to reset the PositionText3 property.
        /// </summary>
        private void ResetPositionText3()
        {
            base.PropertyReset("PositionText3");
        }

		/// <summary>
        /// <para> </para>
        /// <para></para>
        /// <para> </para>
		/// </summary>
        [System.ComponentModel.RefreshProperties(RefreshProperties.All)]
		[System.ComponentModel.Description("")]
		public string PositionText3
		{
			get
			{
				return m_Labels[2];
			}
			set
			{
				PropertyUpdateDefault("PositionText3", value);

				if (m_Labels[2] != value)
				{
					m_Labels[2] = value;
					DoPropertyChange(this, "PositionText3");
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
        /// <returns>Value indicating if this objects 'PositionCount' property should be serialized.</returns>
        /// 
        private Boolean ShouldSerializePositionCount()
        {
            return base.PropertyShouldSerialize("PositionCount");
        }
        /// <summary>
        /// Called from the designer to reset the PositionCount property.
        /// </summary>
        private void ResetPositionCount()
        {
            base.PropertyReset("PositionCount");
        }

		/// <summary>
        /// <para> </para>
        /// <para></para>
        /// <para> </para>
		/// </summary>
        /// <value>is an integer.</value>
        [System.ComponentModel.RefreshProperties(RefreshProperties.All)]
		[System.ComponentModel.Description("")]
		public int PositionCount
		{
			get
			{
				return m_PositionCount;
			}
			set
			{
				PropertyUpdateDefault("PositionCount", value);

				// Values outside the range are clamped rather than rejected: 1 becomes 2, and 5
				// becomes 3. The layout code handles only these two counts.
				if (value < 2)
				{
					value = 2;
				}
				if (value > 3)
				{
					value = 3;
				}

				// The comparison uses the clamped value, so setting 7 while the count is already 3
				// raises no change.
				if (PositionCount != value)
				{
					m_PositionCount = value;
					DoPropertyChange(this, "PositionCount");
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
        /// <returns>Value indicating if this objects 'MarginTop' property should be serialized.</returns>
        /// 
        private Boolean ShouldSerializeMarginTop()
        {
            return base.PropertyShouldSerialize("MarginTop");
        }
        /// <summary>
        /// Called from the designer to reset the MarginTop property.
        /// </summary>
        private void ResetMarginTop()
        {
            base.PropertyReset("MarginTop");
        }

		/// <summary>
        /// <para> </para>
        /// <para></para>
        /// <para> </para>
		/// </summary>
		/// <remarks>This value is the multiplier of the current label font height in pixels.</remarks>
        [System.ComponentModel.RefreshProperties(RefreshProperties.All)]
		[System.ComponentModel.Description("")]
		public double MarginTop
		{
			get
			{
				return m_MarginTop;
			}
			set
			{
				PropertyUpdateDefault("MarginTop", value);

				// The margin is a multiple of the label font height, not pixels. For example, 0.5
				// with a 14 px font gives 7 px in CalcRects.
				if (m_MarginTop != value)
				{
					m_MarginTop = value;
					DoPropertyChange(this, "MarginTop");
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
        /// <returns>Value indicating if this objects 'MarginRow' property should be serialized.</returns>
        /// 
        private Boolean ShouldSerializeMarginRow()
        {
            return base.PropertyShouldSerialize("MarginRow");
        }
        /// <summary>
        /// Called from the designer to reset the MarginRow property.
        /// </summary>
        private void ResetMarginRow()
        {
            base.PropertyReset("MarginRow");
        }

		/// <summary>
        /// <para> </para>
        /// <para></para>
        /// <para> </para>
		/// </summary>
		/// <remarks>This value is the multiplier of the current label font height in pixels.</remarks>
        [System.ComponentModel.RefreshProperties(RefreshProperties.All)]
		[System.ComponentModel.Description("")]
		public double MarginRow
		{
			get
			{
				return m_MarginRow;
			}
			set
			{
				PropertyUpdateDefault("MarginRow", value);

				if (MarginRow != value)
				{
					m_MarginRow = value;
					DoPropertyChange(this, "MarginRow");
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
        /// <returns>Value indicating if this objects 'MarginCol' property should be serialized.</returns>
        /// 
        private Boolean ShouldSerializeMarginCol()
        {
            return base.PropertyShouldSerialize("MarginCol");
        }
        /// <summary>
        /// Called from the designer to reset the MarginCol property.
        /// </summary>
        private void ResetMarginCol()
        {
            base.PropertyReset("MarginCol");
        }

		/// <summary>
        /// <para> </para>
        /// <para></para>
        /// <para> </para>
		/// </summary>
		/// <remarks>This value is the multiplier of the current label font width in pixels (even though the name is 'Col'.</remarks>
        [System.ComponentModel.RefreshProperties(RefreshProperties.All)]
		[System.ComponentModel.Description("")]
		public double MarginCol
		{
			get
			{
				return m_MarginCol;
			}
			set
			{
				PropertyUpdateDefault("MarginCol", value);

				// Scales the measured font width, not its height, despite the name.
				if (MarginCol != value)
				{
					m_MarginCol = value;
					DoPropertyChange(this, "MarginCol");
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
        /// <returns>Value indicating if this objects 'MarginBottom' property should be serialized.</returns>
        /// 
        private Boolean ShouldSerializeMarginBottom()
        {
            return base.PropertyShouldSerialize("MarginBottom");
        }
        /// <summary>
        /// Called from the designer to reset the MarginBottom property.
        /// </summary>
        private void ResetMarginBottom()
        {
            base.PropertyReset("MarginBottom");
        }

		/// <summary>
        /// <para> </para>
        /// <para></para>
        /// <para> </para>
		/// </summary>
		/// <remarks>This value is the multiplier of the current label font height (height in pixels).</remarks>
        [System.ComponentModel.RefreshProperties(RefreshProperties.All)]
		[System.ComponentModel.Description("")]
		public double MarginBottom
		{
			get
			{
				return m_MarginBottom;
			}
			set
			{
				PropertyUpdateDefault("MarginBottom", value);

				if (MarginBottom != value)
				{
					m_MarginBottom = value;
					DoPropertyChange(this, "MarginBottom");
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
        /// <returns>Value indicating if this objects 'MarginSides' property should be serialized.</returns>
        /// 
        private Boolean ShouldSerializeMarginSides()
        {
            return base.PropertyShouldSerialize("MarginSides");
        }
        /// <summary>
        /// Called from the designer to reset the MarginSides property.
        /// </summary>
        private void ResetMarginSides()
        {
            base.PropertyReset("MarginSides");
        }

		/// <summary>
        /// <para> </para>
        /// <para></para>
        /// <para> </para>
		/// </summary>
		/// <remarks>This value is the multiplier of the current label font width in pixels.</remarks>
        [System.ComponentModel.RefreshProperties(RefreshProperties.All)]
		[System.ComponentModel.Description("")]
		public double MarginSides
		{
			get
			{
				return m_MarginSides;
			}
			set
			{
				PropertyUpdateDefault("MarginSides", value);

				if (MarginSides != value)
				{
					m_MarginSides = value;
					DoPropertyChange(this, "MarginSides");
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
        /// <returns>Value indicating if this objects 'BackColor' property should be serialized.</returns>
        /// 
        private Boolean ShouldSerializeBackColor()
        {
            return base.PropertyShouldSerialize("BackColor");
        }
        /// <summary>
        /// Called from the designer to reset the BackColor property.
        /// </summary>
        private void ResetBackColor()
        {
            base.PropertyReset("BackColor");
        }

        /// <summary>
        /// <para> </para>
        /// <para></para>
        /// <para> </para>
        /// </summary>
        [System.ComponentModel.RefreshProperties(RefreshProperties.All)]
		[System.ComponentModel.Description("")]
		public System.Drawing.Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				base.BackColor = value;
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
        /// <returns>Value indicating if this objects 'DrawOutline' property should be serialized.</returns>
        /// 
        private Boolean ShouldSerializeDrawOutline()
        {
            return base.PropertyShouldSerialize("DrawOutline");
        }
        /// <summary>
        /// Called from the designer to reset the DrawOutline property.
        /// </summary>
        private void ResetDrawOutline()
        {
            base.PropertyReset("DrawOutline");
        }

		/// <summary>
        /// <para> </para>
        /// <para></para>
        /// <para> </para>
		/// </summary>
        [System.ComponentModel.RefreshProperties(RefreshProperties.All)]
		[System.ComponentModel.Description("")]
		public bool DrawOutline
		{
			get
			{
				return m_DrawOutline;
			}
			set
			{
				PropertyUpdateDefault("DrawOutline", value);

				if (DrawOutline != value)
				{
					m_DrawOutline = value;
					DoPropertyChange(this, "DrawOutline");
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
        /// <returns>Value indicating if this objects 'ForeColorActive' property should be serialized.</returns>
        /// 
        private Boolean ShouldSerializeForeColorActive()
        {
            return base.PropertyShouldSerialize("ForeColorActive");
        }
        /// <summary>
        /// Called from the designer to reset the ForeColorActive property.
        /// </summary>
        private void ResetForeColorActive()
        {
            base.PropertyReset("ForeColorActive");
        }

		/// <summary>
        /// <para> </para>
        /// <para></para>
        /// <para> </para>
		/// </summary>
        [System.ComponentModel.RefreshProperties(RefreshProperties.All)]
		[System.ComponentModel.Description("")]
		public System.Drawing.Color ForeColorActive
		{
			get
			{
				return m_ForeColorActive;
			}
			set
			{
				PropertyUpdateDefault("ForeColorActive", value);

				if (ForeColorActive != value)
				{
					m_ForeColorActive = value;
					DoPropertyChange(this, "ForeColorActive");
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
        /// <returns>Value indicating if this objects 'ForeColorInactive' property should be serialized.</returns>
        /// 
        private Boolean ShouldSerializeForeColorInactive()
        {
            return base.PropertyShouldSerialize("ForeColorInactive");
        }
        /// <summary>
        /// Called from the designer to reset the ForeColorInactive property.
        /// </summary>
        private void ResetForeColorInactive()
        {
            base.PropertyReset("ForeColorInactive");
        }

		/// <summary>
        /// <para> </para>
        /// <para></para>
        /// <para> </para>
		/// </summary>
        [System.ComponentModel.RefreshProperties(RefreshProperties.All)]
		[System.ComponentModel.Description("")]
		public System.Drawing.Color ForeColorInactive
		{
			get
			{
				return m_ForeColorInactive;
			}
			set
			{
				PropertyUpdateDefault("ForeColorInactive", value);

				if (ForeColorInactive != value)
				{
					m_ForeColorInactive = value;
					DoPropertyChange(this, "ForeColorInactive");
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
        /// <returns>Value indicating if this objects 'FontActive' property should be serialized.</returns>
        /// 
        private Boolean ShouldSerializeFontActive()
        {
            return base.PropertyShouldSerialize("FontActive");
        }
        /// <summary>
        /// Called from the designer to reset the FontActive property.
        /// </summary>
        private void ResetFontActive()
        {
            base.PropertyReset("FontActive");
        }

        /// <summary>
        /// <para> </para>
        /// <para></para>
        /// <para> </para>
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.RefreshProperties(RefreshProperties.All)]
		[System.ComponentModel.Description("")]
		public System.Drawing.Font FontActive
		{
			get
			{
                // While defaults are being captured, the raw field is returned, so a font
                // inherited from the control is never recorded as this property's default.
                if (GettingDefault)
                {
                    return m_FontActive;
                }
                // An unset font falls back to the owning control's font; it stays null only when
                // there is no owning control.
                if ((m_FontActive == null) && (this.ControlBase != null))
                {
                    return this.ControlBase.Font;
                }
                else
                {
                    return m_FontActive;
                }
			}
			set
			{
				PropertyUpdateDefault("FontActive", value);

				// The comparison uses the effective font, so assigning the inherited control font
				// while the field is null raises no change.
				if (!Solvonex.ImageBox.GPFunctions.Equals(FontActive, value ))
				{
					m_FontActive = value;
					DoPropertyChange(this, "FontActive");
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
        /// <returns>Value indicating if this objects 'FontInactive' property should be serialized.</returns>
        /// 
        private Boolean ShouldSerializeFontInactive()
        {
            return base.PropertyShouldSerialize("FontInactive");
        }
        /// <summary>
        /// Called from the designer to reset the FontInactive property.
        /// </summary>
        private void ResetFontInactive()
        {
            base.PropertyReset("FontInactive");
        }

        /// <summary>
        /// <para> </para>
        /// <para></para>
        /// <para> </para>
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.RefreshProperties(RefreshProperties.All)]
		[System.ComponentModel.Description("")]
		public System.Drawing.Font FontInactive
		{
			get
			{
                if (GettingDefault)
                {
                    return m_FontInactive;
                }
                // Same fallback as FontActive: an unset font follows the control's font until one
                // is assigned.
                if ((m_FontInactive == null) && (this.ControlBase != null))
                {
                    return this.ControlBase.Font;
                }
                else
                {
                    return m_FontInactive;
                }
			}
			set
			{
				PropertyUpdateDefault("FontInactive", value);

				if (!Solvonex.ImageBox.GPFunctions.Equals(FontInactive, value))
				{
					m_FontInactive = value;
					DoPropertyChange(this, "FontInactive");
				}
			}
		}

		/// <summary>
        /// <para> </para>
        /// <para></para>
        /// <para> </para>
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		public int ColWidth
		{
			// Valid only after CalcRects has run, which GetRequiredSize and Draw both do; before
			// that it reads as zero.
			get 
			{
				return m_ColWidth;
			}
		}

		/// <summary>
        /// <para> </para>
        /// <para></para>
        /// <para> </para>
		/// </summary>
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Browsable(false)]
		public System.Drawing.Rectangle PositionClickRect1
		{
			// Each click rectangle is rebuilt by every CalcRects call, so hit tests reflect the
			// most recent layout or measurement.
			get
			{
				return m_PositionClickRect1;
			}
		}
		
		/// <summary>
		/// </summary>
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Browsable(false)]
		public System.Drawing.Rectangle PositionClickRect2
		{
			get
			{
				return m_PositionClickRect2;
			}
		}

		/// <summary>
        /// <para> </para>
        /// <para></para>
        /// <para> </para>
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		public System.Drawing.Rectangle PositionClickRect3
		{
			get
			{
				return m_PositionClickRect3;
			}
		}

		#endregion

		#region Public Methods
		/// <summary>
		/// Returns the size that the panel desires. This is calculated for each new position text, and font.
		/// </summary>
		/// <param name="p">Paint arguments used to measure the sizes.</param>
		/// <returns>The size the panel desires to consume.</returns>
		public Size GetRequiredSize(PaintArgs p)
		{
			// Both branches compute the same width: the three-position layout fits its middle
			// label into the column margin rather than adding a third column.
			int w;
			int h;

            //Calc our size.
            CalcRects(p);

			//For 2 postions.
			if (PositionCount == 2)
			{
				//Desired width; left margin + the width of each col + col margin + right margin.
				w = 2 * m_MarginPixelsSides + 2 * m_ColWidth + m_MarginPixelsCol;
				//Desired height; top margin + row height + bottom margin.
				h = m_Row1Height + m_MarginPixelsTop + m_MarginPixelsBottom;
			}
			//For 3 positions.
			else
			{
				//Desired width; left margin + the width of each col + col margin + right margin.
				w = 2 * m_MarginPixelsSides + 2 * m_ColWidth + m_MarginPixelsCol;
				//Desired height; top margin + row1 height + row margin + row 2 height + bottom margin.
				h = m_MarginPixelsTop + m_MarginPixelsBottom + m_MarginPixelsRow + m_Row1Height + m_Row2Height;
			}

			//Return the desired size.
			return new Size(w, h);
		}
		#endregion

		#region Private Methods
        /// <summary>
        /// Calculate the rectangles and offsets of the label areas.
        /// </summary>
		/// <param name="p">Paint arguments.</param>
		private void CalcRects(PaintArgs p)
		{
			System.Drawing.Font labelFont;
			
			//Get the largest font to use measure the label heights and widths.
			Size aSize = p.Graphics.MeasureString(FontActive);
			// Layout uses whichever font is taller, so the label positions do not move when the
			// active position switches fonts.
			if (aSize.Height > p.Graphics.MeasureString(FontInactive).Height)
			{
				labelFont = FontActive;
			}
			else
			{
				labelFont = FontInactive;
			}

			//store each label size.
			m_LabelSizes[0] = p.Graphics.MeasureString(PositionText1, labelFont);
			m_LabelSizes[1] = p.Graphics.MeasureString(PositionText2, labelFont);
			m_LabelSizes[2] = p.Graphics.MeasureString(PositionText3, labelFont);

			//Calc the max column width.
			m_ColWidth = 0;
			// Reset to zero first, so a label that has shrunk also narrows the column on the next
			// layout.
			m_ColWidth = Math.Max(m_ColWidth, m_LabelSizes[0].Width);
			m_ColWidth = Math.Max(m_ColWidth, m_LabelSizes[1].Width);
			//Only do the last (if) we have 3 text positions.
			if (PositionCount > 2)
			{
				// With two positions the third label is ignored here, so a long unused third label
				// does not widen the panel.
				m_ColWidth = Math.Max(m_ColWidth, m_LabelSizes[2].Width);
			}

			//Calc the margin pixel values (by using actual font height and font width (to avoid huge values).
			m_MarginPixelsTop = (int)(p.Graphics.MeasureString(labelFont).Height * this.m_MarginTop);
			m_MarginPixelsRow = (int)(p.Graphics.MeasureString(labelFont).Height * this.m_MarginRow);
			m_MarginPixelsCol = (int)(p.Graphics.MeasureString(labelFont).Width * this.m_MarginCol);
			m_MarginPixelsBottom = (int)(p.Graphics.MeasureString(labelFont).Height * this.m_MarginBottom);
			m_MarginPixelsSides = (int)(p.Graphics.MeasureString(labelFont).Width * this.m_MarginSides);

			//Set the row and column numbers.
			//Only 1 row, this is a two position panel.
			if (PositionCount == 2)
			{
				//Set up the row coordinates.
				m_Row1Top = p.Top + m_MarginPixelsTop;

				//Set up the column coordinates.
				m_Col1CenterX = p.Left + m_MarginPixelsSides + m_ColWidth / 2;
				// Measured inward from the right edge, so the two columns spread apart as the
				// panel widens, whatever their content width.
				m_Col2CenterX = p.Right - m_MarginPixelsSides - m_ColWidth / 2;

				//Set up the row heights.
				m_Row1Height = 0;
				m_Row1Height = Math.Max(m_Row1Height, m_LabelSizes[0].Height);
				m_Row1Height = Math.Max(m_Row1Height, m_LabelSizes[1].Height);

				//Calc the required height.
				m_Height = m_Row1Height + m_MarginPixelsTop + m_MarginPixelsBottom;

				//Set up the panel click rects.
				//Note, this non-standard approach is needed to vertically center the click rect to exclude any possible margin.
				m_PositionClickRect1 = new Rectangle(m_Col1CenterX - m_LabelSizes[0].Width / 2, m_Row1Top, m_LabelSizes[0].Width + 1, m_LabelSizes[0].Height + 1);
				m_PositionClickRect2 = new Rectangle(m_Col2CenterX - m_LabelSizes[1].Width / 2, m_Row1Top, m_LabelSizes[1].Width + 1, m_LabelSizes[1].Height + 1);
			}
			//Two rows, this is a three position panel.
			else
			{
				//Set up the row coordinates.
				m_Row1Top = p.Top + m_MarginPixelsTop;
				// Row 1 holds only the second label, so its height alone sets where row 2 begins.
				m_Row2Top = m_Row1Top + m_LabelSizes[1].Height + m_MarginPixelsRow;

				//Set up the column coordinates.
				m_Col1CenterX = p.Left + m_MarginPixelsSides + m_ColWidth / 2;
				// The middle label is centered on the panel, not on the side columns, and sits
				// alone in the top row.
				m_Col2CenterX = p.CenterX;
				m_Col3CenterX = p.Right - m_MarginPixelsSides - m_ColWidth / 2;

				//Set up the row heights.
				m_Row1Height = m_LabelSizes[1].Height;
				m_Row2Height = 0;
				m_Row2Height = Math.Max(m_Row2Height, m_LabelSizes[0].Height);
				m_Row2Height = Math.Max(m_Row2Height, m_LabelSizes[2].Height);

				//Calc the required height.
				m_Height = m_Row1Height + m_Row2Height + m_MarginPixelsTop + m_MarginPixelsRow + m_MarginPixelsBottom;

				//Set up the panel click rects.
				m_PositionClickRect1 = new Rectangle(m_Col1CenterX - m_LabelSizes[0].Width / 2, m_Row2Top, m_LabelSizes[0].Width + 1, m_LabelSizes[0].Height + 1);
				m_PositionClickRect2 = new Rectangle(m_Col2CenterX - m_LabelSizes[1].Width / 2, m_Row1Top, m_LabelSizes[1].Width + 1, m_LabelSizes[1].Height + 1);
				m_PositionClickRect3 = new Rectangle(m_Col3CenterX - m_LabelSizes[2].Width / 2, m_Row2Top, m_LabelSizes[2].Width + 1, m_LabelSizes[2].Height + 1);
			}
		}
		
		/// <summary>
		/// Gets the resulting label font needed to draw a label.
		/// </summary>
		/// <param name="drawPosition">The position that the panel is drawing.</param>
		/// <param name="activePosition">The set position of the indicator.</param>
		/// <returns>The label's draw font</returns>
		private System.Drawing.Font GetLabelFont(int drawPosition, int activePosition)
		{
			// The position indexes here are zero-based, so the caller's position must follow the
			// same numbering for the active font to be chosen.
			if(drawPosition == activePosition)
			{
				return FontActive;
			}
			return FontInactive;
		}

		/// <summary>
		/// Gets the resulting label fore color needed to draw a label.
		/// </summary>
		/// <param name="drawPosition">The position that the panel is drawing.</param>
		/// <param name="activePosition">The set position of the indicator.</param>
		/// <returns>The labels draw color.</returns>
		private System.Drawing.Color GetLabelForeColor(int drawPosition, int activePosition)
		{
			if (drawPosition == activePosition)
			{
				return ForeColorActive;
			}
			return ForeColorInactive;
		}

		/// <summary>
		/// Draw the onscreen interface.
		/// </summary>
		/// <param name="p">Where to draw.</param>
		/// <param name="position">Which position is active.</param>
		private void Draw(PaintArgs p, int position)
		{
            DrawStringFormat drawFormat;

			//calc rects for each label
			CalcRects(p);

			//fill the background
			Rectangle drawRect = new Rectangle(p.Left, p.Top, p.Width, m_Height);
			// The fill covers only the computed height, not the full paint height, so any space
			// below the panel stays unpainted.
			p.Graphics.FillRectangle(p.Graphics.Brush(BackColor), drawRect);

			//draw the outline if its wanted
			if (DrawOutline)
			{
				// The outline is drawn after the background fill, in the inactive label color.
				p.Graphics.DrawRectangle(p.Graphics.Pen(ForeColorInactive), p.PenRectangle);
			}

            //Setup the genric format
            drawFormat = DrawStringFormat.GenericTypographic;
            // NoClip and NoWrap let the text run past its measured rectangle instead of wrapping
            // or being cut off when the drawing font differs from the font used for layout.
            drawFormat.FormatFlags = drawFormat.FormatFlags | StringFormatFlags.NoClip | StringFormatFlags.NoWrap;

			//if we have two positions, then we have one row and two cols
			//if we have three positions, then we have two rows and three cols
			if (PositionCount == 2)
			{
				//draw label for first column
				p.Graphics.DrawString(m_Labels[0], GetLabelFont(0, position), p.Graphics.Brush(GetLabelForeColor(0, position)), m_PositionClickRect1,drawFormat);
			
				//draw label for second column
				p.Graphics.DrawString(m_Labels[1], GetLabelFont(1, position), p.Graphics.Brush(GetLabelForeColor(1, position)), m_PositionClickRect2, drawFormat);
			}
			else
			{
				//draw label for first position
				p.Graphics.DrawString(m_Labels[0], GetLabelFont(0, position), p.Graphics.Brush(GetLabelForeColor(0, position)), m_PositionClickRect1, drawFormat);

				//draw label for second position
				p.Graphics.DrawString(m_Labels[1], GetLabelFont(1, position), p.Graphics.Brush(GetLabelForeColor(1, position)), m_PositionClickRect2, drawFormat);
			
				//draw label for third position
				p.Graphics.DrawString(m_Labels[2], GetLabelFont(2, position), p.Graphics.Brush(GetLabelForeColor(2, position)), m_PositionClickRect3, drawFormat);			
			}
		}

		
		#endregion	
	}
}
