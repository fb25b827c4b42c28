/*
 * Holds tab-control style settings in static properties, so every reader in the process shares one
 * set of values. The constructor writes defaults into those statics, and the static _instance
 * field at the end of the class runs it once when the type is initialized. Static field
 * initializers run in textual order, so _instance comes after all the others and the constructor's
 * values replace their inline ones. TabHeight, TabWidth and ThemesEnabled are not set by the
 * constructor and keep their initial values. Creating any further instance resets the statics
 * again.
 */
using System.Drawing;

namespace Obsaro.Preferences
{
    public class AdvancedStylePreferences
    {
        /// <summary>
        /// Copies the font and back color from StylePreferences as they are at that moment;
        /// ActiveTabFont receives the same Font reference, and later changes in StylePreferences
        /// are not followed.
        /// </summary>
        public AdvancedStylePreferences()
        {
            ActiveTabFont = StylePreferences.InnerTabFont;

            // An alpha of 64 out of 255 makes the hint background about one quarter opaque over
            // its RGB color.
            HintTabBackColor = Color.FromArgb(64, 229, 181, 58);

            TabPanelBackColor = StylePreferences.TabsBackColor;
            // Only OneNoteStyleRenderer yields "OneNoteStyle"; any other renderer type, or a null
            // StylePreferences.TabStyle, gives "Default".
            TabStyle =  (StylePreferences.TabStyle == typeof(Syncfusion.Windows.Forms.Tools.OneNoteStyleRenderer)) ?
                "OneNoteStyle" : "Default";

            LevelTextAndImage = false;
            // default(...) is the enum's zero-valued member, the same value _imgrel already holds
            // before the constructor runs.
            ImageAlignmentR = default(Syncfusion.Windows.Forms.Tools.RelativeImageAlignment);
            ShowScroll = true;
            ImageOffset = 0;
            DisableInactivePageImage = false;
            RotateTextWhenVertical = true;
            PersistTabState = false;
            SizeMode = default(Syncfusion.Windows.Forms.Tools.TabSizeMode);
        }


        public static bool ThemesEnabled
        {
            get;
            set;
        }

        private static Syncfusion.Windows.Forms.Tools.RelativeImageAlignment _imgrel;
        public static Syncfusion.Windows.Forms.Tools.RelativeImageAlignment ImageAlignmentR
        {
            get { return _imgrel; }
            set { _imgrel = value; }
        }


        private static bool _showScroll = true;
        public static bool ShowScroll
        {
            get { return _showScroll; }
            set { _showScroll = value; }
        }

        private static int _imgOffset = 0;
        public static int ImageOffset
        {
            get { return _imgOffset; }
            set { _imgOffset = value; }
        }

        private static bool _lvlImgText = false;
        public static bool LevelTextAndImage
        {
            get { return _lvlImgText; }
            set { _lvlImgText = value; }
        }


        private static bool _diableInactive = false;
        public static bool DisableInactivePageImage
        {
            get { return _diableInactive; }
            set { _diableInactive = value; }
        }

        private static bool _rotText = true;
        /// <summary>
        /// whether the text should be horizontal or vertical if image alignment is horizontal
        /// </summary>
        public static bool RotateTextWhenVertical
        {
            get { return _rotText; }
            set { _rotText = value; }
        }


        #region Style Properties
        private static bool _persist = false;
        public static bool PersistTabState
        {
            get { return _persist; }
            set { _persist = value; }
        }

        private static Font _activeTabFont = null;
        public static Font ActiveTabFont
        {
            get { return _activeTabFont; }
            set { _activeTabFont = value; }
        }

        private static Color _tabPanelBackColor;
        public static Color TabPanelBackColor
        {
            get { return _tabPanelBackColor; }
            set { _tabPanelBackColor = value; }
        }

        private static Color _hintTabBackColor;
        public static Color HintTabBackColor
        {
            get { return _hintTabBackColor; }
            set { _hintTabBackColor = value; }
        }

        private static string _tabStyle = "Default";
        public static string TabStyle
        {
            get { return _tabStyle; }
            set { _tabStyle = value; }
        }

        private static int _tabHeight;
        public static int TabHeight
        {
            get { return _tabHeight; }
            set { _tabHeight = value; }
        }

        /// <summary>
        /// The constructor leaves this 33 and TabHeight's zero unchanged, so they stay in effect
        /// until a setter is called.
        /// </summary>
        private static int _tabWidth = 33;
        public static int TabWidth
        {
            get { return _tabWidth; }
            set { _tabWidth = value; }
        }

        private static Syncfusion.Windows.Forms.Tools.TabSizeMode _sizeMode;
        public static Syncfusion.Windows.Forms.Tools.TabSizeMode SizeMode
        {
            get { return _sizeMode; }
            set
            {
                _sizeMode = value;
            }
        }
        #endregion
        #region Global

        /// <summary>
        /// This initializer is what runs the constructor during static initialization. Because it
        /// sits last, the constructor's assignments win over the inline values of the fields above.
        /// </summary>
        protected static AdvancedStylePreferences _instance = new AdvancedStylePreferences();

        #endregion
    }
}
