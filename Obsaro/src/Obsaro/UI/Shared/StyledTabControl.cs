using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Syncfusion.Windows.Forms.Tools;
using Obsaro.Preferences;



namespace Obsaro.UI.Shared
{
    //Styled TabControl
	public class StyledTabControl : TabControlAdv
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// The container owns this control and disposes it with the rest of its components.
        /// </summary>
        public StyledTabControl(IContainer container)
        {
            container.Add( this );

            InitializeComponent();

            // Styling runs after InitializeComponent so preference colours and tab style are set
            // on a built control.
            ApplyStyle();
        }

        public StyledTabControl() 
        {
            InitializeComponent();

            ApplyStyle();
        }
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
		}
		#endregion

        private void ApplyStyle()
        {
            ActiveTabColor = StylePreferences.ActiveTabColor;
            // Inactive tabs deliberately use the inner-tab active background colour, not a
            // separate inactive colour.
            InactiveTabColor = StylePreferences.InnerTabActiveBGColor;
            TabStyle = Obsaro.Preferences.StylePreferences.TabStyle;
            FocusOnTabClick = true;
            // Tab text is anchored to the near edge both horizontally and vertically.
            TextAlignment = System.Drawing.StringAlignment.Near;
            TextLineAlignment = System.Drawing.StringAlignment.Near;
        }
	}
}
