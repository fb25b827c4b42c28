namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// Values of the update-test ac_dc_test field: AC with no bias is 0.
    /// </summary>
    public enum EM7AcDcFunctions
    {
        AC = 0,
        DC = 1,
        DC_RESISTANCE = 2,
    }

    /// <summary>
    /// Reference for the leakage reactance update-test: the current reference, 0x03 as the M4
    /// leakage reactance test sends it.
    /// </summary>
    public enum EReference
    {
        CURRENT = 0x03,
    }

    /// <summary>
    /// test_voltage_or_current selection of the main transformer.
    /// </summary>
    public enum EMainTrans
    {
        MAIN = 0,
    }

    /// <summary>
    /// enable_volt_correct field: 1 switches the instrument's voltage correction on.
    /// </summary>
    public enum Enable_Volt_Correct
    {
        ENABLE = 1,
    }

    /// <summary>
    /// Initialize-test flags: 1 (HRENABLE) enables or enforces, 0 turns off or ignores.
    /// </summary>
    public enum BeeperEnable
    {
        DISABLE = 0,
        ENABLE = 1,
    }

    public enum StrobeEnforce
    {
        IGNORE = 0,
        ENFORCE = 1,
    }

    public enum SafetyEnforce
    {
        IGNORE = 0,
        ENFORCE = 1,
    }

    public enum LVInsertEnforce
    {
        IGNORE = 0,
        ENFORCE = 1,
    }

    /// <summary>
    /// Maximum test volts sent with an initialize that energizes nothing (thermal monitoring).
    /// </summary>
    public enum EMAXVolts
    {
        MAXVOLTS1 = 1,
    }

    /// <summary>
    /// M4k command constants: the initial transformer temperature and the standard external
    /// reference sent with a test that uses no external reference.
    /// </summary>
    public static class EM4kCmd
    {
        public const float fINIT_XFMR_TEMP = 0.0f;
        public const float fSTD_EXT_REF_CAPACITANCE = 0.0f;
        public const float fSTD_EXT_REF_RESISTANCE = 0.0f;
        public const float fSTD_EXT_REF_PWR_FACTOR = 0.0f;
    }

    public static class GeneralConstants
    {
        public const int MILLI_PER_SECOND = 1000;
    }

    /// <summary>
    /// Localizer of this part's enums, on its own string table.
    /// </summary>
    public class M4kInstrumentLib : BelreLio.ILocalizedStringProvider
    {
        static BelreLio.EnumLocalizer s_oLocalizer = new BelreLio.EnumLocalizer(new M4kInstrumentLib());
        public static BelreLio.EnumLocalizer Localizer => s_oLocalizer;

        public string GetString(string sKey)
        {
            return LocalizedStrings.SR.Keys_SR.GetString(sKey);
        }
    }
}
