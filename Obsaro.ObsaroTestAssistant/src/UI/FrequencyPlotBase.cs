/*
 * Wraps a single SignalControl in a docked leaf control and adds frequency-plot helpers around it.
 * Callers must call InitializeSignalControl once with an owning form. That call sets up the data
 * cursor manager and readouts, and it subscribes to timebase changes, which are passed on as
 * preference-change notifications until Teardown or Dispose unsubscribes. Toolbar helpers build
 * buttons and labels sized from measured text and host them in the signal control's tool strip.
 * Named annotations and limits are created on demand and found by name, and each one's name is
 * added to or removed from the signal control's protected element names along with it.
 */
using System.Windows.Forms;
using System;
using Obsaro.Plotting.UI;
using System.Drawing;
using Obsaro.UI.Shared;
using Obsaro.ObsaroTestAssistant.UI.Controls;
using Solvonex.Classes;
using Solvonex.Instrumentation.Plotting;
using Obsaro.Preferences;
using Obsaro.UI.LeafPanels;

namespace Obsaro.ObsaroTestAssistant.UI
{

    public class FrequencyPlotBase : LeafControlBase
    {
        #region Public Methods

        #region Public Constructors

        public FrequencyPlotBase()
        {  
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            this.Dock = System.Windows.Forms.DockStyle.Fill;
        } 
        #endregion

        /// <summary>
        /// Initializes only once: a null owner returns without clearing the flag, so a later call
        /// can still initialize. With bUseDtaDataCursorMgr true, a DtaDataCursorMgr bound to
        /// signalControl1 is passed in; otherwise the signal control is initialized without one.
        /// </summary>
        public void InitializeSignalControl(System.Windows.Forms.Form oFormOwner, bool bUseDtaDataCursorMgr = true)
        {
            if (oFormOwner == null) { return; }
            if (!NeedsInitialization) {return;}
            
            if(bUseDtaDataCursorMgr )  {
                DataCursorMgr dataCursorMgr = new DtaDataCursorMgr(signalControl1);
                signalControl1.InitializeSignalComponent(oFormOwner, dataCursorMgr);
            }
            else {
                signalControl1.InitializeSignalComponent(oFormOwner);       
            }
            // The NeedsInitialization guard keeps this subscription from being added twice;
            // Teardown removes it.
            this.signalControl1.TimebaseChanged += new Obsaro.UI.Shared.PreferencesChangedEventHandler(this.signalControl1_TimebaseChanged);

            m_bSignalControlNeedsInitialization = false;
            
            signalControl1.CursorReadoutsForm.ShowStateReadout = false;
            signalControl1.CursorReadoutsForm.DeltasEnabled = false;
            // The number format and snapping are read from session preferences at this point;
            // Activate re-reads snapping later, but not the format.
            signalControl1.CursorReadoutsForm.XAxisNumberFormat = Dta.SessionPreferences.CursorFrequencyFormat ;
            signalControl1.DataCursorMgr.RestrictCursorsToXAxisSamples = Dta.SessionPreferences.SnapCursorToXAxis;

            signalControl1.HandleActivated();
            signalControl1.TimebaseControlVisible = false;
			signalControl1.SampleCountVisible = false;

        }

        public void Teardown()
        {
            // Removal uses a new delegate instance, which matches the subscribed one because
            // delegate equality compares target and method. Dispose calls this, so it also runs
            // when initialization never happened.
            this.signalControl1.TimebaseChanged -= new Obsaro.UI.Shared.PreferencesChangedEventHandler(this.signalControl1_TimebaseChanged);
        }

        /// <summary>
        /// Composes the private factory with tool strip hosting; the tooltip is set on the host,
        /// not on the button.
        /// </summary>
        public Button CreateToolStripButton(string sImage, string sLabel, string sToolTip, bool bSeparator  )
        {
            Button oButton = CreateToolStripButton(sImage, sLabel);
            AddControlToToolStrip(oButton, sToolTip, bSeparator);

            return oButton ;
           
        }

        public Label CreateToolStripLabel(string sLabelText, string sToolTip, bool bSeparator)
        {
            Label oLabel = CreateToolStripLabel(sLabelText);
            AddControlToToolStrip(oLabel, sToolTip, bSeparator);

            return oLabel;
        }

        /// <summary>
        /// Width is the image width plus the measured text plus 15 padding, and height is fixed at
        /// 25. For example, a 16-pixel image and 40-pixel text give 71x25. The exact type check
        /// means subclasses of Button are measured without their image.
        /// </summary>
        public static void SetUIControlLabel(Control oCtrl, string sLabel)
        {
            if (oCtrl == null) { return; }

            oCtrl.Text = sLabel;

            int nImageWidth = 0;
            
            if(oCtrl.GetType() == typeof(Button) )
            {
                Button oButton = (Button)oCtrl;
                nImageWidth = (oButton.Image != null) ? oButton.Image.Size.Width : 0;
            }
         
            int nWidth = nImageWidth + TextRenderer.MeasureText(sLabel, oCtrl.Font).Width + 15;
                
            oCtrl.Size = new Size(nWidth, 25);
        }

        public void SetFormLegendTitle( String sTitle)
        {
            // Looks only at direct children named "titleBar" on the form that holds the legend;
            // with no match, the title stays as it was.
            Control[] oControls = signalControl1.LegendForm.FindForm().Controls.Find("titleBar", false);
            if (oControls != null && oControls.Length > 0)
                oControls[0].Text = sTitle;
        }
        /// <summary>
        /// Passes the hint, item and value on unchanged, so listeners see timebase changes as
        /// ordinary preference changes.
        /// </summary>
        private void signalControl1_TimebaseChanged(object oSender, PreferencesChangedEventArgs e)
        {
            NotifyPreferencesChanged(e.Hint, e.Item, e.Value );
        }

        /// <summary>
        /// Guarded on DataCursorMgr, so this does nothing while no cursor manager is set.
        /// </summary>
        public void Deactivate()
        {
            if (signalControl1.DataCursorMgr != null)
            {
                signalControl1.HandleDeactivated();
            }
        }

        public void Activate()
        {
            if (signalControl1.DataCursorMgr != null)
            {
                signalControl1.HandleActivated(); 
            // Re-applied on each activation so that snap preference changes made since
            // initialization take effect.
            signalControl1.DataCursorMgr.RestrictCursorsToXAxisSamples = Dta.SessionPreferences.SnapCursorToXAxis;
               
            }
        }

        #endregion
        #region Properties

        public bool NeedsInitialization
        {
            get
            {
                return m_bSignalControlNeedsInitialization;
            }
        }
        #endregion
        /// <summary>
        /// Turns off legend-group exploding in every region; nothing happens if there is no plot
        /// model yet.
        /// </summary>
        internal void HideFileGroupButton()
        {
            if (SignalControl != null && SignalControl.PlotModel != null)
                foreach (Obsaro.Plotting.Model.PlotRegionBase oRegionbase in SignalControl.PlotModel.Regions)

                    oRegionbase.LegendGroup.AllowExplode = false;
        }

        /// <summary>
        /// Get-or-create: an existing annotation with the same name is returned as is, so repeated
        /// calls add no duplicates. New ones are PlotAnnotationLine instances.
        /// </summary>
        public PlotAnnotationBase CreatePlotAnnotation(string sAnnotationName )
        {
            PlotAnnotationBase oPlotAnnotation = FindPlotAnnotationByName(sAnnotationName);
            if (oPlotAnnotation == null)
            {
                oPlotAnnotation = new PlotAnnotationLine();
                oPlotAnnotation.Name = sAnnotationName;
                SignalControl.PlotControl.Annotations.Add(oPlotAnnotation);
                SignalControl.ProtectedElementNames.Add(sAnnotationName);
             
            }

            return oPlotAnnotation;
        }

        /// <summary>
        /// Linear search that returns the first name match, or null when the control, plot control
        /// or annotation list is missing or empty.
        /// </summary>
        private PlotAnnotationBase FindPlotAnnotationByName( string sAnnotationName )
        {
            if(SignalControl!= null &&  SignalControl.PlotControl != null &&  SignalControl.PlotControl.Annotations.Count > 0 )
            {
                foreach( PlotAnnotationBase oPlotAnnotation in SignalControl.PlotControl.Annotations)
                {
                    if (oPlotAnnotation.Name == sAnnotationName)
                    {
                        return oPlotAnnotation;
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// Unknown names are ignored; the protected name is removed only when an annotation was
        /// found.
        /// </summary>
        public void RemovePlotAnnotation( string sAnnotationName )
        {
            PlotAnnotationBase oPlotAnnotation = FindPlotAnnotationByName(sAnnotationName );
            if (oPlotAnnotation != null)
            {
                SignalControl.PlotControl.Annotations.Remove(oPlotAnnotation);
                SignalControl.ProtectedElementNames.Remove(sAnnotationName );
            }

        }


        /// <summary>
        /// Same get-or-create pattern as annotations, but new limits are PlotLimitBandX instances.
        /// </summary>
        public PlotLimitBase CreatePlotLimit(string sLimitName)
        {
            PlotLimitBase oPlotLimit = FindPlotLimitByName(sLimitName);
            if (oPlotLimit == null) 
            {
                oPlotLimit = new PlotLimitBandX();
                oPlotLimit.Name = sLimitName;
                SignalControl.PlotControl.Limits.Add(oPlotLimit);
                SignalControl.ProtectedElementNames.Add(sLimitName);
            }

            return oPlotLimit;

        }
        public PlotLimitBase FindPlotLimitByName(string sLimitName)
        {
            if (SignalControl != null && SignalControl.PlotControl != null && SignalControl.PlotControl.Limits.Count > 0 )
            {
                foreach (PlotLimitBase oPlotLimit in SignalControl.PlotControl.Limits)
                {
                    if (oPlotLimit.Name == sLimitName)
                    {
                        return oPlotLimit;
                    }
                }
            }
            return null;
        }

        public void RemovePlotLimit(string sLimitName)
        {
            PlotLimitBase oPlotLimit = FindPlotLimitByName(sLimitName);
            if (oPlotLimit != null)
            {
                SignalControl.PlotControl.Limits.Remove(oPlotLimit);
                SignalControl.ProtectedElementNames.Remove(sLimitName);
                
            }

        }

        #region Protected Methods
        /// <summary>
        /// Empty by default; derived classes override it to react to color-scheme changes.
        /// </summary>
        protected virtual void ResetColorScheme(PreferencesChangedEventArgs e) { }
        #endregion
        #region Public Properties

        public SignalControl SignalControl
        {
            get { return signalControl1; }
        }
        #endregion
        #region Protected Fields     
        /// <summary>
        /// Starts true and is cleared in this class only by InitializeSignalControl.
        /// </summary>
        protected bool m_bSignalControlNeedsInitialization = true;

        #endregion

        #region Private Methods

        Button CreateToolStripButton(string sImage, string sLabel)
        {
            Button oButton = new Button();

            // sImage must be a full manifest resource name in DfrPanel's assembly; a missing
            // resource gives a button without an image.
            System.IO.Stream oImageStream = typeof(DfrPanel).Assembly.GetManifestResourceStream(sImage);
            if (oImageStream != null)
            {
                Bitmap oBitmap = new Bitmap(oImageStream);
                // Magenta pixels in the bitmap become transparent.
                oBitmap.MakeTransparent(Color.Magenta);
                oButton.Image = oBitmap;
                oButton.ImageAlign = ContentAlignment.MiddleRight;
            }

            oButton.Font = GetFontForToolStripControl();

            // Sizing must come after the font is set, because the measurement uses the button's
            // font.
            SetUIControlLabel(oButton, sLabel);


            return oButton;
        }

        Label CreateToolStripLabel(string sText)
        {
            Label oLabel = new Label();
            Font oFont = GetFontForToolStripControl();
            // Label width is exactly the measured text, with none of the 15-pixel padding used for
            // buttons.
            int width = TextRenderer.MeasureText(sText, oFont).Width;
            oLabel.Font = oFont;
            oLabel.Text = sText;
            oLabel.Size = new Size(width, 25);
            oLabel.TextAlign = ContentAlignment.MiddleCenter;

            return oLabel;
        }

        void AddControlToToolStrip(Control oControl, string sTooltip, bool bAddSeperator)
        {

            // The ToolStripControlHost lets an ordinary control sit in the tool strip, and the
            // tooltip is attached to the host.
            ToolStripControlHost oControlHost = new ToolStripControlHost(oControl);
            oControlHost.ToolTipText = sTooltip;
            signalControl1.AddToolStripItem(oControlHost, bAddSeperator);
        }

        Font GetFontForToolStripControl()
        {
            // A ToolStripClickThrough is created only to read its font, so the hosted controls
            // match the tool strip's text.
            ToolStripClickThrough test = new ToolStripClickThrough();
            return test.Font;
        }


        #endregion
        #region Component Designer generated code

        /// <summary>
        /// Teardown runs whether disposing is true or false, before components and the base are
        /// disposed.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            this.Teardown();

            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        
        #region Private Fields

        private System.ComponentModel.IContainer components;
        protected Obsaro.Plotting.UI.SignalControl signalControl1;

        #endregion

        private void InitializeComponent()
        {
            this.signalControl1 = new Obsaro.Plotting.UI.SignalControl();
            this.SuspendLayout();
            // 
            // signalControl1
            // 
            this.signalControl1.AllowCyclesTimebase = true;
            this.signalControl1.BackColor = System.Drawing.Color.AliceBlue;
            this.signalControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.signalControl1.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.signalControl1.Location = new System.Drawing.Point(0, 0);
            this.signalControl1.Name = "signalControl1";
            this.signalControl1.NativeLegendVisible = false;
            this.signalControl1.Size = new System.Drawing.Size(957, 588);
            this.signalControl1.TabIndex = 0;
            // 
            // FrequencyPlotBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.signalControl1);
            this.Name = "FrequencyPlotBase";
            this.Size = new System.Drawing.Size(957, 588);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
