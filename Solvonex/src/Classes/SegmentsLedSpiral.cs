using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.ComponentModel;

using Solvonex.Interfaces;
using Solvonex.Types;
using Solvonex.ImageBox;

namespace Solvonex.Classes
{ 
	/// <summary>
	/// <para> </para>
	/// <para>The SegmentsLedSpiral controls various properties of the segmentsLed control.</para>
    /// <para> </para>
	/// </summary>
	[System.ComponentModel.Description("")]
	public sealed class SegmentsLedSpiral : SubClassBase, ISegmentsLedSpiral
	{

		#region Private Variables
        /// <summary>
        /// Separation is stored, serialized and reset with the other settings, but Draw never reads
        /// it; any gap between segments comes from the angles the caller passes.
        /// </summary>
        private int m_Separation;
        private int m_Thickness;
        private int m_Width;
        private bool m_ShowOffSegments;
        private SegmentsLedStyle m_Style;
        /// <summary>
        /// Holds exactly four corners, refilled on every Filled draw, so one instance must not be
        /// drawn from two threads at once.
        /// </summary>
        private System.Drawing.Point[] m_PointArray;//Used to avoid excessive object creation.
        #endregion


        #region Plugin Functions

        /// <summary>
        /// Called if triggered from the Smart Tag or designer editor.
        /// </summary>
        /// <returns></returns>
        protected override String GetPlugInTitle()
        {
            return "Segments Led Spiral";
        }
        /// <summary>
        /// Called if triggered from the Smart Tag or designer editor.
        /// </summary>
        /// <returns></returns>
        protected override String GetPlugInClassName()
        {
            return "Solvonex.Design.SegmentsLedSpiralEditorPlugIn";
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Explicit interface member that forwards to the private Draw, so the drawing entry point
        /// is reachable only through ISegmentsLedSpiral.
        /// </summary>
        void ISegmentsLedSpiral.Draw(PaintArgs p, bool active, float angle1, float angle2, int innerRadius, System.Drawing.Color color)
        {
            Draw(p, active, angle1, angle2, innerRadius, color);
        }

        /// <summary>
        /// Returns the resulting color that should be used when drawing the segments (off color vs on color).
        /// </summary>
        /// <param name="color">color for the segment that is on.</param>
        /// <param name="value">The on/off state of the segment.</param>
        /// <returns></returns>
        System.Drawing.Color ISegmentsLedSpiral.GetStateColor(System.Drawing.Color color, Boolean value)
        {
            return GetStateColor(color, value);
        }

        #endregion

		// You need to use a parameterless constructor just in case. Intellisense,
		// The run-time and tool-boxes in situations beyond our control 
		// all of which can, and do, rely on parameterless constructors.

		/// <summary>
		/// Creates a default segmentsLed style object.
		/// </summary>
		public SegmentsLedSpiral()
		{
			// DoCreate runs the CreateObjects override, so the point buffer exists before any
			// property is set or any segment is drawn.
			DoCreate();
		}

		/// <summary>
		/// Called during construction of the object, to construct the actual sub-objects.
		/// </summary>
		protected override void CreateObjects()
		{
			base.CreateObjects();
			// Four points are the inner and outer ends of the start and end radii; FillPolygon
			// reads the whole array, so the length must stay four.
			m_PointArray = new System.Drawing.Point[4];
		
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
        /// <returns>Value indicating if this objects 'Color' property should be serialized.</returns>
        /// 
        private Boolean ShouldSerializeColor()
        {
            return base.PropertyShouldSerialize("Color");
        }
        /// <summary>
        /// Called from the designer to reset the Color property.
        /// </summary>
        private void ResetColor()
        {
            base.PropertyReset("Color");
        }

        /// <summary>
        /// <para> </para>
        /// <para>Specifies the default color of the segments.</para>
        /// <para> </para>
        /// </summary>
        [System.ComponentModel.RefreshProperties(RefreshProperties.All)]
		[System.ComponentModel.Description("Specifies the default color of the segments.")]
        public System.Drawing.Color Color
        {
            get
            {
                return base.Color;
            }
            set
            {
                base.Color = value;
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
        /// <returns>Value indicating if this objects 'Separation' property should be serialized.</returns>
        /// 
        private Boolean ShouldSerializeSeparation()
        {
            return base.PropertyShouldSerialize("Separation");
        }
        /// <summary>
        /// Called from the designer to reset the Separation property.
        /// </summary>
        private void ResetSeparation()
        {
            base.PropertyReset("Separation");
        }

        /// <summary>
        /// <para> </para>
        /// <para>Specifies the seperation between each segment in pixels.</para>
        /// <para> </para>
        /// </summary>
        /// <value>is an integer.</value>
        [System.ComponentModel.RefreshProperties(RefreshProperties.All)]
        [System.ComponentModel.Description("Specifies the seperation between each segment in pixels.")]
		public int Separation
		{
			get
			{
				return m_Separation;
			}
			set
			{
				// The default is recorded before the equality test, so the serialize and reset
				// helpers see it even when the value does not change.
				PropertyUpdateDefault("Separation", value);

				// Change notification fires only on a real change, which keeps a repeated
				// assignment from forcing a repaint.
				if (Separation != value)
				{
				    m_Separation = value;
				    DoPropertyChange(this, "Separation");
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
        /// <returns>Value indicating if this objects 'Thickness' property should be serialized.</returns>
        /// 
        private Boolean ShouldSerializeThickness()
        {
            return base.PropertyShouldSerialize("Thickness");
        }
        /// <summary>
        /// Called from the designer to reset the Thickness property.
        /// </summary>
        private void ResetThickness()
        {
            base.PropertyReset("Thickness");
        }

        /// <summary>
        /// <para> </para>
        /// <para>Specifies the thickness of each segment in pixels.</para>
        /// <para> </para>
        /// </summary>
        /// <value>is an integer.</value>
        [System.ComponentModel.RefreshProperties(RefreshProperties.All)]
        [System.ComponentModel.Description("Specifies the thickness of each segment in pixels.")]
		public int Thickness
		{
			get
			{
				return m_Thickness;
			}
			set
			{
				// Same pattern as Separation: record the default first, then notify only when the
				// stored value differs.
				PropertyUpdateDefault("Thickness", value);

				if (Thickness != value)
				{
				    m_Thickness = value;
				    DoPropertyChange(this, "Thickness");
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
        /// <returns>Value indicating if this objects 'Width' property should be serialized.</returns>
        /// 
        private Boolean ShouldSerializeWidth()
        {
            return base.PropertyShouldSerialize("Width");
        }
        /// <summary>
        /// Called from the designer to reset the Width property.
        /// </summary>
        private void ResetWidth()
        {
            base.PropertyReset("Width");
        }

        /// <summary>
        /// <para> </para>
        /// <para>Specifies the width of each segments in pixels.</para>
        /// <para> </para>
        /// </summary>
        /// <value>is an integer.</value>
        [System.ComponentModel.RefreshProperties(RefreshProperties.All)]
        [System.ComponentModel.Description("Specifies the width of each segments in pixels.")]
		public int Width
		{
			get
			{
				return m_Width;
			}
			set
			{
				// Width is the radial depth of a segment, added to the inner radius to find the
				// outer edge in both styles.
				PropertyUpdateDefault("Width", value);

				if (Width != value)
				{
				    m_Width = value;
				    DoPropertyChange(this, "Width");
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
        /// <returns>Value indicating if this objects 'ShowOffSegments' property should be serialized.</returns>
        /// 
        private Boolean ShouldSerializeShowOffSegments()
        {
            return base.PropertyShouldSerialize("ShowOffSegments");
        }
        /// <summary>
        /// Called from the designer to reset the ShowOffSegments property.
        /// </summary>
        private void ResetShowOffSegments()
        {
            base.PropertyReset("ShowOffSegments");
        }

        /// <summary>
        /// <para> </para>
        /// <para>Specifies if the off segments are shown</para>
        /// <para> </para>
        /// </summary>
        [System.ComponentModel.RefreshProperties(RefreshProperties.All)]
        [System.ComponentModel.Description("Specifies if the off segments are shown")]
		public bool ShowOffSegments
		{
			get
			{
				return m_ShowOffSegments;
			}
			set
			{
				// When false, Draw returns early for inactive segments, so they leave whatever
				// lies beneath them showing.
				PropertyUpdateDefault("ShowOffSegments", value);

				if (ShowOffSegments != value)
				{
				    m_ShowOffSegments = value;
				    DoPropertyChange(this, "ShowOffSegments");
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
        /// <returns>Value indicating if this objects 'Style' property should be serialized.</returns>
        /// 
        private Boolean ShouldSerializeStyle()
        {
            return base.PropertyShouldSerialize("Style");
        }
        /// <summary>
        /// Called from the designer to reset the Style property.
        /// </summary>
        private void ResetStyle()
        {
            base.PropertyReset("Style");
        }

        /// <summary>
        /// <para> </para>
        /// <para>Specifies the drawing style of the segments</para>
        /// <para> </para>
        /// </summary>
        [System.ComponentModel.RefreshProperties(RefreshProperties.All)]
        [System.ComponentModel.Description("Specifies the drawing style of the segments")]
		public SegmentsLedStyle Style
		{
			get
			{
				return m_Style;
			}
			set
			{
				// Any value other than Filled falls through to the gradient arc branch in Draw.
				PropertyUpdateDefault("Style", value);

				if (Style != value)
				{
				    m_Style = value;
				    DoPropertyChange(this, "Style");
				}
			}
		}


		#endregion

		#region Public Methods

		#endregion

		#region Private And Static Methods
        /// <summary>
        /// Returns the resulting color that should be used when drawing the segments (off color vs on color).
        /// </summary>
        /// <param name="color">color for the segment that is on.</param>
        /// <param name="value">The on/off state of the segment.</param>
        /// <returns>The color to draw the segment with.</returns>
        private System.Drawing.Color GetStateColor(System.Drawing.Color color, Boolean value)
        {
            // An active segment keeps the caller's color; only an inactive one is converted to its
            // off shade.
            if (value)
            {
                return color;
            }
            return iColors.ToOffColor(color);
        }

		/// <summary>
		///  draws one segment based on angle1 and angle2 (in degrees).
		/// </summary>
        /// <param name="p">Paint arguments</param>
        /// <param name="active">If segment is drawn active (color with on-color, or off color)</param>
        /// <param name="angle1">Start angle</param>
        /// <param name="angle2">End angle</param>
        /// <param name="innerRadius">Inner radius</param>
        /// <param name="color">What color (color parameter used, and perhaps changed to off-color.</param>
		private void Draw(PaintArgs p, bool active, float angle1, float angle2, int innerRadius, System.Drawing.Color color)
		{
			//If ignoring inactive segments and this segment is inactive draw nothing.
			if ((!active) && (!ShowOffSegments))
			{
				// This early return comes before the style test, so hidden off segments cost no
				// trigonometry at all.
				return;
			}
			//Draw first style; Filled.
			if (Style == SegmentsLedStyle.Filled)
			{
				//Create vars
                double startAngle = Math2.Radians(angle1);
                // Angles arrive in degrees and are converted here because Math.Cos and Math.Sin
                // expect radians.
                double endAngle = Math2.Radians(angle2);
                // Outer radius. For example, an inner radius of 40 with a Width of 8 places the
                // outer corners at a radius of 48.
                int outerRadius = innerRadius + Width;
                //Set the point array details (avoid excessive object creation).
				m_PointArray[0] = new System.Drawing.Point((int)(p.CenterX + (Math.Cos(startAngle) * innerRadius)), (int)(p.CenterY + (Math.Sin(startAngle) * innerRadius)));
				// Corners go in order inner-start, inner-end, outer-end, outer-start, so the edges
				// of the polygon do not cross. The casts truncate toward zero, which can shift a
				// corner by up to one pixel.
				m_PointArray[1] = new System.Drawing.Point((int)(p.CenterX + (Math.Cos(endAngle) * innerRadius)), (int)(p.CenterY + (Math.Sin(endAngle) * innerRadius)));
				m_PointArray[2] = new System.Drawing.Point((int)(p.CenterX + (Math.Cos(endAngle) * outerRadius)), (int)(p.CenterY + (Math.Sin(endAngle) * outerRadius)));
				m_PointArray[3] = new System.Drawing.Point((int)(p.CenterX + (Math.Cos(startAngle) * outerRadius)), (int)(p.CenterY + (Math.Sin(startAngle) * outerRadius)));
				//Fill polygon
                p.Graphics.FillPolygon(p.Graphics.Brush(GetStateColor(color, active)), m_PointArray);         
			}
			//The second style is a gradient arc.
			else
			{
				// The arc takes the angles in degrees and the center point directly, so this
				// branch needs no radian conversion.
				p.Graphics.DrawGradientArc(GetStateColor(color, active), angle1, angle2, p.CenterPoint, innerRadius, Width, AngularColorSectionDrawStyle.None);
			}

		}


		#endregion

	}
}
