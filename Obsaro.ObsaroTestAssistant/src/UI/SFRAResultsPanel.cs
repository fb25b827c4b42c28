/*
 * Builds an SFRA results tab out of inner tab panels: a simple results view, an overlay view, a
 * correlation analysis view and, when licensed, a leakage analysis view. The constructor builds
 * these tabs first, then sets the hint text from the current model's apparatus type when a model
 * exists.
 */
#region Using Directives

using System;

using Obsaro.ObsaroTestAssistant.LocalizedStrings;

using BelreLio;
using Obsaro.IO;
using CysaRo;
using Obsaro.SFRA6DataModel;
using Obsaro.Reporting;

using Obsaro.UI.Shared;

using Solvonex.Instrumentation;

using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using System.Windows.Forms;
#endregion Using Directives
namespace Obsaro.ObsaroTestAssistant.UI
{
   public class SFRAResultsPanel : DtaOuterTabPanelBase
   {
       #region Member Variables
      private System.ComponentModel.IContainer components;
      #endregion
      #region Construction and Destruction

      public SFRAResultsPanel()
      {
         BuildUI();

         // With no model loaded, the hint text is not set here.
         if (DtaDispatcher.Model != null)
            this.HintText = CysaRo.CysaRo.Localizer.EnumString(typeof(EApparatus), DtaDispatcher.Model.ApparatusType);
      }

      private void BuildUI()
      {
         // The same panel class serves both this tab and the overlay tab; only the EPanelUsage
         // value passed in differs.
         AddInnerTabPanel(new SFRA_ResultsPanel(EPanelUsage.Simple), LocalizedStrings.SR.TestTab_SFRA_Results, EDtaTestPlanTabs.SFRAResults);
         AddInnerTabPanel(new SFRA_ResultsPanel(EPanelUsage.Overlay), LocalizedStrings.SR.TestTab_SFRA_Overlay_Wrap, EDtaTestPlanTabs.SFRAOverlay);
         AddInnerTabPanel(new SFRA_CorrAnalysisPanel(), LocalizedStrings.SR.TestTab_SFRA_CorrelationAnalysis_Wrap, EDtaTestPlanTabs.SFRACorrelationAnalysis);

         // The license option decides whether there are three or four inner tabs.
         if (SFRALicenseOptions.EnableLeakageAnalysis)
         {
             AddInnerTabPanel(new SFRA_LeakageAnalysisPanel(), LocalizedStrings.SR.TestTab_SFRA_LeakageAnalysis_Wrap, EDtaTestPlanTabs.SFRALeakageAnalysis);
         }

         this.MaxInnerTabControlSize = new System.Drawing.Size(1050, 700);

         // The hint area gets a single Close button, handled by hintButton_Clicked.
         HintControls = new Control[]
         {
            new HintPanelButton(CysaRo.LocalizedStrings.SR.HintBtn_Close, new EventHandler(hintButton_Clicked), EButtonHint.Close)
         };
      }

      /// <summary> Clean up any resources being used. </summary>
      protected override void Dispose(bool disposing)
      {
         // Designer components are released only on an explicit dispose, but the base class is
         // disposed in either case.
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }
      #endregion Construction and Destruction
      #region Component Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
          ((System.ComponentModel.ISupportInitialize)(this.m_oHintPanel)).BeginInit();
          this.m_oInnerTabForm.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.m_oInnerTabControl)).BeginInit();
          this.SuspendLayout();
          // 
          // m_oInnerTabForm
          // 
          this.m_oInnerTabForm.Controls.SetChildIndex(this.m_oInnerTabControl, 0);
          this.m_oInnerTabControl.BeforeTouchSize = new System.Drawing.Size(1284, 1084);
          // 
          // SFRAResultsPanel
          // 
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
          this.Name = "SFRAResultsPanel";
          this.Controls.SetChildIndex(this.m_oHintPanel, 0);
          ((System.ComponentModel.ISupportInitialize)(this.m_oHintPanel)).EndInit();
          this.m_oInnerTabForm.ResumeLayout(false);
          ((System.ComponentModel.ISupportInitialize)(this.m_oInnerTabControl)).EndInit();
          this.ResumeLayout(false);

      }
      #endregion
   }
}
