/*
 * Serves as the base user control for tab panels. It holds session preferences and a dispatcher in
 * static fields, which every panel instance shares, and it keeps per-instance hint controls, hint
 * text and the owning TabPageAdv. These instance properties and Dispatcher are hidden from the
 * designer's property grid and are not serialized. GetBottomRight gives a control's bottom-right
 * corner in screen coordinates.
 */
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;



namespace Obsaro.UI.Shared
{
    public class TabPanelBase : UserControl
    {
        #region Static Members
        private static Preferences.SessionPreferences s_oPreferences;
        /// <summary>
        /// This is a public static field, so one assignment reaches every panel. Dispatcher stays
        /// null until it is set.
        /// </summary>
        public static DispatcherBase s_oDispatcher;
        #endregion
 
        #region Static Properties

        public static Preferences.SessionPreferences SessionPreferences
        {
            get { return s_oPreferences; }
            set { s_oPreferences = value; }
        }

        /// <summary>
        /// This instance property only reads the shared static field, so it returns the same object
        /// for every panel.
        /// </summary>
        [ System.ComponentModel.Browsable(false),
        System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden) ]
        public DispatcherBase Dispatcher
        {
            get { return s_oDispatcher; }
        }
        #endregion

        #region Private members
        protected Control[] m_aoHintControls;
        /// <summary>
        /// The hint text starts empty instead of null.
        /// </summary>
        private string m_sHintText = "";
        protected TabPageAdv m_oParentTabPage;
        #endregion

        #region Properties
        [ System.ComponentModel.Browsable(false),
        System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden) ]
        public TabPageAdv ParentTabPage
        {
            get { return m_oParentTabPage; }
            set { m_oParentTabPage = value; }
        }

        [ System.ComponentModel.Browsable(false), 
        System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden) ]
		public Control[] HintControls
		{
			get { return m_aoHintControls; }
			set { m_aoHintControls = value; }
		}

        [ System.ComponentModel.Browsable(false), 
        System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden) ]
        public string HintText
        {
            get { return m_sHintText; }
            set { m_sHintText = value; }
        }
        #endregion
 	
		#region Constructors
		public TabPanelBase()
		{
		}
		#endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TabPanelBase
            // 
            this.Name = "TabPanelBase";
            this.Size = new System.Drawing.Size(657, 306);
            this.ResumeLayout(false);

        }
        #endregion

        #region Public methods

        /// <summary>
        /// PointToScreen maps the client point (Width, Height) to screen coordinates. For example,
        /// a 100x20 control whose client origin is at screen (300,400) gives (400,420).
        /// </summary>
        public Point GetBottomRight( Control oControl )
        {
            return oControl.PointToScreen(new Point(oControl.Width, oControl.Height));
        }
        #endregion
	}
}
