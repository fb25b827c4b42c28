using System.Drawing;
using System.Xml.Serialization;

using Obsaro.Interfaces;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public class ColorizableChannel : IColorizable
    {
        protected Color m_oCustomColor = Color.Empty;
        protected Color m_oDefaultColor = Color.Empty;
        private bool m_bUseCustomColor = true;

    	/// <summary>
		/// Custom color assigned by user
		/// </summary>
		[XmlIgnore()]
        public virtual Color CustomColor
		{
			get { return m_oCustomColor; }
			set { 
				// Color equality also compares name and kind, so Color.Red and
				// Color.FromArgb(Color.Red.ToArgb()) count as different and still raise the event.
				if ( m_oCustomColor != value )
				{
					// (re)set member
					m_oCustomColor = value;
					// if custom color in use, cause calling
					// listener to repaint
					if ( m_bUseCustomColor )
					{
						this.OnDisplayColorChanged( value );
					}
				} // end if color is changing
			}
		}

		/// <summary>
		/// default color generated automatically
		/// </summary>
		[XmlIgnore()]
        public virtual Color DefaultColor
		{
			get { return m_oDefaultColor; }
			set { 
				if ( m_oDefaultColor != value )
				{
					// (re)set member
					m_oDefaultColor = value;
					// if custom color in use, don't  cause calling
					// listener to repaint
					if ( !m_bUseCustomColor )
					{
						this.OnDisplayColorChanged( value );
					}
				} // end if color is changing
			}
		}

		/// <summary>
		/// If set to <code>true</code> (default), use user-set <code>Color</code>
		/// </summary>
		[XmlIgnore()]
        public bool UseCustomColor
		{
			get { return m_bUseCustomColor; }
			set { 
				// Switching the mode always raises the event with whichever colour becomes
				// visible, even if both colours are equal.
				if ( m_bUseCustomColor != value )
				{
					// (re)set member
					m_bUseCustomColor = value;
					// let listener know we've changed
					this.OnDisplayColorChanged( m_bUseCustomColor ? m_oCustomColor : m_oDefaultColor );
				}
			}
		}

		/// <summary>
		/// Fetch the immediately useful custom <code>Color</code> 
		/// </summary>
		public virtual Color DisplayColor
		{
			get { return ( (!m_bUseCustomColor) ? m_oDefaultColor : m_oCustomColor );}
		}

		/// <summary>
		/// For XML "custom-color" attribute support
		/// </summary>
		[XmlAttribute("custom-color")]
		public int CustomColorArgb
		{
			get { return m_oCustomColor.ToArgb(); }
			// Loading an attribute writes the field directly, so no DisplayColorChanged is raised,
			// and Color.Empty saved as 0 comes back as transparent black rather than Empty.
			set { m_oCustomColor = Color.FromArgb( value ); }
		}

		/// <summary>
		/// For XML "default-color" attribute support
		/// </summary>
		[XmlAttribute("default-color")]
		public int DefaultColorArgb
		{
			get { return m_oDefaultColor.ToArgb(); }
			// Loading writes the field directly, so listeners are not told even when this is the
			// visible colour.
			set { m_oDefaultColor = Color.FromArgb( value ); }
		}

		// for notifying that new DisplayColor has been assigned
		public event ColorChangedEventHandler DisplayColorChanged = null;

		protected void OnDisplayColorChanged( Color oNewColor )
		{
			// The event stays null until a handler subscribes, so calling it unchecked would
			// throw.
			if ( this.DisplayColorChanged != null )
			{
				this.DisplayColorChanged( this, oNewColor );
			}
		}
    }
}
