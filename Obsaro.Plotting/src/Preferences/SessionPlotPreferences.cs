/*
 * Holds plotting preferences (cursor count, trace thickness, marker size, default sample rate,
 * axis and scaling flags, Y-origin policy, color scheme and plot colors) as instance fields seeded
 * from public static defaults. LoadAllRegistrySettings runs one private reader per setting and
 * then the base loader. SaveAllRegistrySettings mirrors it with one writer per setting and then
 * the base saver. Each reader and writer pair shares a registry value name, and each reader passes
 * RegistryRead the field's current value as its second argument.
 */
using Obsaro.Plotting.Model;
using Microsoft.Win32;
using System.Drawing;

namespace Obsaro.Plotting.Preferences
{
    /// <summary>
    /// Session Preferences specific to ControlWin 4 or Plotting4
    /// </summary>
    public class SessionPlotPreferences : Obsaro.Preferences.SessionPreferences
    {
        /// <summary>
        /// Each field copies the matching static default when the object is constructed, so
        /// changing a Default_ static afterwards affects only instances created later.
        /// </summary>
        private int m_iDefaultSampleRate = Default_SampleRate;
        private int m_icCursors = Default_CursorCount;
        private int m_iTraceThickness = Default_TraceThickness;
        private int m_iPlotMarkerSize = Defailt_MarkerSize;

        private bool m_bForceYAxisZero = Default_ForceYAxisZero;
        private bool m_bUseCommonVoltageScaling = Default_CommonVoltageScaling;
        private bool m_bUseCommonCurrentScaling = Default_CommonCurrentScaling;
        private bool m_bExplodeDigitalTraces = Default_ExplodeTraces;
        private bool m_bShowPlotGridLines = Default_ShowPlotGridLines;

        private EDrawYOrigin m_eDrawYOrigin = Default_DrawYOrigin;
        private EPlotColorScheme m_ePlotColorScheme = Default_PlotColorscheme;
        private Color m_oPlotBackColor = Default_PlotBackColor;

        private Color m_oPlotGridColor = Default_PlotGridColor;

        /// <summary>
        /// These defaults are public, static and writable rather than constants, so any code may
        /// reassign them, and the new value becomes the starting point for instances built after
        /// that.
        /// </summary>
        public static int Default_SampleRate = 10000;
        public static int Default_CursorCount = 2;
        public static int Default_TraceThickness = 2;
        public static int Defailt_MarkerSize = 4;
        public static bool Default_ForceYAxisZero = true;
        public static bool Default_CommonVoltageScaling = true;
        public static bool Default_CommonCurrentScaling = true;
        public static bool Default_ExplodeTraces = false;
        public static bool Default_ShowPlotGridLines = false;
        public static EDrawYOrigin Default_DrawYOrigin = EDrawYOrigin.Never;
        public static EPlotColorScheme Default_PlotColorscheme = EPlotColorScheme.Custom;
        public static Color Default_PlotBackColor = Color.WhiteSmoke;
        
        public static Color Default_PlotGridColor = Color.PaleGoldenrod;

        #region Properties

        /// <summary>
        /// The setter stores any value unchecked, including zero or negative numbers, and the value
        /// is persisted under the registry name "TraceThickness" rather than the property name.
        /// </summary>
        public int PlotLineThickness
        {
            get { return m_iTraceThickness; }
            set { m_iTraceThickness = value; }
        }

        public int PlotMarkerSize
        {
            get { return m_iPlotMarkerSize; }
            set { m_iPlotMarkerSize = value; }
        }
        public int NumberOfCursors
        {
            get { return m_icCursors; }
            set { m_icCursors = value; }
        }
        public int DefaultSampleRate
        {
            get { return m_iDefaultSampleRate; }
            set { m_iDefaultSampleRate = value; }
        }

        public bool ForceYAxisZero
        {
            get { return m_bForceYAxisZero; }
            set { m_bForceYAxisZero = value; }
        }
        public bool UseCommonVoltageScaling
        {
            get { return m_bUseCommonVoltageScaling; }
            set { m_bUseCommonVoltageScaling = value; }
        }
        public bool UseCommonCurrentScaling
        {
            get { return m_bUseCommonCurrentScaling; }
            set { m_bUseCommonCurrentScaling = value; }
        }
        public bool ExplodeDigitalTraces
        {
            get { return m_bExplodeDigitalTraces; }
            set { m_bExplodeDigitalTraces = value; }
        }

        /// <summary>
        /// Displays major and minor grid lines on the plots.
        /// </summary>
        public bool ShowPlotGridLines
        {
            get { return m_bShowPlotGridLines; }
            set { m_bShowPlotGridLines = value; }
        }

        /// <summary>
        /// Persisted under the registry name "DrawYOrigin". The getter and setter only pass the
        /// enum through.
        /// </summary>
        public EDrawYOrigin YOriginDrawPolicy
        {
            get { return m_eDrawYOrigin; }
            set { m_eDrawYOrigin = value; }
        }

        public EPlotColorScheme PlotColorScheme
        {
            get { return m_ePlotColorScheme; }
            set { m_ePlotColorScheme = value; }
        }

        public Color PlotBackColor
        {
            get { return m_oPlotBackColor; }
            set { m_oPlotBackColor = value; }
        }

        public Color PlotGridColor
        {
            get { return m_oPlotGridColor; }
            set { m_oPlotGridColor = value; }
        }
       
        /// <summary>
        /// Not stored on its own, this is a view over PlotColorScheme. Any scheme other than Custom
        /// reads as false, and assigning false always selects Black, so an earlier scheme is not
        /// restored. For example, setting Custom then false gives Black, and setting true gives
        /// Custom again. It reaches the registry only through the saved PlotColorScheme.
        /// </summary>
        public bool UseCustomChannelColors
        {
            get { return this.m_ePlotColorScheme == EPlotColorScheme.Custom; }
            set { m_ePlotColorScheme = value ? EPlotColorScheme.Custom : EPlotColorScheme.Black; }
        }        
        #endregion Properties
        /// <summary>
        /// Reads this class's settings before calling the base loader. Each reader overwrites its
        /// field with the result of RegistryRead cast to the field's type, so the returned object
        /// must convert to that type.
        /// </summary>
        protected override void LoadAllRegistrySettings()
        {
            this.RRNumberOfCursors();
            this.RRPlotLineThickness();
            this.RRPlotMarkerSize();
            this.RRDefaultSampleRate();
            this.RRForceYAxisZero();
            this.RRUseCommonVoltageScaling();
            this.RRUseCommonCurrentScaling();
            this.RRShowPlotGridLines();
            this.RRYOriginDrawPolicy();
            this.RRPlotColorScheme();
            this.RRPlotBackColor();
            this.RRPlotGridColor();
            this.RRExplodeDigitalTraces();

            base.LoadAllRegistrySettings();
        }

        /// <summary>
        /// Writes every plotting setting, then passes bCloseKey on to the base saver, so whatever
        /// the base does with the key happens only after these writes. Calling the base first would
        /// run it before the plotting values are written.
        /// </summary>
        public override void SaveAllRegistrySettings(bool bCloseKey)
        {
            this.RWNumberOfCursors();
            this.RWPlotLineThickness();
            this.RWPlotMarkerSize();
            this.RWDefaultSampleRate();
            this.RWForceYAxisZero();
            this.RWUseCommonVoltageScaling();
            this.RWUseCommonCurrentScaling();
            this.RWShowPlotGridLines();
            this.RWYOriginDrawPolicy();
            this.RWPlotColorScheme();
            this.RWPlotBackColor();
            this.RWPlotGridColor();
            this.RWExplodeDigitalTraces();

            base.SaveAllRegistrySettings(bCloseKey);
        }

        private void RWNumberOfCursors()
        {
            RegistryWrite("NumberOfCursors", m_icCursors);
        }

        /// <summary>
        /// The value name here must match the one RWNumberOfCursors writes, or a saved count would
        /// not be read back. The current count goes in as the second argument.
        /// </summary>
        private void RRNumberOfCursors()
        {
            m_icCursors = (int)RegistryRead("NumberOfCursors", m_icCursors);
        }
        private void RWPlotLineThickness()
        {
            RegistryWrite("TraceThickness", m_iTraceThickness);
        }

        private void RRPlotLineThickness()
        {
            // Reads "TraceThickness", the name RWPlotLineThickness writes. Renaming either string
            // alone would make the reader and writer use different registry values.
            m_iTraceThickness = (int)RegistryRead("TraceThickness", m_iTraceThickness);
        }

        private void RWPlotMarkerSize()
        {
            RegistryWrite("PlotMarkerSize", m_iPlotMarkerSize);
        }

        private void RRPlotMarkerSize()
        {
            m_iPlotMarkerSize = (int)RegistryRead("PlotMarkerSize", m_iPlotMarkerSize);
        }

        private void RWDefaultSampleRate()
        {
            RegistryWrite("DefaultSampleRate", m_iDefaultSampleRate);
        }

        private void RRDefaultSampleRate()
        {
            m_iDefaultSampleRate = (int)RegistryRead("DefaultSampleRate", m_iDefaultSampleRate);
        }

        private void RWForceYAxisZero()
        {
            RegistryWrite("ForceYAxisZero", m_bForceYAxisZero);
        }

        private void RRForceYAxisZero()
        {
            m_bForceYAxisZero = (bool)RegistryRead("ForceYAxisZero", m_bForceYAxisZero);
        }

        private void RWUseCommonVoltageScaling()
        {
            RegistryWrite("UseCommonVoltageScaling", m_bUseCommonVoltageScaling);
        }

        private void RRUseCommonVoltageScaling()
        {
            m_bUseCommonVoltageScaling = (bool)RegistryRead("UseCommonVoltageScaling", m_bUseCommonVoltageScaling);
        }

        private void RWUseCommonCurrentScaling()
        {
            RegistryWrite("UseCommonCurrentScaling", m_bUseCommonCurrentScaling);
        }

        private void RRUseCommonCurrentScaling()
        {
            m_bUseCommonCurrentScaling = (bool)RegistryRead("UseCommonCurrentScaling", m_bUseCommonCurrentScaling);
        }

        private void RWYOriginDrawPolicy()
        {
            RegistryWrite("DrawYOrigin", m_eDrawYOrigin);
        }

        private void RRYOriginDrawPolicy()
        {
            // The enum is handed to RegistryWrite as-is by RWYOriginDrawPolicy and cast straight
            // back to EDrawYOrigin here, so whatever RegistryRead returns must be castable to that
            // enum.
            m_eDrawYOrigin = (EDrawYOrigin)RegistryRead("DrawYOrigin", this.m_eDrawYOrigin);
        }

        private void RWPlotColorScheme()
        {
            RegistryWrite("PlotColorScheme", m_ePlotColorScheme);
        }

        private void RRPlotColorScheme()
        {
            m_ePlotColorScheme = (EPlotColorScheme)RegistryRead("PlotColorScheme", this.m_ePlotColorScheme);
        }

        private void RWPlotBackColor()
        {
            RegistryWrite("PlotBackColor", m_oPlotBackColor);
        }

        private void RRPlotBackColor()
        {
            // Colors, like the enums, are read back with a direct cast to Color, which requires
            // RegistryRead to return an object of that type.
            m_oPlotBackColor = (Color)RegistryRead("PlotBackColor", this.m_oPlotBackColor);
        }

        private void RWPlotGridColor()
        {
            RegistryWrite("PlotGridColor", m_oPlotGridColor);
        }
        private void RRPlotGridColor()
        {
            m_oPlotGridColor = (Color)RegistryRead("PlotGridColor", this.m_oPlotGridColor);
        }

        private void RWExplodeDigitalTraces()
        {
            RegistryWrite("ExplodeDigitalTraces", m_bExplodeDigitalTraces);
        }

        private void RRExplodeDigitalTraces()
        {
            // Read last in LoadAllRegistrySettings. The order of the readers does not matter,
            // since each one reads and assigns only its own field.
            this.m_bExplodeDigitalTraces = (bool)RegistryRead("ExplodeDigitalTraces", m_bExplodeDigitalTraces);
        }

        private void RWShowPlotGridLines()
        {
            RegistryWrite("ShowPlotGridLines", m_bShowPlotGridLines);
        }

        private void RRShowPlotGridLines()
        {
            // Reads the flag under "ShowPlotGridLines", the same name RWShowPlotGridLines writes,
            // and like the other readers it touches only its own field.
            this.m_bShowPlotGridLines = (bool)RegistryRead("ShowPlotGridLines", m_bShowPlotGridLines);
        }

    }

}
