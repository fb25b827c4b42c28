/*
 * Holds application-wide look settings as public static fields: fonts, colours, the tab renderer
 * type, tab gaps, grid sizes, plot weights and wizard colours. Font sizes are scaled by PixelMag.
 * Many fields are initialised from earlier ones, and static initialisers run in declaration order.
 * A colour taken from another field is a copy made at that moment, while a font taken from another
 * field is the same Font object. The fields are writable, so reassigning one at runtime does not
 * update fields already copied from it. A private constructor prevents instances.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Syncfusion.Windows.Forms.Tools;

namespace Obsaro.Preferences
{
    /// <summary>
    /// Centralizes all the graphical sizes, styles, and colors.
    /// Look in this file first if you need to change a color.
    /// </summary>
    public class StylePreferences
    {
        /// <summary>
        /// Public constants are compiled into the code that uses them, so changing them means
        /// rebuilding every assembly that reads them.
        /// </summary>
        public const float VMAG = 1.2f;
        public const float HMAG = 1.2f;
        /// <summary>
        /// The name gives the unscaled size: 6 times 1.2 gives a 7.2 point font, since this Font
        /// constructor uses points.
        /// </summary>
        public static System.Drawing.Font Text6Plain = new System.Drawing.Font("Segoe UI", 6f * PixelMag);
        public static System.Drawing.Font Text7Plain = new System.Drawing.Font("Segoe UI", 7f * PixelMag);
        /// <summary>
        /// 8.25 times 1.2 gives 9.9 points.
        /// </summary>
        public static System.Drawing.Font Text8_25Plain = new System.Drawing.Font("Segoe UI", 8.25f * PixelMag);
        public static System.Drawing.Font Text9Plain = new System.Drawing.Font("Segoe UI", 9f * PixelMag);
        public static System.Drawing.Font Text10Plain = new System.Drawing.Font("Segoe UI", 10f * PixelMag);
        /// <summary>
        /// Bold style is requested on the Semibold family, in points, with character set 0.
        /// </summary>
        public static System.Drawing.Font Text9Bold = new System.Drawing.Font("Segoe UI Semibold", 9f * PixelMag, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        public static System.Drawing.Font Text9_75Bold = new System.Drawing.Font("Segoe UI Semibold", 9.75f * PixelMag, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        public static System.Drawing.Font Text11Bold = new System.Drawing.Font("Segoe UI Semibold", 11f * PixelMag, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

        /// <summary>
        /// 5 times 1.2 gives 6 points in the Semilight family.
        /// </summary>
        public static System.Drawing.Font TextNarrow5Plain = new System.Drawing.Font("Segoe UI Semilight", 5f * PixelMag);
        public static System.Drawing.Font TextNarrow9Plain = new System.Drawing.Font("Segoe UI Semilight", 9f * PixelMag, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

        /// <summary>
        /// 5 times 1.2 gives 6 points, in the light family and italic.
        /// </summary>
        public static System.Drawing.Font Text6Italic = new System.Drawing.Font("Segoe UI light", 5f * PixelMag, System.Drawing.FontStyle.Italic);

        public static System.Drawing.Color TabsBackColor = System.Drawing.Color.FromArgb(147, 182, 232);
        /// <summary>
        /// Holds the renderer's Type, not an instance of it.
        /// </summary>
        public static System.Type TabStyle = typeof(OneNoteStyleRenderer);
        public static System.Drawing.Color ActiveTabColor = System.Drawing.Color.FromArgb(248, 203, 80);

        /// <summary>
        /// Alpha 100 out of 255 leaves these phase colours about 39 percent opaque, so whatever is
        /// underneath shows through.
        /// </summary>
        public static System.Drawing.Color PhaseBackgroundA = System.Drawing.Color.FromArgb(100, 255, 192, 192);
        public static System.Drawing.Color PhaseBackgroundB = System.Drawing.Color.FromArgb(100, 255, 255, 192);
        public static System.Drawing.Color PhaseBackgroundC = System.Drawing.Color.FromArgb(100, 192, 192, 255);
        /// <summary>
        /// As a const it is fixed at compile time, so the fonts declared above can use it. A static
        /// field here would still read 0 when those fonts are built.
        /// </summary>
        public const float PixelMag = 1.2f;
        public static System.Drawing.Color SpecificationLimits = System.Drawing.Color.FromArgb(95, 245, 222, 179);
        public static System.Drawing.Color SafeTransparencyKey = System.Drawing.Color.HotPink; //Pure magenta


        //
        //Obsaro Innovation Centric Color Map
        //
        public static System.Drawing.Font OuterTabFont = StylePreferences.Text11Bold;
        /// <summary>
        /// Same Font object as Text9_75Bold. Reassigning Text9_75Bold later does not change this
        /// field, but disposing either disposes both.
        /// </summary>
        public static System.Drawing.Font InnerTabFont = StylePreferences.Text9_75Bold;
        public static System.Drawing.Color OuterTabPageBorderColor = System.Drawing.Color.FromArgb(0, 91, 242);
        public static System.Drawing.Color ObsaroBlue = System.Drawing.Color.FromArgb(0, 93, 170); //67 138 201
        public static System.Drawing.Color ObsaroDarkBlue = System.Drawing.Color.FromArgb(0, 35, 64);
        /// <summary>
        /// Color is a struct, so this is a copy taken when the class initializes, and it must come
        /// after ObsaroDarkBlue or it would read an empty colour.
        /// </summary>
        public static System.Drawing.Color ObsaroNavy = ObsaroDarkBlue;
        public static System.Drawing.Color ObsaroDarkGray = System.Drawing.Color.FromArgb(77, 77, 77);
        public static System.Drawing.Color ObsaroMediumGray = System.Drawing.Color.FromArgb(179, 179, 179);
        public static System.Drawing.Color ObsaroLightGray = System.Drawing.Color.FromArgb(233, 233, 233);
        public static System.Drawing.Color ObsaroCharcoal = System.Drawing.Color.FromArgb(51, 51, 51);
        public static System.Drawing.Color MediumDarkGray = System.Drawing.Color.FromArgb(128, 128, 128);

        /// <summary>
        /// The Outer and Inner tab colours copy the base colours at initialisation, so later
        /// changes to ObsaroLightGray, ObsaroDarkGray or ObsaroBlue are not picked up.
        /// </summary>
        public static System.Drawing.Color OuterTabInactiveBGColor = StylePreferences.ObsaroLightGray;
        public static System.Drawing.Color OuterTabInactiveFGColor = System.Drawing.Color.Black;

        public static System.Drawing.Color OuterTabActiveBGColor = StylePreferences.ObsaroDarkGray;
        public static System.Drawing.Color OuterTabActiveFGColor = System.Drawing.Color.White;

        public static System.Drawing.Color OuterTabHoverBGColor = StylePreferences.ObsaroBlue;
        public static System.Drawing.Color OuterTabHoverFGColor = System.Drawing.Color.White;

        public static System.Drawing.Color OuterTabPanelBackColor = StylePreferences.ObsaroLightGray;

        public static System.Drawing.Color OuterTabDisabledFGColor = StylePreferences.MediumDarkGray;


        public static System.Drawing.Color InnerTabInactiveBGColor = StylePreferences.ObsaroDarkGray;
        public static System.Drawing.Color InnerTabInactiveFGColor = System.Drawing.Color.White;

        public static System.Drawing.Color InnerTabActiveBGColor = System.Drawing.Color.WhiteSmoke;
        /// <summary>
        /// Reads ObsaroBlue, which is declared earlier; moved above it, this would read an empty
        /// colour.
        /// </summary>
        public static System.Drawing.Color InnerTabActiveFGColor = ObsaroBlue;

        public static System.Drawing.Color InnerTabHoverBGColor = StylePreferences.ObsaroBlue;
        public static System.Drawing.Color InnerTabHoverFGColor = System.Drawing.Color.White;

        public static System.Drawing.Color InnerTabPanelBackColor = StylePreferences.ObsaroDarkGray;

        public static System.Drawing.Color InnerTabDisabledFGColor = StylePreferences.MediumDarkGray;

        public static int InnerTabAdjustTopGap = 0;
        /// <summary>
        /// Plain ints that tab setup code can read and reassign like the colours.
        /// </summary>
        public static int InnerTabTabGap = 6;
        public static System.Windows.Forms.TabAlignment InnerTabTextAlignment = System.Windows.Forms.TabAlignment.Left;

        public static System.Drawing.Color DefaultPanelBackColor= System.Drawing.Color.WhiteSmoke;
        public static System.Drawing.Color ActionsPanelBGColor = System.Drawing.Color.WhiteSmoke;
        /// <summary>
        /// This holds the same value as ObsaroLightGray but does not follow it if that colour
        /// changes.
        /// </summary>
        public static System.Drawing.Color ActionsPanelStripBGColor = System.Drawing.Color.FromArgb(233, 233, 233); //to match ObsaroLightGrey
        /// <summary>
        /// This holds the same value as ObsaroBlue but does not follow it if that colour changes.
        /// </summary>
        public static System.Drawing.Color ActionsPanelDockBackground = System.Drawing.Color.FromArgb(0,93,170);        //to match ObsaroBlue

        public static System.Drawing.Color HintGradientStart = System.Drawing.Color.FromArgb(248, 218, 122);
        public static System.Drawing.Color HintGradientEnd = System.Drawing.Color.White;
        public static System.Drawing.Color HintForegroundColor = System.Drawing.Color.FromArgb(0, 85, 234);
        public static System.Drawing.Color HintPanelColor = System.Drawing.Color.FromArgb(128, 255, 226, 102);

        public static System.Drawing.Color CommandBtnEnabledFGColor = System.Drawing.Color.White;
        public static System.Drawing.Color CommandBtnEnabledBGColor = ObsaroBlue;

        public static System.Drawing.Color CommandBtnDisabledFGColor = ObsaroLightGray;
        /// <summary>
        /// Keeps the RGB of CommandBtnEnabledBGColor with alpha 100, currently (100, 0, 93, 170).
        /// It depends on that field being initialised first.
        /// </summary>
        public static System.Drawing.Color CommandBtnDisabledBGColor = System.Drawing.Color.FromArgb(100, CommandBtnEnabledBGColor);

        public static System.Drawing.Color DisabledButtonBackColor = StylePreferences.ObsaroLightGray;

        public static System.Drawing.Font HintFont = StylePreferences.Text9_75Bold;

        public static int DefaultSplitterWidth = 7;

        //Grid File List View Constants
        public static System.Drawing.Font GridRowSelectTickFont = new System.Drawing.Font("Arial", 12f * PixelMag, System.Drawing.FontStyle.Bold); //Artial gives us a human seble double arrow in unicode thats more or less the height of the row.
        public static string GridRowSelectTickChar = "»"; //Simple right pointing double-angle quotation mark (a.k.a "Double angle bracket") : https://www.fileformat.info/info/unicode/char/00bb/index.htm
        public static int GridRowSelectTickColWidth = 25;
        public static int GridButtonCellWidth = 23;

        public static System.Drawing.Color DataEntryBoxBackColor = System.Drawing.Color.White;
        public static System.Drawing.Color DataEntryBoxFocusedBackColor = System.Drawing.Color.WhiteSmoke;
        public static System.Drawing.Color DataEntryBoxDisabledBackColor = System.Drawing.Color.LightSlateGray;
        public static System.Drawing.Color DataEntryLabelBackColor = System.Drawing.Color.Transparent;
        /// <summary>
        /// Both data entry fonts are the same object as Text9Plain, as is FileListViewFont below.
        /// </summary>
        public static System.Drawing.Font DataEntryBoxFont = StylePreferences.Text9Plain;
        public static System.Drawing.Font DataEntryLabelFont = StylePreferences.Text9Plain;


        //Plotting specific constants
        public static double PlotWeightMotion = 8.0;
        /// <summary>
        /// Per-signal-type plot weights, ranging from 8.0 for motion down to 0.0 for the margin.
        /// </summary>
        public static double PlotWeightVelocity = 5.0;
        public static double PlotWeightContact = 3.0;
        public static double PlotWeightAnalog = 2.0;
        public static double PlotWeightAnalogCurrents = 1.0;
        public static double PlotWeightDigital = 1.0;
        public static double PlotWeightMargin = 0.0;


        public static double PlotMaxPercentSpanForFixed = 0.04; //4-percent

        /// <summary>
        /// Per signal type, true means the plot defaults to a fixed height for that type.
        /// </summary>
        public static bool PlotDefaultToFixedHeightMotion = false;
        public static bool PlotDefaultToFixedHeightVelocity = true;
        public static bool PlotDefaultToFixedHeightContact = true;
        public static bool PlotDefaultToFixedHeightAnalog = false;
        public static bool PlotDefaultToFixedHeightAnalogCurrents = true;
        public static bool PlotDefaultToFixedHeightDigital = true;
        /// <summary>
        /// Same 7.2 point Font object as Text6Plain.
        /// </summary>
        public static Font PlotAxisTicksFont = Text6Plain;


        public static bool CollapseUnusedGridRows = true;


        //Control specific properties
        public static Color BadFolderForeColor = Color.DarkOrange;


        //
        /// File list view
        public static System.Drawing.Font FileListViewFont = StylePreferences.Text9Plain;

        //
        /// New Dockable/Floatable/Flyable "Grid"
        public static int GridTableBannerRowHeight = 35;
        public static int GridDefaultRowHeight = 23;
        public static int GridDefaultColWidth = 100;
        public static System.Drawing.Color GridTableBannerBGColor = System.Drawing.Color.Teal;
        public static System.Drawing.Color ActionsDockBGColor = System.Drawing.Color.Teal;
        /// <summary>
        /// Only a family name; changing it does not affect the Font objects already built above.
        /// </summary>
        public static string GridFontFamily = "Segoe UI";


        //Grid Color Map
        public static System.Drawing.Color GridReadonlyCellBackColor = System.Drawing.Color.FromArgb(249, 247, 242);
        public static System.Drawing.Color GridTwoClickEditableCellBG = System.Drawing.Color.FromArgb(253, 253, 253);
        public static System.Drawing.Color GridSelectedRowBackColor = System.Drawing.Color.SkyBlue;

        public static System.Drawing.Color GridHeaderBackColor = System.Drawing.Color.FromArgb(238, 234, 232);
        public static System.Drawing.Color GridSectionHeaderBackColor = System.Drawing.Color.FromArgb(248, 218, 122);
        /// <summary>
        /// The column header, label and row header colours start as copies of GridHeaderBackColor,
        /// but each can be reassigned on its own.
        /// </summary>
        public static System.Drawing.Color GridColumnHeaderBackColor = StylePreferences.GridHeaderBackColor;
        public static System.Drawing.Color GridLabelCellsBackColor = StylePreferences.GridHeaderBackColor;
        public static System.Drawing.Color GridRowHeaderBackColor = StylePreferences.GridHeaderBackColor;
        public static System.Drawing.Color GridDeadCellColor = System.Drawing.Color.WhiteSmoke;
        /// <summary>
        /// A system known colour, so its actual value comes from the Windows colour settings rather
        /// than from a fixed ARGB value.
        /// </summary>
        public static System.Drawing.Color GridNormalCellBackColor = System.Drawing.SystemColors.Window;
        public static System.Drawing.Color GridDisabledCellBackColor = System.Drawing.Color.WhiteSmoke;
        public static System.Drawing.Color GridActiveCellBackColor = System.Drawing.Color.LemonChiffon;
        public static System.Drawing.Color GridFormulaCellBackColor = System.Drawing.Color.AntiqueWhite;
        
        //Installation Wizard colors
        public static Color WizardGrayBackcolor = Color.FromArgb(223, 227, 239);
        /// <summary>
        /// Fixed ARGB colours for the installation wizard.
        /// </summary>
        public static Color WizardAccentBackcolor = Color.FromArgb(255, 240, 225);

        //
        //Only static constants here.
        //
        private StylePreferences()
        {

        }


    }
}
