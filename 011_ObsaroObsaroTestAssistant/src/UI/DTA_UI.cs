using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Syncfusion.Tools.Windows;
 
namespace Obsaro.ObsaroTestAssistant.UI 
{
    /// <summary>
    /// Smart selection is a third mode beside single and multiple, so code that checks only Single
    /// or Multiple does not cover every value.
    /// </summary>
    public enum ERowSelectionMode { Single, Multiple, SmartSelection }
    /// <summary>
    /// Selects which test starts: the selected one, an automatic run onward from the selection, or
    /// an automatic run from the top of the list.
    /// </summary>
    public enum ERunImmediate { SelectedTest, AutoRunFromSelection, AutoRunTop }

    /// <summary>
    /// Represents the current state of the test started from the running-list.
    /// </summary>
    public enum ETestStatus : int
    {
        /// <summary>
        /// Test is starting the instrument and/or calculating the [#] per breaker-operation.
        /// </summary>
        StartingInstrument,

        /// <summary>
        /// Test is executing and is waiting until all measurements are successfully performed.
        /// </summary>
        RunningTest,

        /// <summary>
        /// Test is stopping the instrument manually due to success or user-abort. 
        /// </summary>
        StoppingInstrument,

        /// <summary>
        /// The test is allowing the instrument to stop automatically. This state can occure
        /// directly after the RunningTest state, and before the StoppingInstrument state.
        /// </summary>
        Complete
    }

    /// <summary>
    /// Identifies any panels for the CPNameplate.
    /// </summary>
    public enum ENameplatePanels : int
    {
        /// <summary>
        /// Values are implicit and follow declaration order from zero, so inserting a member shifts
        /// every later value; add new panels at the end if values are stored or compared as
        /// integers.
        /// </summary>
        TwoWindingTransformerNameplate,
        Bushing,
        Arrester,
        TapChanger,
        LReactance,
        PhysicalLayout,
        LReactanceHL,
        LReactanceHT,
        LReactanceLT,
        RMNameplate,
        RMMotor,
        RMExciter,
        SF6BreakerNameplate,
        OilBreakerNameplate,
        Capacitor,
        BreakerLayout,
        VacuumBreakerNameplate,
        AirBlastBreakerNameplate,
        AirMagneticBreakerNameplate,
        LiveTankBreakerNameplate,
        CurrentTransformerMiscPanel,
        RecloserNameplate,
        CTTapValuesAndRatios,
        CurrentTransformerNameplate,
        PotentialTransformerNameplate,
        AutoTransformerNameplate,
        CablesAndTerminationsNameplate,
        Terminations,
        MiscellaneousNameplate,
        CouplingCapacitorNameplate,
        CC_CapacitorNameplate,
        ReactorNameplate,
        VoltageRegulatorNameplate,
        SpareBushingNameplate,
        SpareBushingGeneralProperties,
        SpareBushingPhysicalProperties,
        SpareBushingStudPropertiesPanel,
        SurgeArresterNameplate,
        CapacitorBankNameplate,
        CapBankCapacitorNameplate,
        DryTypeNameplate,
        ThreeWindingTransformerNameplate,
        DTAApparatusNotes,
    }//  enum ENameplatePanels..de

    /// <summary>
    /// Lets a given test using uiCustomPanel to indicate their acceptable instrument connection.
    /// </summary>
    public enum ERequiredInstrument : int
    {
        /// <summary>
        /// Implicit values follow declaration order, so new instrument requirements belong at the
        /// end to keep the existing numbers stable.
        /// </summary>
        AnyInstrumentType,
        M4100_Only,
        M4100_AutoRamp_Only,
        M7100_Only,
        M7100_AutoRamp_Only,
        AutoRamp_Only,
        M7x_DFR_AutoRamp_Only
    }

    /// <summary>
    /// Identifies the three save-types for a given *.dta file name.
    /// Save, SaveAs, and SaveWeb, where we extend the functionality of the webDTA panel.
    /// </summary>
    public enum ESave 
    {
        /// <summary>
        /// Use the current filename if it exists, or perform a saveAs if the file-
        /// name is undefined.
        /// </summary>
        Save=0,

        /// <summary>
        /// Always show the saveAs dialog, so the user can set the location and file name.
        /// </summary>
        SaveAs=1,

        /// <summary>
        /// Uploads the current test to the web_dta portal.
        /// </summary>
        SaveWeb=2
    }

    /// <summary>
    /// Simple or overlay usage of a panel; as the first member, Simple is the default value of this
    /// enum.
    /// </summary>
    public enum EPanelUsage 
    {
        /// <summary>
        /// Default value of an uninitialized EPanelUsage field.
        /// </summary>
        Simple,
        Overlay
    }//  enum EPanelUsage..de



}//  namespace Obsaro.ObsaroTestAssistant.UI..de
