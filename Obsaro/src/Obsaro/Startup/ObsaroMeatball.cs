/*
 * Shows a borderless, elliptical start-up window with three caller-supplied choices, an Exit
 * button and, optionally, a user-name combo box. The constructor copies the caller's choice
 * objects, texts and tooltips onto the controls and wires hover handlers. Mouse hover and the
 * arrow or Tab keys all move a single highlight through BasicSelectOn, which keeps m_eSelection
 * and m_bIsCancel in step. A click or Enter closes the form with OK or Cancel, and the caller then
 * reads Selection, Username and NoShowMeatball. Both paint overrides rebuild the window Region on
 * every pass, so the shape follows whether the user-name panel is visible.
 */
#nullable disable
using System;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.UI.Shared;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Tools.XPMenus;

namespace Obsaro.Startup
{
    /// <summary>
    /// Summary description for ObsaroMeatball.
    /// </summary>
    public class ObsaroMeatball : Form
    {
        //---------------------------------------------------------------------
        //  Types:
        //---------------------------------------------------------------------
        #region Type Definitions
        public enum EObsaroMeatballChoice
        {
            /// <summary>
            /// Button1 to Button3 have the values 0 to 2 and double as indexes into aoButtonChoice.
            /// </summary>
            Button1,
            Button2,
            Button3,
            /// <summary>
            /// Undefined marks the Exit highlight; its value, 3, is the last index of
            /// aoButtonChoice.
            /// </summary>
            Undefined
        }
        #endregion
        //---------------------------------------------------------------------
        //  Constants:
        //---------------------------------------------------------------------
        #region Constants
        private const EObsaroMeatballChoice DEFAULT_SELECTION = EObsaroMeatballChoice.Button1;
        /// <summary>
        /// This counts the three choices plus Exit and sets the size of aoButtonChoice.
        /// </summary>
        private static int nButtons = 4;

        /// <summary>
        /// This base blue is used for the border and for gradient color B in the normal state.
        /// </summary>
        private static Color m_oNormalColor = Color.FromArgb(118, 161, 204);
        /// <summary>
        /// This lighter shade is gradient color A in the normal state.
        /// </summary>
        private static Color m_oNormalShadeColor = Color.FromArgb(200, 216, 240);
        /// <summary>
        /// The hover pair is applied by SetupButtonColors and replaces the green hover colors set
        /// in the designer.
        /// </summary>
        private static Color m_oHoverColor = Color.FromArgb(248, 203, 80);
        /// <summary>
        /// This is the lighter half of the hover gradient and goes to HoverColorA; the base hover
        /// color fills HoverColorB and the border.
        /// </summary>
        private static Color m_oHoverShadeColor = Color.FromArgb(248, 225, 160);
        #endregion
        //---------------------------------------------------------------------
        //  Members:
        //---------------------------------------------------------------------
        #region Member Variables
        private bool m_bIsCancel;
        /// <summary>
        /// This starts false and is flipped only by OnShowStartup from the context menu.
        /// </summary>
        private bool m_bNoShowMeatball;
        /// <summary>
        /// This starts as Button1, the enum's zero value, and changes only through BasicSelectOn.
        /// </summary>
        private EObsaroMeatballChoice m_eSelection;
        /// <summary>
        /// OnActivated clears this after the first activation, so the highlight reset there runs
        /// once.
        /// </summary>
        private bool m_bIsFirstActivation = true;

        /// <summary>
        /// The constructor reads this list to fill the combo box, and the validation, Enter and
        /// click paths add names to it.
        /// </summary>
        private Obsaro.Util.MRUList m_oMRUList = new Obsaro.Util.MRUList("UserMRU", 20);
        private ColorButton btnSelection1;
        private ColorButton btnSelection2;
        private ColorButton btnSelection3;
        private ColorButton btnExit;
        private Label lblSelection1;
        private Label lblSelection2;
        private Label lblSelection3;
        /// <summary>
        /// Designer placeholder tooltips on these controls are replaced by the caller's text in
        /// SetupButton and the constructor.
        /// </summary>
        private Obsaro.UI.Shared.BalloonToolTip _StartUpBalloonToolTip;
        private ImageList _StartUpImageList;
        private MainFrameBarManager _StartUpMainFrameBarManager;
        private BarItem _ExitBarItem;
        private BarItem _ShowStartUpDialogBarItem;
        private PopupMenu _StartUpPopupMenu;
        private ParentBarItem _StartUpParentBarItem;
        private Syncfusion.Windows.Forms.Tools.XPMenus.PopupMenusManager _StartUpPopupMenusManager;
        private Label lblVersion;
        private System.ComponentModel.IContainer components;
        private GradientPanel gradientPanel1;
        private AutoLabel autoLabel1;
        private ComboBox cmbUsername;
        private Label lblTitle;
        private Panel panel1;
        private string m_sVersionText;
        /// <summary>
        /// OnActivated moves focus here so the combo box does not keep it.
        /// </summary>
        private TextBoxExt txtParkFocus;
        /// <summary>
        /// This is empty until SetVersionText finds a beta or alpha build; panel1_Paint draws
        /// nothing while it is blank.
        /// </summary>
        private string m_sSoftwareLevel = String.Empty;
        /// <summary>
        /// SetVersionText copies this into the Show Startup Dialog menu item on each call.
        /// </summary>
        private string m_sDialogBarItemText;
        /// <summary>
        /// This has four slots indexed by EObsaroMeatballChoice, so Selection maps an enum value
        /// straight to the caller's object.
        /// </summary>
        private object[] aoButtonChoice = new object[nButtons];
        #endregion
        //---------------------------------------------------------------------
        //  Properties
        //---------------------------------------------------------------------
        #region Properties
        public object Selection { get { return aoButtonChoice[(int)m_eSelection]; } }
        /// <summary>
        /// This reflects how many times the context-menu item was clicked, as odd or even.
        /// </summary>
        public bool NoShowMeatball { get { return m_bNoShowMeatball; } }
        /// <summary>
        /// This returns the raw combo text, untrimmed. When bShowUserName was false, the combo is
        /// never filled and cannot be reached.
        /// </summary>
        public string Username { get { return cmbUsername.Text; } }
        /// <summary>
        /// General software version for end user. Includes major.minor only.
        /// </summary>
        public string VersionText
        {
            get { return m_sVersionText; }
            // The setter only stores the value; lblVersion picks it up the next time
            // SetVersionText runs, for example when panel1's visibility changes.
            set { m_sVersionText = value; }
        }
        #endregion
        //---------------------------------------------------------------------
        //  Construction:
        //---------------------------------------------------------------------
        #region Construction
        public ObsaroMeatball(
            object[] aoButtonSelection,
            string[] asButtonText,
            string[] asButtonTooltip,
            string sTitle,
            string sVersionText,
            string sBarText,
            bool bShowUserName)
        {
            //
            // Required for Windows Form Designer support
            //
            m_sVersionText = sVersionText;
            // Both fields are set before InitializeComponent. That call hooks
            // panel1.VisibleChanged, and the handler copies them into the version label and the
            // menu text.
            m_sDialogBarItemText = sBarText;
            // Every control field is null until this call, so no control may be touched above it.
            InitializeComponent();
            // This overrides the title text the designer set on the form.
            Text = Application.ProductName;
            // The form starts hidden; the caller is expected to show it.
            Visible = false;

            // User painting with double buffering lets the paint overrides replace the Region on
            // each pass while reducing flicker.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);

            lblTitle.Text = sTitle;
            // Hiding this panel also removes its rectangle from the window Region in the paint
            // overrides.
            gradientPanel1.Visible = bShowUserName;

            for (int i = 0; i < nButtons - 1; i++)
            {
                // Only the first nButtons - 1 (three) slots are copied, so aoButtonSelection needs
                // at least three entries. Slot 3, the one the Undefined (Exit) choice maps to,
                // stays null.
                aoButtonChoice[i] = aoButtonSelection[i];
            }

            // asButtonText and asButtonTooltip need at least four entries each: indexes 0..2 go to
            // the three choices and index 3 goes to Exit.
            SetupButton(btnSelection1, lblSelection1, EObsaroMeatballChoice.Button1, asButtonText[0], asButtonTooltip[0]);
            SetupButton(btnSelection2, lblSelection2, EObsaroMeatballChoice.Button2, asButtonText[1], asButtonTooltip[1]);
            SetupButton(btnSelection3, lblSelection3, EObsaroMeatballChoice.Button3, asButtonText[2], asButtonTooltip[2]);
            // Exit gets the same colors as the choices, but it has no label and no Tag.
            SetupButtonColors(btnExit);
            btnExit.TabStop = false;
            btnExit.Text = asButtonText[3];
            _StartUpBalloonToolTip.SetToolTip(btnExit, asButtonTooltip[3]);
            // This fills the version label and menu text from the constructor arguments;
            // panel1_VisibleChanged calls it again later.
            SetVersionText();

            // With KeyPreview on, the form's OnKeyDown and OnKeyPress see keys before the focused
            // control, including the combo box.
            KeyPreview = true;

            // A choice's label and its button share one handler, so hovering either one highlights
            // the same choice.
            lblSelection1.MouseEnter += selection1_On;
            lblSelection2.MouseEnter += selection2_On;
            lblSelection3.MouseEnter += selection3_On;
            btnSelection1.MouseEnter += selection1_On;
            btnSelection2.MouseEnter += selection2_On;
            btnSelection3.MouseEnter += selection3_On;
            btnExit.MouseEnter += selectionExit_On;

            // Leaving any of these seven controls runs selection_Off.
            lblSelection1.MouseLeave += selection_Off;
            lblSelection2.MouseLeave += selection_Off;
            lblSelection3.MouseLeave += selection_Off;
            btnSelection1.MouseLeave += selection_Off;
            btnSelection2.MouseLeave += selection_Off;
            btnSelection3.MouseLeave += selection_Off;
            btnExit.MouseLeave += selection_Off;

            // The first choice appears highlighted from the start, matching DEFAULT_SELECTION,
            // before any mouse or key input.
            btnSelection1.State = ColorButton.ColorButtonStates.MouseOver;
            // This handler draws the alpha or beta watermark over panel1's background image.
            panel1.Paint += panel1_Paint;

            // The MRU list is read and the combo box filled only when the user-name panel is
            // shown.
            if (bShowUserName)
            {
                // The list is seeded with the Windows logon name when it is empty, so the combo
                // box always has an item for SelectedIndex = 0. The list keeps at most 20 names
                // under the key "UserMRU".
                if (m_oMRUList.Values.Length == 0)
                {
                    m_oMRUList.AddValue(System.Environment.UserName);
                }

                // The items follow the order of m_oMRUList.Values, and SelectedIndex 0 picks the
                // first one.
                cmbUsername.Items.AddRange(m_oMRUList.Values);
                cmbUsername.SelectedIndex = 0;
                // Validated is hooked only here, but Teardown unhooks it either way; removing a
                // handler that was never added has no effect.
                cmbUsername.Validated += cmbUsername_Validated;
            }

            // This replaces the designer's "User:" caption with the localized string.
            InitializeLiterals();
        }
        #endregion
        //---------------------------------------------------------------------
        //  Methods:
        //---------------------------------------------------------------------
        #region Methods

        private void cmbUsername_Validated(object sender, EventArgs e)
        {
            // The text is trimmed here, but btn_click stores it untrimmed.
            m_oMRUList.AddValue(cmbUsername.Text.Trim());
        }
        /// <summary>
        /// Because panel1 fills the window, the watermark is painted on top of its background image
        /// and under its child controls.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(m_sSoftwareLevel))
            {
                // The level text is drawn as a large translucent watermark (alpha 100 of 255),
                // turned 25 degrees counter-clockwise. It appears only when SetVersionText found
                // an alpha or beta build.
                e.Graphics.RotateTransform(-25.0f);
                // The rotation applies only to this paint call's Graphics, so the point (-65, 250)
                // is measured in the rotated coordinates.
                e.Graphics.DrawString(m_sSoftwareLevel, new Font("Arial", 100), new SolidBrush(Color.FromArgb(100, Color.SteelBlue)), -65, 250);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The handlers attached in the constructor are detached here before the designer
                // components are disposed.
                Teardown();
                // components owns the image list, popup menu, popup manager and balloon tooltip
                // created in InitializeComponent.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Removes each handler the constructor attached, one for one; an override should still
        /// call this base version so none are left attached.
        /// </summary>
        protected virtual void Teardown()
        {
            lblSelection1.MouseEnter -= selection1_On;
            lblSelection2.MouseEnter -= selection2_On;
            lblSelection3.MouseEnter -= selection3_On;
            btnSelection1.MouseEnter -= selection1_On;
            btnSelection2.MouseEnter -= selection2_On;
            btnSelection3.MouseEnter -= selection3_On;
            btnExit.MouseEnter -= selectionExit_On;

            lblSelection1.MouseLeave -= selection_Off;
            lblSelection2.MouseLeave -= selection_Off;
            lblSelection3.MouseLeave -= selection_Off;
            btnSelection1.MouseLeave -= selection_Off;
            btnSelection2.MouseLeave -= selection_Off;
            btnSelection3.MouseLeave -= selection_Off;
            btnExit.MouseLeave -= selection_Off;

            panel1.Paint -= panel1_Paint;
            // This is removed even when bShowUserName was false and the handler was never added,
            // which C# allows without error.
            cmbUsername.Validated -= cmbUsername_Validated;
        }

        //------------------------------------
        //  Windows Designer generated Code
        //------------------------------------
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObsaroMeatball));
            lblSelection3 = new Label();
            lblSelection1 = new Label();
            lblSelection2 = new Label();
            _StartUpImageList = new ImageList(components);
            _StartUpMainFrameBarManager = new MainFrameBarManager(this);
            _ExitBarItem = new BarItem();
            _ShowStartUpDialogBarItem = new BarItem();
            _StartUpParentBarItem = new ParentBarItem();
            _StartUpPopupMenu = new PopupMenu(components);
            _StartUpPopupMenusManager = new Syncfusion.Windows.Forms.Tools.XPMenus.PopupMenusManager(components);
            lblVersion = new Label();
            gradientPanel1 = new GradientPanel();
            cmbUsername = new ComboBox();
            autoLabel1 = new AutoLabel();
            panel1 = new Panel();
            txtParkFocus = new TextBoxExt();
            lblTitle = new Label();
            btnExit = new ColorButton();
            btnSelection3 = new ColorButton();
            btnSelection2 = new ColorButton();
            btnSelection1 = new ColorButton();
            _StartUpBalloonToolTip = new Obsaro.UI.Shared.BalloonToolTip(components);
            ((System.ComponentModel.ISupportInitialize)(_StartUpMainFrameBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gradientPanel1)).BeginInit();
            gradientPanel1.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(txtParkFocus)).BeginInit();
            SuspendLayout();
            // 
            // lblSelection3
            // 
            lblSelection3.BackColor = Color.Transparent;
            lblSelection3.Cursor = Cursors.Hand;
            lblSelection3.Font = new Font("Arial", 15F, FontStyle.Bold);
            lblSelection3.ImeMode = ImeMode.NoControl;
            lblSelection3.Location = new Point(216, 352);
            lblSelection3.Name = "lblSelection3";
            lblSelection3.Size = new Size(240, 64);
            lblSelection3.TabIndex = 5;
            lblSelection3.Text = "$Option 3";
            lblSelection3.TextAlign = ContentAlignment.MiddleLeft;
            _StartUpBalloonToolTip.SetToolTip(lblSelection3, "Tooltip 3");
            lblSelection3.Click += btn_click;
            // 
            // lblSelection1
            // 
            lblSelection1.BackColor = Color.Transparent;
            lblSelection1.Cursor = Cursors.Hand;
            lblSelection1.Font = new Font("Arial", 15F, FontStyle.Bold);
            lblSelection1.ImeMode = ImeMode.NoControl;
            lblSelection1.Location = new Point(192, 176);
            lblSelection1.Name = "lblSelection1";
            lblSelection1.Size = new Size(264, 64);
            lblSelection1.TabIndex = 1;
            lblSelection1.Text = "$Option1";
            lblSelection1.TextAlign = ContentAlignment.MiddleLeft;
            _StartUpBalloonToolTip.SetToolTip(lblSelection1, "Tooltip 1");
            lblSelection1.Click += btn_click;
            // 
            // lblSelection2
            // 
            lblSelection2.BackColor = Color.Transparent;
            lblSelection2.Cursor = Cursors.Hand;
            lblSelection2.Font = new Font("Arial", 15F, FontStyle.Bold);
            lblSelection2.ImeMode = ImeMode.NoControl;
            lblSelection2.Location = new Point(152, 264);
            lblSelection2.Name = "lblSelection2";
            lblSelection2.Size = new Size(352, 72);
            lblSelection2.TabIndex = 3;
            lblSelection2.Text = "$Option 2";
            lblSelection2.TextAlign = ContentAlignment.MiddleLeft;
            _StartUpBalloonToolTip.SetToolTip(lblSelection2, "Tooltip 2");
            lblSelection2.Click += btn_click;
            // 
            // _StartUpImageList
            // 
            _StartUpImageList.ColorDepth = ColorDepth.Depth8Bit;
            _StartUpImageList.ImageSize = new Size(16, 16);
            _StartUpImageList.TransparentColor = Color.Transparent;
            // 
            // _StartUpMainFrameBarManager
            // 
            _StartUpMainFrameBarManager.BarPositionInfo = ((System.IO.MemoryStream)(resources.GetObject("_StartUpMainFrameBarManager.BarPositionInfo")));
            _StartUpMainFrameBarManager.Categories.Add("PopUpMenu");
            _StartUpMainFrameBarManager.CurrentBaseFormType = "System.Windows.Forms.Form";
            _StartUpMainFrameBarManager.Font = new Font("Microsoft Sans Serif", 7.255814F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _StartUpMainFrameBarManager.Form = this;
            _StartUpMainFrameBarManager.Items.AddRange(new BarItem[] {
            _ExitBarItem,
            _ShowStartUpDialogBarItem,
            _StartUpParentBarItem});
            _StartUpMainFrameBarManager.ResetCustomization = false;
            _StartUpMainFrameBarManager.Style = Syncfusion.Windows.Forms.VisualStyle.OfficeXP;
            // 
            // _ExitBarItem
            // 
            _ExitBarItem.CategoryIndex = 0;
            _ExitBarItem.CustomTextFont = new Font("Microsoft Sans Serif", 7.255814F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _ExitBarItem.ID = "Exit";
            _ExitBarItem.ImageIndex = 1;
            _ExitBarItem.ImageList = _StartUpImageList;
            _ExitBarItem.ShortcutText = "";
            _ExitBarItem.ShowToolTipInPopUp = false;
            _ExitBarItem.Text = "Exit";
            _ExitBarItem.Click += OnExitClick;
            // 
            // _ShowStartUpDialogBarItem
            // 
            _ShowStartUpDialogBarItem.CategoryIndex = 0;
            _ShowStartUpDialogBarItem.CustomTextFont = new Font("Microsoft Sans Serif", 7.255814F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _ShowStartUpDialogBarItem.ID = "Show Startup Dialog";
            _ShowStartUpDialogBarItem.ImageIndex = 0;
            _ShowStartUpDialogBarItem.ImageList = _StartUpImageList;
            _ShowStartUpDialogBarItem.ShortcutText = "";
            _ShowStartUpDialogBarItem.ShowToolTipInPopUp = false;
            _ShowStartUpDialogBarItem.Text = "$Show Startup Dialog";
            _ShowStartUpDialogBarItem.Click += OnShowStartup;
            // 
            // _StartUpParentBarItem
            // 
            _StartUpParentBarItem.CategoryIndex = 0;
            _StartUpParentBarItem.CustomTextFont = new Font("Microsoft Sans Serif", 7.255814F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _StartUpParentBarItem.ID = "StartUp Parent";
            _StartUpParentBarItem.Items.AddRange(new BarItem[] {
            _ExitBarItem,
            _ShowStartUpDialogBarItem});
            _StartUpParentBarItem.MetroColor = Color.LightSkyBlue;
            _StartUpParentBarItem.ShortcutText = "";
            _StartUpParentBarItem.ShowToolTipInPopUp = false;
            _StartUpParentBarItem.Text = "$StartUp Parent";
            // 
            // _StartUpPopupMenu
            // 
            _StartUpPopupMenu.ParentBarItem = _StartUpParentBarItem;
            // 
            // _StartUpPopupMenusManager
            // 
            _StartUpPopupMenusManager.ParentForm = this;
            // 
            // lblVersion
            // 
            lblVersion.BackColor = Color.Transparent;
            lblVersion.Font = new Font("Tahoma", 6.139535F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblVersion.ForeColor = Color.White;
            lblVersion.Location = new Point(428, 154);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new Size(114, 36);
            lblVersion.TabIndex = 7;
            lblVersion.Text = "<version>\r\n<edition>\r\n<expiration>";
            // 
            // gradientPanel1
            // 
            gradientPanel1.BackColor = Color.FromArgb(155, 160, 180);
            gradientPanel1.Border3DStyle = Border3DStyle.RaisedOuter;
            gradientPanel1.Controls.Add(cmbUsername);
            gradientPanel1.Controls.Add(autoLabel1);
            gradientPanel1.Location = new Point(179, 459);
            gradientPanel1.Name = "gradientPanel1";
            gradientPanel1.Size = new Size(217, 42);
            gradientPanel1.TabIndex = 8;
            // 
            // cmbUsername
            // 
            cmbUsername.FormattingEnabled = true;
            cmbUsername.Location = new Point(54, 5);
            cmbUsername.MaxLength = 100;
            cmbUsername.Name = "cmbUsername";
            cmbUsername.Size = new Size(149, 24);
            cmbUsername.TabIndex = 1;
            // 
            // autoLabel1
            // 
            autoLabel1.ForeColor = Color.White;
            autoLabel1.Location = new Point(3, 10);
            autoLabel1.Name = "autoLabel1";
            autoLabel1.Size = new Size(41, 16);
            autoLabel1.TabIndex = 0;
            autoLabel1.Text = "User:";
            // 
            // panel1
            // 
            panel1.BackgroundImage = ((Image)(resources.GetObject("panel1.BackgroundImage")));
            panel1.Controls.Add(txtParkFocus);
            panel1.Controls.Add(lblTitle);
            panel1.Controls.Add(lblVersion);
            panel1.Controls.Add(btnExit);
            panel1.Controls.Add(btnSelection3);
            panel1.Controls.Add(btnSelection2);
            panel1.Controls.Add(btnSelection1);
            panel1.Controls.Add(lblSelection2);
            panel1.Controls.Add(lblSelection1);
            panel1.Controls.Add(lblSelection3);
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(574, 465);
            panel1.TabIndex = 9;
            panel1.VisibleChanged += panel1_VisibleChanged;
            // 
            // txtParkFocus
            // 
            txtParkFocus.Cursor = Cursors.IBeam;
            txtParkFocus.Location = new Point(544, 55);
            txtParkFocus.Metrocolor = Color.Empty;
            txtParkFocus.Name = "txtParkFocus";
            txtParkFocus.Size = new Size(30, 23);
            txtParkFocus.Style = TextBoxExt.theme.Default;
            txtParkFocus.TabIndex = 9;
            txtParkFocus.Text = "txtParkFocus";
            // 
            // lblTitle
            // 
            lblTitle.BackColor = Color.Transparent;
            lblTitle.Font = new Font("Arial", 21F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblTitle.ForeColor = Color.White;
            lblTitle.Location = new Point(113, 55);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(215, 90);
            lblTitle.TabIndex = 8;
            lblTitle.Text = "$Title";
            lblTitle.TextAlign = ContentAlignment.TopCenter;
            // 
            // btnExit
            // 
            btnExit.Active = true;
            btnExit.Blink = false;
            btnExit.BlinkOffColorA = Color.Empty;
            btnExit.BlinkOffColorB = Color.Empty;
            btnExit.BlinkOffTime = 0;
            btnExit.BlinkOnColorA = Color.Empty;
            btnExit.BlinkOnColorB = Color.Empty;
            btnExit.BlinkOnTime = 0;
            btnExit.ButtonStyle = ColorButton.ButtonStyles.Ellipse;
            btnExit.Cursor = Cursors.Hand;
            btnExit.Font = new Font("Microsoft Sans Serif", 11.16279F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnExit.ForeColor = Color.White;
            btnExit.GradientStyle = ColorButton.GradientStyles.Vertical;
            btnExit.HorizontalLineColor = Color.Empty;
            btnExit.HorizontalLineWidth = 0;
            btnExit.HorizontalLineY = 0;
            btnExit.HoverBorderColor = Color.Transparent;
            btnExit.HoverColorA = Color.WhiteSmoke;
            btnExit.HoverColorB = Color.FromArgb(0, 192, 0);
            btnExit.Location = new Point(240, 419);
            btnExit.Name = "btnExit";
            btnExit.NormalBorderColor = Color.Transparent;
            btnExit.NormalColorA = Color.White;
            btnExit.NormalColorB = Color.SteelBlue;
            btnExit.ShowHorizontalLine = false;
            btnExit.SigmaBellShape = false;
            btnExit.SigmaBellShapeFactor = 0.5F;
            btnExit.Size = new Size(88, 40);
            btnExit.SmoothingQuality = ColorButton.SmoothingQualities.AntiAlias;
            btnExit.State = ColorButton.ColorButtonStates.Normal;
            btnExit.TabIndex = 6;
            btnExit.Text = "$Exit";
            _StartUpBalloonToolTip.SetToolTip(btnExit, "$Exit");
            btnExit.Click += OnExitClick;
            // 
            // btnSelection3
            // 
            btnSelection3.Active = true;
            btnSelection3.Blink = false;
            btnSelection3.BlinkOffColorA = Color.Empty;
            btnSelection3.BlinkOffColorB = Color.Empty;
            btnSelection3.BlinkOffTime = 0;
            btnSelection3.BlinkOnColorA = Color.Empty;
            btnSelection3.BlinkOnColorB = Color.Empty;
            btnSelection3.BlinkOnTime = 0;
            btnSelection3.ButtonStyle = ColorButton.ButtonStyles.Ellipse;
            btnSelection3.Cursor = Cursors.Hand;
            btnSelection3.GradientStyle = ColorButton.GradientStyles.Vertical;
            btnSelection3.HorizontalLineColor = Color.Empty;
            btnSelection3.HorizontalLineWidth = 0;
            btnSelection3.HorizontalLineY = 0;
            btnSelection3.HoverBorderColor = Color.Transparent;
            btnSelection3.HoverColorA = Color.WhiteSmoke;
            btnSelection3.HoverColorB = Color.FromArgb(0, 192, 0);
            btnSelection3.Location = new Point(152, 360);
            btnSelection3.Name = "btnSelection3";
            btnSelection3.NormalBorderColor = Color.Transparent;
            btnSelection3.NormalColorA = Color.White;
            btnSelection3.NormalColorB = Color.SteelBlue;
            btnSelection3.ShowHorizontalLine = false;
            btnSelection3.SigmaBellShape = false;
            btnSelection3.SigmaBellShapeFactor = 0.5F;
            btnSelection3.Size = new Size(56, 44);
            btnSelection3.SmoothingQuality = ColorButton.SmoothingQualities.AntiAlias;
            btnSelection3.State = ColorButton.ColorButtonStates.Normal;
            btnSelection3.TabIndex = 4;
            _StartUpBalloonToolTip.SetToolTip(btnSelection3, "Tooltip 3");
            btnSelection3.Click += btn_click;
            // 
            // btnSelection2
            // 
            btnSelection2.Active = true;
            btnSelection2.Blink = false;
            btnSelection2.BlinkOffColorA = Color.Empty;
            btnSelection2.BlinkOffColorB = Color.Empty;
            btnSelection2.BlinkOffTime = 0;
            btnSelection2.BlinkOnColorA = Color.Empty;
            btnSelection2.BlinkOnColorB = Color.Empty;
            btnSelection2.BlinkOnTime = 0;
            btnSelection2.ButtonStyle = ColorButton.ButtonStyles.Ellipse;
            btnSelection2.Cursor = Cursors.Hand;
            btnSelection2.GradientStyle = ColorButton.GradientStyles.Vertical;
            btnSelection2.HorizontalLineColor = Color.Empty;
            btnSelection2.HorizontalLineWidth = 0;
            btnSelection2.HorizontalLineY = 0;
            btnSelection2.HoverBorderColor = Color.Transparent;
            btnSelection2.HoverColorA = Color.WhiteSmoke;
            btnSelection2.HoverColorB = Color.FromArgb(0, 192, 0);
            btnSelection2.Location = new Point(88, 280);
            btnSelection2.Name = "btnSelection2";
            btnSelection2.NormalBorderColor = Color.Transparent;
            btnSelection2.NormalColorA = Color.White;
            btnSelection2.NormalColorB = Color.SteelBlue;
            btnSelection2.ShowHorizontalLine = false;
            btnSelection2.SigmaBellShape = false;
            btnSelection2.SigmaBellShapeFactor = 0.5F;
            btnSelection2.Size = new Size(56, 44);
            btnSelection2.SmoothingQuality = ColorButton.SmoothingQualities.AntiAlias;
            btnSelection2.State = ColorButton.ColorButtonStates.Normal;
            btnSelection2.TabIndex = 2;
            _StartUpBalloonToolTip.SetToolTip(btnSelection2, "Tooltip 2");
            btnSelection2.Click += btn_click;
            // 
            // btnSelection1
            // 
            btnSelection1.Active = true;
            btnSelection1.Blink = false;
            btnSelection1.BlinkOffColorA = Color.Empty;
            btnSelection1.BlinkOffColorB = Color.Empty;
            btnSelection1.BlinkOffTime = 0;
            btnSelection1.BlinkOnColorA = Color.Empty;
            btnSelection1.BlinkOnColorB = Color.Empty;
            btnSelection1.BlinkOnTime = 0;
            btnSelection1.ButtonStyle = ColorButton.ButtonStyles.Ellipse;
            btnSelection1.Cursor = Cursors.Hand;
            btnSelection1.GradientStyle = ColorButton.GradientStyles.Vertical;
            btnSelection1.HorizontalLineColor = Color.Empty;
            btnSelection1.HorizontalLineWidth = 0;
            btnSelection1.HorizontalLineY = 0;
            btnSelection1.HoverBorderColor = Color.Transparent;
            btnSelection1.HoverColorA = Color.WhiteSmoke;
            btnSelection1.HoverColorB = Color.FromArgb(0, 192, 0);
            btnSelection1.Location = new Point(128, 192);
            btnSelection1.Name = "btnSelection1";
            btnSelection1.NormalBorderColor = Color.Transparent;
            btnSelection1.NormalColorA = Color.White;
            btnSelection1.NormalColorB = Color.SteelBlue;
            btnSelection1.ShowHorizontalLine = false;
            btnSelection1.SigmaBellShape = false;
            btnSelection1.SigmaBellShapeFactor = 0.5F;
            btnSelection1.Size = new Size(56, 44);
            btnSelection1.SmoothingQuality = ColorButton.SmoothingQualities.AntiAlias;
            btnSelection1.State = ColorButton.ColorButtonStates.Normal;
            btnSelection1.TabIndex = 0;
            _StartUpBalloonToolTip.SetToolTip(btnSelection1, "Tooltip 1");
            btnSelection1.Click += btn_click;
            // 
            // ObsaroMeatball
            // 
            AccessibleName = "ProTestStartUp";
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            BackColor = SystemColors.Desktop;
            ClientSize = new Size(574, 512);
            Controls.Add(gradientPanel1);
            Controls.Add(panel1);
            Font = new Font("Arial", 9.75F);
            ForeColor = SystemColors.ActiveCaptionText;
            FormBorderStyle = FormBorderStyle.None;
            MaximumSize = new Size(574, 515);
            MinimumSize = new Size(574, 466);
            Name = "ObsaroMeatball";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ProtectionSuite";
            _StartUpPopupMenusManager.SetXPContextMenu(this, _StartUpPopupMenu);
            ((System.ComponentModel.ISupportInitialize)(_StartUpMainFrameBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gradientPanel1)).EndInit();
            gradientPanel1.ResumeLayout(false);
            gradientPanel1.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(txtParkFocus)).EndInit();
            ResumeLayout(false);
        }
        #endregion

        //-------------------
        //  Event Handling
        //-------------------
        #region Event Handling

        private void btn_click(object sender, EventArgs e)
        {
            // The form is hidden first so it disappears before the user name is recorded and the
            // form closes.
            Hide();

            // This runs whether or not the user-name panel is shown.
            m_oMRUList.AddValue(cmbUsername.Text);
            
            // OK is returned for all three choices; the caller tells them apart through Selection,
            // which reads m_eSelection as last set by the hover handlers.
            DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// The Exit button and the Exit context-menu item share this handler.
        /// </summary>
        private void OnExitClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            // Visible is false whenever gradientPanel1 is hidden, so this block is skipped when no
            // user name is asked for.
            if (cmbUsername.Visible)
            {
                if (!string.IsNullOrEmpty(cmbUsername.Text))
                {
                    // The guard keeps SelectionStart from being set to -1 when the text is empty.
                    cmbUsername.SelectionStart = cmbUsername.Text.Length - 1;
                }

                // With a length of zero, only the caret position is set and no text is
                // highlighted.
                cmbUsername.SelectionLength = 0;
                // Focus is moved into the small parked text box so the combo text does not show up
                // fully selected. The caret is left just before the last character.
                txtParkFocus.Focus();
            }

            if (m_bIsFirstActivation)
            {
                // The highlight is reset to the first choice only on the first activation, so
                // returning to the window later keeps the current highlight.
                BasicSelectOn(EObsaroMeatballChoice.Button1, true, false, false, false);
                m_bIsFirstActivation = false;
            }
        }
        /// <summary>
        /// Acts only on the Escape character (27) and carriage return; every other character
        /// returns early, before Close.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            switch (e.KeyChar)
            {
                case (char)27:
                    DialogResult = DialogResult.Cancel;
                    break;
                case '\r':
                    DialogResult = (m_bIsCancel) ? DialogResult.Cancel : DialogResult.OK;
                    break;
                default:
                    return;
            }
            // Only the two handled characters reach this line, each with DialogResult already set.
            Close();
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // KeyCode excludes modifiers, so Shift+Tab still arrives as Keys.Tab and is told apart
            // by e.Shift.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    DialogResult = DialogResult.Cancel;
                    break;
                case Keys.Enter:
                    // This records the typed user name before the result is set, because pressing
                    // Enter does not validate the combo box.
                    cmbUsername_Validated(cmbUsername, null);
                    // Enter takes the Exit path whenever Exit is the highlighted choice. When the
                    // form is shown modally, setting DialogResult closes it.
                    DialogResult = (m_bIsCancel) ? DialogResult.Cancel : DialogResult.OK;
                    break;
                // Up, Left and Shift+Tab step back, and Down, Right and Tab step forward; both
                // directions wrap around the four choices.
                case Keys.Up:
                case Keys.Left:
                // The guarded Shift+Tab case must come before the plain Tab case, or the plain
                // case would catch it first and the compiler would reject the guarded one.
                case Keys.Tab when e.Shift:
                    SelectPrevious();
                    break;
                case Keys.Down:
                case Keys.Right:
                case Keys.Tab:
                    SelectNext();
                    break;
                // Unhandled keys return without setting Handled, so typing in the combo box works
                // normally.
                default:
                    return;
            }
            // Keys handled here suppress their KeyPress, so OnKeyPress does not see the Enter or
            // Escape that was already handled here.
            e.Handled = e.SuppressKeyPress = true;
        }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            using (var path = new System.Drawing.Drawing2D.GraphicsPath())
            {
                // panel1 sits at (0,0), so its client coordinates match the form's coordinates
                // used by the Region.
                Rectangle oBounds = panel1.ClientRectangle;
                oBounds.Inflate(-6, -6);

                if (gradientPanel1.Visible)
                    path.AddRectangle(gradientPanel1.Bounds);
                path.AddEllipse(oBounds);

                // The form has no border and is shaped by its Region: an ellipse 6 px inside
                // panel1 on every side, plus the user-name panel's rectangle when that panel is
                // shown. Anything drawn outside this shape is clipped away. For example, panel1 at
                // 574x465 gives an ellipse at (6,6) sized 562x453.
                Region = new Region(path);
                base.OnPaintBackground(e);
                // This clears the clip left on the Graphics after the base class paints the
                // background.
                e.Graphics.ResetClip();
            }

        }
        protected override void OnPaint(PaintEventArgs e)
        {
            using (var path = new System.Drawing.Drawing2D.GraphicsPath())
            {
                Rectangle oBounds = panel1.ClientRectangle;
                oBounds.Inflate(-6, -6);

                if (gradientPanel1.Visible)
                    path.AddRectangle(gradientPanel1.Bounds);
                path.AddEllipse(oBounds);

                // This rebuilds the same shape as OnPaintBackground. If the two are changed
                // separately, the window outline depends on which paint ran last.
                Region = new Region(path);
                base.OnPaint(e);
                e.Graphics.ResetClip();
            }
        }
        #endregion
        #region Selection Handling
        /// <summary>
        /// Moves forward through the cycle 1 → 2 → 3 → Exit → 1. SelectPrevious runs the same cycle
        /// backwards.
        /// </summary>
        private void SelectNext()
        {
            // The four cases cover every enum value, so a step always lands on a choice. From
            // Button3, Next highlights Exit and sets m_bIsCancel, so Enter then returns Cancel.
            switch (m_eSelection)
            {
                case EObsaroMeatballChoice.Button1:
                    BasicSelectOn(EObsaroMeatballChoice.Button2, false, true, false, false);
                    break;
                case EObsaroMeatballChoice.Button2:
                    BasicSelectOn(EObsaroMeatballChoice.Button3, false, false, true, false);
                    break;
                case EObsaroMeatballChoice.Button3:
                    BasicSelectOn(EObsaroMeatballChoice.Undefined, false, false, false, true);
                    break;
                case EObsaroMeatballChoice.Undefined:
                    BasicSelectOn(EObsaroMeatballChoice.Button1, true, false, false, false);
                    break;
            }
        }
        /// <summary>
        /// From Button1, this wraps back to Exit, so the first press of Up makes Enter cancel.
        /// </summary>
        private void SelectPrevious()
        {
            switch (m_eSelection)
            {
                case EObsaroMeatballChoice.Button1:
                    BasicSelectOn(EObsaroMeatballChoice.Undefined, false, false, false, true);
                    break;
                case EObsaroMeatballChoice.Button2:
                    BasicSelectOn(EObsaroMeatballChoice.Button1, true, false, false, false);
                    break;
                case EObsaroMeatballChoice.Button3:
                    BasicSelectOn(EObsaroMeatballChoice.Button2, false, true, false, false);
                    break;
                case EObsaroMeatballChoice.Undefined:
                    BasicSelectOn(EObsaroMeatballChoice.Button3, false, false, true, false);
                    break;
            }
        }
        #endregion
        #region Button Handling
        /// <summary>
        /// This handles the Show Startup Dialog item in the right-click menu.
        /// </summary>
        private void OnShowStartup(object sender, EventArgs e)
        {
            // Each click flips the flag. Image 0 marks that the dialog is suppressed on later
            // starts, and image 1 marks that it is shown.
            m_bNoShowMeatball = !m_bNoShowMeatball;
            _ShowStartUpDialogBarItem.ImageIndex = m_bNoShowMeatball ? 0 : 1;
        }
        /// <summary>
        /// Each hover handler passes the single true flag that matches its own enum value.
        /// </summary>
        private void selection1_On(object oSender, EventArgs e)
        {
            BasicSelectOn(EObsaroMeatballChoice.Button1, true, false, false, false);
        }
        private void selection2_On(object oSender, EventArgs e)
        {
            BasicSelectOn(EObsaroMeatballChoice.Button2, false, true, false, false);
        }
        private void selection3_On(object oSender, EventArgs e)
        {
            BasicSelectOn(EObsaroMeatballChoice.Button3, false, false, true, false);
        }
        private void selectionExit_On(object oSender, EventArgs e)
        {
            BasicSelectOn(EObsaroMeatballChoice.Undefined, false, false, false, true);
        }
        /// <summary>
        /// The four flags are not derived from eNewState; every caller in this file passes exactly
        /// one true flag, the one that matches eNewState, so exactly one button looks highlighted.
        /// </summary>
        private void BasicSelectOn(EObsaroMeatballChoice eNewState, bool b1, bool b2, bool b3, bool bX)
        {
            // Selection and the Enter key read this value, so it must change together with the
            // button states below.
            m_eSelection = eNewState;

            btnSelection1.State = (b1) ? ColorButton.ColorButtonStates.MouseOver : ColorButton.ColorButtonStates.Normal;
            btnSelection2.State = (b2) ? ColorButton.ColorButtonStates.MouseOver : ColorButton.ColorButtonStates.Normal;
            btnSelection3.State = (b3) ? ColorButton.ColorButtonStates.MouseOver : ColorButton.ColorButtonStates.Normal;
            btnExit.State = (bX) ? ColorButton.ColorButtonStates.MouseOver : ColorButton.ColorButtonStates.Normal;

            // Cancel follows the Exit highlight, and Enter reads it to decide between OK and
            // Cancel.
            m_bIsCancel = bX;
        }
        private void selection_Off(object oSender, EventArgs e)
        {
            // When the mouse leaves any choice, the highlight falls back to the first button, not
            // to none. So Selection is never left pointing at Exit after the mouse moves off it.
            BasicSelectOn(EObsaroMeatballChoice.Button1, true, false, false, false);
            m_bIsCancel = false;
        }
        /// <summary>
        /// Layout is suspended while several properties change on the button and its label, then
        /// resumed at the end.
        /// </summary>
        private void SetupButton(ColorButton button, Label label, EObsaroMeatballChoice eSelection, string sText, string sTooltip)
        {
            button.SuspendLayout();
            label.SuspendLayout();

            button.TabStop = false;
            SetupButtonColors(button);

            // The choice enum is stored in Tag on both the button and its label, so either control
            // identifies the same choice.
            button.Tag = eSelection;
            label.Tag = eSelection;
            label.Text = sText;
            // This fixed blue replaces the label color set in the designer.
            label.ForeColor = Color.FromArgb(0, 90, 170);
            // The same tooltip goes on the label and the button, so both show the caller's text.
            _StartUpBalloonToolTip.SetToolTip(label, sTooltip);
            _StartUpBalloonToolTip.SetToolTip(button, sTooltip);

            button.ResumeLayout();
            label.ResumeLayout();
        }
        /// <summary>
        /// Each state uses a pair of colors: the lighter shade is color A, and the base color fills
        /// color B and the border.
        /// </summary>
        private void SetupButtonColors(ColorButton button)
        {
            button.NormalColorA = m_oNormalShadeColor;
            button.NormalBorderColor = m_oNormalColor;
            button.NormalColorB = m_oNormalColor;
            button.HoverColorA = m_oHoverShadeColor;
            button.HoverBorderColor = m_oHoverColor;
            button.HoverColorB = m_oHoverColor;
        }
        #endregion
        #region Version Numbers

        /// <summary>
        /// This runs whenever panel1 is shown or hidden, so the version label and menu text are
        /// refreshed each time the panel becomes visible.
        /// </summary>
        private void panel1_VisibleChanged(object sender, EventArgs e)
        {
            // SetVersionText also runs in the constructor, so the texts set there are written
            // again here.
            SetVersionText();
        }
        private void SetVersionText()
        {
            // Beta is checked before alpha, so beta wins if both are set. Neither branch clears
            // the field, so a level set once stays set.
            if (BelreLio.AttributesHelper.IsBeta)
            {
                m_sSoftwareLevel = "beta";
            }
            else if (BelreLio.AttributesHelper.IsAlpha)
            {
                m_sSoftwareLevel = "alpha";
            }
            // This replaces the designer's placeholder version text with the caller's text.
            lblVersion.Text = m_sVersionText;
            _ShowStartUpDialogBarItem.Text = m_sDialogBarItemText;
        }
        #endregion
        #region Literals
        void InitializeLiterals()
        {
            // The localized caption is applied after the constructor has set up everything else.
            autoLabel1.Text = CysaRo.LocalizedStrings.SR.Meatball_User;
        }
        #endregion

        #endregion
    }
}
