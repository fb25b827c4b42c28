/*
 * Turns an instrument NAK code (an EM4kMsg value) into the text the test progress form shows the
 * user. The static M7NakMsgGenerator first reads a fixed set of advice phrases from SR. It then
 * picks and joins some of them in a switch over the code. Last, it either puts a header before
 * that advice or replaces it with the code's display name, depending on whether the code also
 * names a MAJCODES member. The method keeps no state between calls and needs no form instance. Its
 * only inputs beyond the argument are the SR properties, DtaLib.Localizer and the two enums.
 */
using System;
using System.Windows.Forms;
using BelreLio;
using Obsaro.ObsaroTestAssistant;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.DtaInstrument;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public partial class BaseTestProgress : Form
    {
        #region METHODS
        /// <summary>
        /// The result takes one of two shapes. One is a header line, built from
        /// SR.COMSG_NAK_ERROR_FMT, the hex MAJCODES value and the code's display name, then a
        /// newline, then the advice phrases. The other is the display name alone. The advice is
        /// never returned without a header, so the switch below only affects codes that also parse
        /// as MAJCODES.
        /// </summary>
        public static string M7NakMsgGenerator(EM4kMsg eNakMsg)
        {
            // Every phrase is read on each call, whether or not the chosen case uses it. To add a
            // new kind of advice, add a local here and use it in a case below. The cases only
            // concatenate these locals and never read SR directly.
            string problem = SR.COMSG_PROBLEM_DETECTED;
            string callSupport = SR.COMSG_CALL_OBSARO;
            string restart = SR.COMSG_RESTART;
            string rCall = SR.COMSG_REPEAT_CALL_OBSARO;
            string lvcables = SR.COMSG_CHECK_LV_CABLES;
            string cooldown = SR.COMSG_POWER_CYCLE_RETRY_AFTER_COOLDOWN;
            string lowerVoltage = SR.COMSG_TRY_LOWER_VOLTAGE;
            string higherVoltage = SR.COMSG_TRY_HIGHER_VOLTAGE;
            string tParams = SR.COMSG_CHECK_TEST_PARAMETERS;
            string sensorMsg = SR.COMSG_CHECK_ENVIRONMENT_SENSOR_CONNECTION;
            string psensor = SR.COMSG_CHECK_HV_CABLES;
            string cables = SR.COMSG_CHECK_CABLES;
            string cables2 = SR.COMSG_CHECK_SOURCE_CABLES;
            string strobe = SR.COMSG_CHECK_STROBE;
            string safety1 = SR.COMSG_CHECK_SAFETY1;
            string safety2 = SR.COMSG_CHECK_SAFETY2;
            string validsafty1 = SR.COMSG_PRESS_SAFETY1;
            string validsafty2 = SR.COMSG_PRESS_SAFETY2;
            string emergency = SR.COMSG_CHECK_EMERGENCY_SWITCH;
            string lid = SR.COMSG_CHECK_LID;
            string ltc = SR.COMSG_CHECK_LTC;

            // These phrases name a specific fault, such as relay, power supply, internal error,
            // lsync, cpld, samples, stabilization or DC test. They are usually placed before the
            // generic restart or call phrases so the cause reads first.
            string relay = SR.COMSG_RELAY_PROBLEM;
            string supply = SR.COMSG_POWER_SUPPLY;
            string message = SR.COMSG_INTERNAL_ERROR;
            string lsync = SR.COMSG_LSYNC_FAILED;
            string cpld = SR.COMSG_CPLD_SAFEMODE_LOW_RANGE;
            string fault_samples = SR.COMSG_FAULT_IN_SAMPLES;
            string stabilize = SR.COMSG_UNABLE_TO_STABILIZE_MEASUREMENTS;
            string dcfail = SR.COMSG_DC_TEST_FAIL;
            string ground = SR.COMSG_CHECK_GROUND;
            string powerRetry = SR.COMSG_POWER_CYCLE_RETRY;
            string lowercurrent = SR.COMSG_TRY_LOWER_CURRENT;
            string acVorI = SR.COMSG_CHECK_AC_REDUCE_V_OR_I;
            string retryrestart = SR.COMSG_RETRY_RESTART;
            string recall = SR.COMSG_PERSISTS_CALL_OBSARO;
            string AC50volt = SR.COMSG_TRY_LOWER_VOLTAGE_AC50;

            // Starts empty, so a code that reaches the default branch adds no advice. Such a code
            // still gets the header if it parses as MAJCODES. In that case the result ends with
            // the newline and nothing after it.
            string return_str = string.Empty;
            // Case labels are grouped by the text they produce. Pieces are joined with spaces in
            // the order written, which is the order the user reads the steps. C# rejects a value
            // that appears in two case labels, so each EM4kMsg member can map to at most one
            // branch here.
            switch (eNakMsg)
            {
                // ALGO_PROCEDURE_FAILED
                case EM4kMsg.EM_ERR_EST_FAIL:
                // These procedure failures get only the repeat-then-call phrase, with no
                // problem-detected text before it.
                case EM4kMsg.EM_ERR_EST_BIAS1:
                case EM4kMsg.EM_ERR_EST_BIAS2:
                case EM4kMsg.EM_ERR_COMP_FAIL:
                case EM4kMsg.EM_ERR_SELF:
                    return_str = rCall;
                    break;
                // ALGO_LOW_RANGE
                case EM4kMsg.EM_ERR_BIAS_LOW:
                case EM4kMsg.EM_ERR_PF_SHORT:
                case EM4kMsg.EM_ERR_PF_OPEN:
                case EM4kMsg.EM_ERR_RXB_OPEN:
                case EM4kMsg.EM_ERR_PC_RET:
                case EM4kMsg.EM_ERR_RXB_SHORT:
                case EM4kMsg.EM_ERR_PC_OPEN:
                    // The low-range codes ask the user to check the LV cables first and then fall
                    // back to rCall. For example, the result is lvcables, two spaces, then rCall.
                    return_str = lvcables + "  " + rCall;
                    break;
                case EM4kMsg.EM_ERR_BATTV:
                    // EM_ERR_BATTV gets only the plain call-support phrase. EM_ERR_BATTV_HI,
                    // further down, asks the user to check the test parameters instead.
                    return_str = callSupport;
                    break;
                // PROBLEM_CALL_OBSARO
                case EM4kMsg.EM_ERR_AC_LIMIT:
                case EM4kMsg.EM_ERR_AC_LIM2:
                case EM4kMsg.EM_ERR_AC_LIM3:
                case EM4kMsg.EM_ERR_AC2_LIMIT:
                case EM4kMsg.EM_ERR_EST_RATIOn:
                case EM4kMsg.EM_ERR_EST_RATIOs:
                case EM4kMsg.EM_ERR_EST_NOISEn:
                case EM4kMsg.EM_ERR_EST_NOISEs:
                case EM4kMsg.EM_ERR_AC_AREA:
                case EM4kMsg.EM_ERR_AC2_AREA:
                case EM4kMsg.EM_ERR_AC3_LIMIT:
                case EM4kMsg.EM_ERR_AC3_AREA:
                case EM4kMsg.EM_ERR_AC4_LIMIT:
                case EM4kMsg.EM_ERR_AC4_AREA:
                case EM4kMsg.EM_ERR_THD_AREA1:
                case EM4kMsg.EM_ERR_THD_AREA2:
                case EM4kMsg.EM_ERR_THD_LIMIT1:
                case EM4kMsg.EM_ERR_THD_LIMIT2:
                case EM4kMsg.EM_ERR_HIGH_AC_THD:
                case EM4kMsg.EM_ERR_LOW_AC_THD:
                case EM4kMsg.EM_ERR_LOW_AC_CURRENT:
                case EM4kMsg.EM_ERR_TEST1_FAIL:
                case EM4kMsg.EM_ERR_AC_RATIO2:
                case EM4kMsg.EM_ERR_AC_RATIO3:
                case EM4kMsg.EM_ERR_AC_RATIO4:
                case EM4kMsg.EM_ERR_AC_RATIO5:
                case EM4kMsg.EM_ERR_AC_RANGE:
                case EM4kMsg.EM_ERR_AC_lo_RANGE:
                case EM4kMsg.EM_ERR_TEST3_FAIL:
                case EM4kMsg.EM_ERR_EST_RATIO2:
                case EM4kMsg.EM_ERR_SELF_RATIO:
                case EM4kMsg.EM_ERR_SELF_ERROR:
                case EM4kMsg.EM_ERR_SELF_PHASE:
                case EM4kMsg.EM_ERR_RECORDS_AC_THD:
                case EM4kMsg.EM_ERR_RECORDS_AC_ir:
                case EM4kMsg.EM_ERR_AC_SINGLE_RATIO:
                case EM4kMsg.EM_ERR_AC_RATIO_LOW_RANGE:
                case EM4kMsg.EM_ERR_AC_CURR_ERROR:
                case EM4kMsg.EM_ERR_NOISE_RATIO2L:
                case EM4kMsg.EM_ERR_NOISE_RATIO2H:
                case EM4kMsg.EM_ERR_NOISE_LIMIT2L:
                case EM4kMsg.EM_ERR_NOISE_LIMIT2H:
                case EM4kMsg.EM_ERR_NOISE_RATIO2:
                case EM4kMsg.EM_ERR_NOISE_LIMIT2:
                case EM4kMsg.EM_ERR_NOISE_RATIO3:
                case EM4kMsg.EM_ERR_NOISE_LIMIT3:
                case EM4kMsg.EM_ERR_EST_RATIO_L:
                case EM4kMsg.EM_ERR_EST_RATIO_H:
                case EM4kMsg.EM_ERR_RATIO:
                case EM4kMsg.EM_ERR_RATIO_LIMIT:
                case EM4kMsg.EM_ERR_RATIO_AREA:
                case EM4kMsg.EM_ERR_RATIO_LOW_RANGE:
                case EM4kMsg.EM_ERR_NOISE_RATIO:
                case EM4kMsg.EM_ERR_NOISE_LIMIT:
                case EM4kMsg.EM_ERR_EST_RATIO:
                case EM4kMsg.EM_ERR_EST_NOISE:
                case EM4kMsg.EM_ERR_EST_LIMIT:
                case EM4kMsg.EM_ERR_EST_STEP:
                case EM4kMsg.EM_ERR_PC_DC:
                case EM4kMsg.EM_ERR_DC_DC:
                case EM4kMsg.EM_ERR_EST_PF:
                case EM4kMsg.EM_ERR_INTERNAL:
                case EM4kMsg.EM_ADC_VALUES:
                case EM4kMsg.EM_ERR_INVALID_QUEUE:
                case EM4kMsg.EM_SYSTEM_STATE_FAIL:
                case EM4kMsg.EM_ERR_DETECTED:
                case EM4kMsg.OM_ERR_INCOMPLETE:
                case EM4kMsg.OM_ERR_INVALID_QUEUE:
                case EM4kMsg.EM_ERR_AC5_LIMIT:
                case EM4kMsg.EM_ERR_AC5_AREA:
                case EM4kMsg.EM_ERR_AC6_LIMIT:
                case EM4kMsg.EM_ERR_AC6_AREA:
                case EM4kMsg.EM_ERR_THD_AREA3:
                case EM4kMsg.EM_ERR_THD_LIMIT3:
                case EM4kMsg.EM_ERR_TEST4_FAIL:
                case EM4kMsg.EM_ERR_TEST5_FAIL:
                case EM4kMsg.EM_ERR_AC_RATIO6:
                case EM4kMsg.EM_ERR_AC_RATIO7:
                case EM4kMsg.EM_ERR_EST_RATIO3:
                case EM4kMsg.EM_ERR_EST_NOISE3:
                case EM4kMsg.EM_ERR_SELF_NOISE:
                case EM4kMsg.EM_ERR_SELF_LIMIT:
                case EM4kMsg.EM_ERR_RECORDS_AC_vr:
                case EM4kMsg.EM_ERR_RECORDS_DC:
                case EM4kMsg.EM_ERR_NOISE_RATIO3L:
                case EM4kMsg.EM_ERR_NOISE_RATIO3H:
                case EM4kMsg.EM_ERR_NOISE_LIMIT3L:
                case EM4kMsg.EM_ERR_NOISE_LIMIT3H:
                case EM4kMsg.EM_ERR_NOISE_AREA:
                case EM4kMsg.EM_ERR_NOISE_AREA2:
                case EM4kMsg.EM_ERR_RATIO2:
                case EM4kMsg.EM_ERR_RATIO2_LIMIT:
                case EM4kMsg.EM_ERR_RATIO2_AREA:
                case EM4kMsg.EM_ERR_EST_AREA:
                case EM4kMsg.EM_ERR_EST_STEP2:
                case EM4kMsg.EM_ERR_PC_AC:
                case EM4kMsg.EM_ERR_DC_AC:
                case EM4kMsg.EM_ERR_EST_PF2:
                case EM4kMsg.EM_ERR_INTERNAL2:
                case EM4kMsg.EM_ADC_OFFSETS:
                case EM4kMsg.EM_ERR_QUEUE_FULL:
                case EM4kMsg.EM_SYSTEM_STATE_TIMEOUT:
                case EM4kMsg.OM_ERR_TIMEOUT:
                case EM4kMsg.OM_ERR_CHECKSUM:
                case EM4kMsg.OM_ERR_LENGTH:
                case EM4kMsg.OM_ERR_COMMAND:
                case EM4kMsg.OM_ERR_STATE:
                case EM4kMsg.EM_ERR_CAL_DATA:
                case EM4kMsg.EM_ERR_CAL_CHECKSUM:
                case EM4kMsg.EM_ERR_CAL_RANGE:
                case EM4kMsg.EM_ERR_FLASH_READ:
                case EM4kMsg.EM_ERR_FLASH_WRITE:
                case EM4kMsg.EM_ERR_EEPROM:
                case EM4kMsg.EM_ERR_FPGA:
                case EM4kMsg.EM_ERR_FIRMWARE:
                case EM4kMsg.EM_ERR_WATCHDOG:
                case EM4kMsg.EM_ERR_MEMORY:
                case EM4kMsg.EM_ERR_STACK:
                case EM4kMsg.EM_ERR_TASK:
                    // This is the largest group. All of these codes produce problem followed by
                    // callSupport, the direct call phrase rather than the repeat-then-call one. A
                    // new code that only needs that advice can be added as one more label here.
                    return_str = problem + "  " + callSupport;
                    break;
                // PROBLEM_CALL_OBSARO_REPEAT
                case EM4kMsg.EM_ERR_DC_NOISE:
                case EM4kMsg.EM_ERR_SHORT:
                case EM4kMsg.EM_REPEAT_TEST:
                case EM4kMsg.EM_ERR_DC_LIMIT:
                case EM4kMsg.EM_ERR_ACS_TIMEOUT:
                    // These codes give problem plus rCall. The next list produces exactly the same
                    // text.
                    return_str = problem + "  " + rCall;
                    break;
                // This is the same output as the previous group. Keeping the labels in two lists
                // does not change any result, and moving a label between them has no effect.
                case EM4kMsg.EM_ERR_DC_NOISE2:
                case EM4kMsg.EM_ERR_SHORT2:
                case EM4kMsg.EM_ERR_DC_LIMIT2:
                case EM4kMsg.EM_ERR_DC_RANGE:
                case EM4kMsg.EM_ERR_DC_OFFSET:
                case EM4kMsg.EM_ERR_DC_DRIFT:
                case EM4kMsg.EM_ERR_ACS_TIMEOUT2:
                case EM4kMsg.EM_ERR_DCS_TIMEOUT:
                case EM4kMsg.EM_ERR_TIMEOUT:
                case EM4kMsg.EM_ERR_SYNC:
                case EM4kMsg.EM_ERR_SYNC_LOST:
                case EM4kMsg.EM_ERR_SEQUENCE:
                case EM4kMsg.EM_ERR_COMMAND:
                case EM4kMsg.EM_ERR_RESPONSE:
                case EM4kMsg.EM_ERR_CHECKSUM:
                case EM4kMsg.EM_ERR_BUFFER:
                case EM4kMsg.EM_ERR_OVERFLOW:
                case EM4kMsg.EM_ERR_UNDERFLOW:
                case EM4kMsg.EM_ERR_STATE:
                case EM4kMsg.EM_ERR_MODE:
                case EM4kMsg.EM_ERR_CONFIG:
                    return_str = problem + "  " + rCall;
                    break;
                case EM4kMsg.EM_ERR_AC_RATIO2_H:
                case EM4kMsg.EM_ERR_AC_RATIO2_L:
                case EM4kMsg.EM_ERR_AC_NOISE2_H:
                case EM4kMsg.EM_ERR_AC_NOISE2_L:
                case EM4kMsg.EM_ERR_TEST2_FAIL:
                case EM4kMsg.EM_ERR_LIMIT:
                case EM4kMsg.EM_ERR_EST_CURRENT:
                case EM4kMsg.EM_ERR_OVERCURRENT:
                case EM4kMsg.EM_ERR_AC_NOISE2:
                case EM4kMsg.EM_ERR_LIMIT_AREA:
                case EM4kMsg.EM_ERR_PF_OPEN_AC:
                case EM4kMsg.EM_ERR_AC_CURRENT_NOISE:
                case EM4kMsg.EM_ERR_EST_NOISE_L:
                case EM4kMsg.EM_ERR_EST_NOISE_H:
                case EM4kMsg.EM_ERR_EST_NOISE2_L:
                case EM4kMsg.EM_ERR_EST_NOISE2_H:
                case EM4kMsg.EM_ERR_EST_NOISE2:
                case EM4kMsg.EM_ERR_EST_NOISE2_AREA:
                case EM4kMsg.EM_ERR_EST_NOISE_AREA:
                case EM4kMsg.EM_ERR_EST_OVERCURRENT:
                case EM4kMsg.EM_ERR_OC:
                case EM4kMsg.EM_ERR_RX_UNDERRANGE:
                case EM4kMsg.EM_ERR_RX_OVERRANGE:
                case EM4kMsg.EM_ERR_VRR:
                case EM4kMsg.EM_ERR_R:
                case EM4kMsg.EM_ERR_RC:
                case EM4kMsg.EM_ERR_RC_NOISE:
                case EM4kMsg.EM_ERR_TF:
                case EM4kMsg.EM_ERR_TC_SIGN:
                case EM4kMsg.EM_ERR_TD_SIGN:
                case EM4kMsg.EM_ERR_RD:
                case EM4kMsg.EM_ERR_RD_ATTEN:
                case EM4kMsg.EM_ERR_RD_NOISE:
                case EM4kMsg.EM_ERR_TC:
                case EM4kMsg.EM_ERR_TD:
                case EM4kMsg.EM_ERR_TF_NOISE:
                case EM4kMsg.EM_ERR_TC_NOISE:
                case EM4kMsg.EM_ERR_TD_NOISE:
                case EM4kMsg.EM_ERR_VRR2:
                case EM4kMsg.EM_ERR_VR_2AZ:
                case EM4kMsg.EM_ERR_TF_SIGN:
                case EM4kMsg.EM_ERR_RF:
                case EM4kMsg.EM_ERR_RF_NOISE:
                    // The user is asked to power-cycle and retry first. Only after that does the
                    // repeat-then-call phrase follow.
                    return_str = powerRetry + "  " + rCall;
                    break;
                case EM4kMsg.EM_ERR_EST_MATH:
                case EM4kMsg.EM_ERR_RXC_MATH:
                case EM4kMsg.EM_ERR_RXD_MATH:
                case EM4kMsg.EM_ERR_RX_MATH:
                    // The math failures join three phrases: unable to stabilize, check cables,
                    // then rCall.
                    return_str = stabilize + "  " + cables + "  " + rCall;
                    break;
                case EM4kMsg.EM_ERR_RXC_MATH_RETRY:
                    // EM_ERR_RXC_MATH_RETRY puts rCall first and powerRetry second. It is the only
                    // case in the switch that starts with rCall.
                    return_str = rCall + "  " + powerRetry;
                    break;
                case EM4kMsg.EM_ERR_RXC:
                case EM4kMsg.EM_ERR_RXD:
                    // EM_ERR_RXC and EM_ERR_RXD suggest lowering the voltage and checking the test
                    // parameters before calling.
                    return_str = lowerVoltage + "  " + tParams + "  " + rCall;
                    break;
                case EM4kMsg.EM_ERR_RXC_OVERRANGE:
                case EM4kMsg.EM_ERR_RXC_UNDERRANGE:
                case EM4kMsg.EM_ERR_RXD_UNDERRANGE:
                case EM4kMsg.EM_ERR_RXD_OVERRANGE:
                case EM4kMsg.EM_ERR_INT:
                case EM4kMsg.EM_ERR_VS:
                case EM4kMsg.EM_ERR_VB:
                case EM4kMsg.EM_ERR_V1:
                case EM4kMsg.EM_ERR_V2:
                    // The range and internal voltage codes suggest only lowering the voltage, then
                    // rCall.
                    return_str = lowerVoltage + "  " + rCall;
                    break;
                case EM4kMsg.EM_ERR_INT60:
                    // EM_ERR_INT60 differs from EM_ERR_INT by adding the restart phrase between
                    // the voltage advice and rCall.
                    return_str = lowerVoltage + "  " + restart + "  " + rCall;
                    break;
                case EM4kMsg.EM_ERR_LOW_AC_CURRENT50:
                case EM4kMsg.EM_ERR_OVERRANGE50:
                case EM4kMsg.EM_ERR_UNDERRANGE50:
                case EM4kMsg.EM_ERR_NOISE50:
                    // The 50-suffixed codes use the AC50volt phrase in place of the general
                    // lowerVoltage text.
                    return_str = AC50volt + "  " + rCall;
                    break;
                case EM4kMsg.EM_ERR_50HZ_INFO:
                    // This case ends with recall, the persists-call phrase, rather than rCall,
                    // after the retry-restart advice.
                    return_str = lowerVoltage + "  " + retryrestart + " " + recall;
                    break;
                case EM4kMsg.EM_ERR_VRR_NOISE:
                    // EM_ERR_VRR_NOISE uses the same three phrases, in the same order, as
                    // EM_ERR_50HZ_INFO.
                    return_str = lowerVoltage + "  " + retryrestart + "  " + recall;
                    break;
                case EM4kMsg.EM_ERR_VRRC:
                    // EM_ERR_VRRC asks for a lower current, not a lower voltage.
                    return_str = lowercurrent + "  " + rCall;
                    break;
                case EM4kMsg.EM_ERR_RXC_NOISE:
                    // EM_ERR_RXC_NOISE is the only case that uses higherVoltage.
                    return_str = higherVoltage + "  " + rCall;
                    break;

                case EM4kMsg.EM_ERR_NO_FRAME:
                case EM4kMsg.EM_ERR_SAT:
                case EM4kMsg.EM_ERR_ACS_RANGE:
                case EM4kMsg.EM_ERR_DCS_RANGE:
                case EM4kMsg.EM_ERR_DC1S_RANGE:
                case EM4kMsg.EM_ERR_DC2S_RANGE:
                case EM4kMsg.EM_ERR_BAD_DATA:
                    // Frame, saturation, source-range and bad-data codes point to the test
                    // parameters, then a restart, then rCall.
                    return_str = tParams + "  " + restart + "  " + rCall;
                    break;
                case EM4kMsg.EM_ERR_DC1:
                case EM4kMsg.EM_ERR_DC2:
                case EM4kMsg.EM_ERR_ACS:
                case EM4kMsg.EM_ERR_DCS:
                    // These codes get the restart advice and rCall with no cause phrase.
                    return_str = restart + "  " + rCall;
                    break;
                case EM4kMsg.EM_ERR_QUEUE:
                case EM4kMsg.EM_ERR_SIGNAL:
                    // The queue and signal codes give the same text as EM_ERR_BATTV_HI further
                    // down: tParams plus rCall.
                    return_str = tParams + "  " + rCall;
                    break;

                case EM4kMsg.OM_ERR_LS_PHASE:
                case EM4kMsg.OM_ERR_LS_RANGE:
                    // The LS phase and range codes put the lsync failure text between problem and
                    // rCall.
                    return_str = problem + "  " + lsync + "  " + rCall;
                    break;
                case EM4kMsg.EM_ERR_Tenv:
                case EM4kMsg.EM_ERR_Penv:
                    // The environment temperature and pressure codes add restart after the sensor
                    // check. EM_ERR_SENSOR, next, does not.
                    return_str = sensorMsg + "  " + restart + "  " + rCall;
                    break;
                case EM4kMsg.EM_ERR_SENSOR:
                    return_str = sensorMsg + "  " + rCall;
                    break;
                case EM4kMsg.EM_ERR_CABLE:
                    // EM_ERR_CABLE uses the general cables phrase. The source-side codes below use
                    // cables2.
                    return_str = cables + "  " + rCall;
                    break;
                case EM4kMsg.EM_ERR_ACS_PHASE:
                case EM4kMsg.EM_ERR_SRC_CABLE:
                case EM4kMsg.EM_ERR_SRC_OPEN:
                case EM4kMsg.EM_ERR_SRC_SHORT:
                case EM4kMsg.EM_ERR_SRC_PHASE:
                case EM4kMsg.EM_ERR_SRC_RANGE:
                    // Phase, open, short and range faults on the source all use the cables2
                    // phrase.
                    return_str = cables2 + "  " + rCall;
                    break;
                case EM4kMsg.EM_ERR_HV_CABLE1:
                case EM4kMsg.EM_ERR_HV_CABLE2:
                case EM4kMsg.EM_ERR_HV_CABLE3:
                case EM4kMsg.EM_ERR_HV_SENSE:
                    // The HV cable and sense codes use psensor, which holds the HV cable check
                    // text.
                    return_str = psensor + "  " + rCall;
                    break;
                case EM4kMsg.EM_ERR_STROBE:
                case EM4kMsg.EM_ERR_STROBE2:
                case EM4kMsg.EM_ERR_STROBE_OPEN:
                    // All three strobe codes give the same text.
                    return_str = strobe + "  " + rCall;
                    break;
                case EM4kMsg.EM_ERR_SAFETY2:
                case EM4kMsg.EM_ERR_SAFETY2_OPEN:
                case EM4kMsg.EM_ERR_SAFETY2_STUCK:
                    // The safety2 codes and the safety1 codes each use their own check phrase,
                    // followed by rCall.
                    return_str = safety2 + "  " + rCall;
                    break;
                case EM4kMsg.EM_ERR_SAFETY1:
                case EM4kMsg.EM_ERR_SAFETY1_OPEN:
                case EM4kMsg.EM_ERR_SAFETY1_STUCK:
                    return_str = safety1 + "  " + rCall;
                    break;
                case EM4kMsg.EM_ERR_EMERGENCY:
                    return_str = emergency + "  " + rCall;
                    break;
                case EM4kMsg.EM_ERR_LID:
                    return_str = lid + "  " + rCall;
                    break;
                case EM4kMsg.EM_ERR_SAFETY_RELEASED:
                    // EM_ERR_SAFETY_RELEASED joins both press-safety phrases and has no call
                    // phrase.
                    return_str = validsafty1 + "  " + validsafty2;
                    break;
                case EM4kMsg.EM_ERR_PRESS_SAFETY2:
                    // The single-switch press codes each pair their own press phrase with rCall.
                    return_str = validsafty2 + "  " + rCall;
                    break;
                case EM4kMsg.EM_ERR_PRESS_SAFETY1:
                    return_str = validsafty1 + "  " + rCall;
                    break;
                case EM4kMsg.EM_ERR_LTC:
                    // EM_ERR_LTC alone skips restart. The detailed LTC codes below add it.
                    return_str = ltc + "  " + rCall;
                    break;
                case EM4kMsg.EM_ERR_LTC_OPEN:
                case EM4kMsg.EM_ERR_LTC_SHORT:
                case EM4kMsg.EM_ERR_LTC_RANGE:
                case EM4kMsg.EM_ERR_LTC_TIMEOUT:
                case EM4kMsg.EM_ERR_LTC_COMM:
                    // LTC open, short, range, timeout and comm faults give ltc, restart, then
                    // rCall.
                    return_str = ltc + "  " + restart + "  " + rCall;
                    break;

                //Relay Problem
                case EM4kMsg.EM_ERR_HV:
                case EM4kMsg.EM_ERR_1KV:
                    // EM_ERR_HV and EM_ERR_1KV give the relay text with no restart. The
                    // EM_ERR_RELAY family below adds restart.
                    return_str = relay + "  " + rCall;
                    break;
                case EM4kMsg.EM_ERR_RELAY:
                case EM4kMsg.EM_ERR_RELAY_HV:
                case EM4kMsg.EM_ERR_RELAY_LV:
                case EM4kMsg.EM_ERR_RELAY_SRC:
                case EM4kMsg.EM_ERR_RELAY_STUCK:
                case EM4kMsg.EM_ERR_RELAY_OPEN:
                    // Every relay code in this list produces relay, restart, then rCall.
                    return_str = relay + "  " + restart + "  " + rCall;
                    break;

                //Problem detected
                case EM4kMsg.EM_ERR_RESET:
                case EM4kMsg.EM_ERR_RESET_DOWN:
                    // The reset codes give only the problem text, with no action phrase.
                    return_str = problem;
                    break;
                case EM4kMsg.EM_ERR_SafetyCheck:
                    // EM_ERR_SafetyCheck adds only restart after problem.
                    return_str = problem + "  " + restart;
                    break;

                //Either . . . . . Power supply errors
                case EM4kMsg.PS_ERR_LOW_RANGE:
                case EM4kMsg.PS_ERR_RANGE_HI:
                case EM4kMsg.PS_ERR_RANGE_LO:
                case EM4kMsg.PS_ERR_TEMP:
                case EM4kMsg.PS_ERR_RANGE_VDD:
                case EM4kMsg.PS_ERR_RANGE_VSS:
                case EM4kMsg.PS_ERR_RANGE_DRIVE:
                case EM4kMsg.PS_ERR_PWR_PANEL:
                    // These power supply range, temperature and panel codes ask for a cooldown and
                    // power cycle, then rCall.
                    return_str = cooldown + "  " + rCall;
                    break;
                case EM4kMsg.OM_ERR_OPENP1:
                case EM4kMsg.OM_ERR_OPENP2:
                case EM4kMsg.PS_ERR_EAUX2V:
                case EM4kMsg.PS_ERR_VAC:
                case EM4kMsg.PS_ERR_COMFAIL:
                case EM4kMsg.OM_ERR_OPENC1:
                    // These open and supply-comm codes use the same cooldown advice but end with
                    // recall instead of rCall.
                    return_str = cooldown + "  " + recall;
                    break;
                case EM4kMsg.EM_ERR_TEMP:
                case EM4kMsg.EM_ERR_TEMP_HI:
                case EM4kMsg.EM_ERR_OVERHEAT:
                case EM4kMsg.EM_ERR_OVERHEAT_AMP:
                case EM4kMsg.EM_ERR_OVERHEAT_PS:
                case EM4kMsg.EM_ERR_FAN:
                    // The temperature, overheat and fan codes put problem before the cooldown
                    // advice and end with the direct callSupport.
                    return_str = problem + "  " + cooldown + "  " + callSupport;
                    break;

                //Check test parameters
                case EM4kMsg.EM_ERR_BATTV_HI:
                    // EM_ERR_BATTV_HI is the one code under this heading. It points the user to
                    // the test parameters.
                    return_str = tParams + "  " + rCall;
                    break;

                case EM4kMsg.EM_ERR_TURBO:
                    // EM_ERR_TURBO is the only case that joins four phrases: LV cables, lower
                    // voltage, lower current, then rCall.
                    return_str = lvcables + "  " + lowerVoltage + "  " + lowercurrent + "  " + rCall;
                    break;

                case EM4kMsg.EM_ERR_OVERRUN:
                    // EM_ERR_OVERRUN places the cpld text between problem and rCall.
                    return_str = problem + "  " + cpld + "  " + rCall;
                    break;
                case EM4kMsg.EM_ERR_SAMPLES:
                    // EM_ERR_SAMPLES places the fault-in-samples text between problem and rCall.
                    return_str = problem + "  " + fault_samples + "  " + rCall;
                    break;
                case EM4kMsg.EM_ERR_EST_NOISE_SCALE:
                case EM4kMsg.EM_ERR_EST_NOISE_CURRENT:
                case EM4kMsg.EM_ERR_EST_NOISE_RANGE:
                case EM4kMsg.EM_ERR_EST_CURRENT_RANGE:
                case EM4kMsg.EM_ERR_50LMT:
                case EM4kMsg.EM_ERR_EST_VOLTAGE_RANGE:
                case EM4kMsg.EM_ERR_EST_SCALE:
                case EM4kMsg.EM_ERR_EST_VOLTAGE:
                case EM4kMsg.EM_ERR_EST_RANGE:
                    // These estimate scale, range and voltage codes suggest a lower voltage and
                    // end with rCall.
                    return_str = problem + "  " + lowerVoltage + "  " + rCall;
                    break;
                case EM4kMsg.EM_ERR_EST_OVERRANGE:
                case EM4kMsg.EM_ERR_EST_UNDERRANGE:
                    // The estimate over- and under-range codes give the same advice but end with
                    // callSupport instead of rCall.
                    return_str = problem + "  " + lowerVoltage + "  " + callSupport;
                    break;
                case EM4kMsg.EM_ERR_GND_CHK:
                    // EM_ERR_GND_CHK asks for a ground check and ends with the persists-call
                    // phrase.
                    return_str = ground + "  " + recall;
                    break;
                case EM4kMsg.EM_ERR_OVER_LIMIT:
                    // EM_ERR_OVER_LIMIT gives acVorI and rCall. EM_ERR_AC_OVER_LIMIT, next, wraps
                    // acVorI in problem and callSupport.
                    return_str = acVorI + "  " + rCall;
                    break;
                case EM4kMsg.EM_ERR_AC_OVER_LIMIT:
                    return_str = problem + "  " + acVorI + "  " + callSupport;
                    break;
                case EM4kMsg.EM_ERR_ExHi:
                case EM4kMsg.EM_ERR_EyHi:
                case EM4kMsg.EM_ERR_ExLo:
                    // These high and low limit codes give problem, restart, then rCall.
                    return_str = problem + "  " + restart + "  " + rCall;
                    break;
                case EM4kMsg.EM_ERR_ENVIRONMENT_CUSTOM_SENSOR_NOT_CONFIGURED:
                case EM4kMsg.EM_ERR_ExNoise:
                case EM4kMsg.EM_ERR_EyNoise:
                case EM4kMsg.EM_ERR_EyMismatch:
                case EM4kMsg.EM_ERR_EyLo:
                case EM4kMsg.EM_ERR_ErNoise:
                    // This list gives the same first two phrases as the previous one but ends with
                    // callSupport.
                    return_str = problem + "  " + restart + "  " + callSupport;
                    break;
                case EM4kMsg.EM_ERR_ErLo:
                case EM4kMsg.EM_ERR_LAMP_HI:
                case EM4kMsg.EM_ERR_current:
                case EM4kMsg.EM_ERR_RXD_NOISE:
                case EM4kMsg.EM_ERR_RXD_MATH_RETRY:
                case EM4kMsg.EM_ERR_ErHi:
                case EM4kMsg.EM_ERR_ErErr:
                case EM4kMsg.EM_ERR_ErMismatch:
                case EM4kMsg.EM_ERR_PLL:
                case EM4kMsg.EM_ERR_PLL_LOCK:
                case EM4kMsg.EM_ERR_CLOCK:
                case EM4kMsg.EM_ERR_VREF:
                case EM4kMsg.EM_ERR_VREF_RANGE:
                    // PLL, clock, vref and several Er codes ask for a power-cycle retry between
                    // problem and callSupport.
                    return_str = problem + "  " + powerRetry + "  " + callSupport;
                    break;
                case EM4kMsg.EM_ERR_Eyj:
                case EM4kMsg.EM_ERR_Exj:
                case EM4kMsg.EM_ERR_Erj:
                    // The j-suffixed codes name the power supply, then ask for a restart and
                    // rCall.
                    return_str = supply + "  " + restart + "  " + rCall;
                    break;
                case EM4kMsg.EM_ERR_ExErr:
                case EM4kMsg.EM_ERR_EyErr:
                case EM4kMsg.EM_ERR_GenErr:
                case EM4kMsg.EM_ERR_ADCReadErr:
                case EM4kMsg.EM_ERR_DACWriteErr:
                case EM4kMsg.EM_ERR_TCXO_INVALID:
                case EM4kMsg.EM_ERR_InitErr:
                    // These init, converter and generator errors use the internal-error text, then
                    // restart and rCall.
                    return_str = message + "  " + restart + "  " + rCall;
                    break;
                case EM4kMsg.EM_ERR_TestPara:
                    // EM_ERR_TestPara uses the internal-error text without restart.
                    return_str = message + "  " + rCall;
                    break;
                case EM4kMsg.EM_ERR_DC_FAIL:
                    // EM_ERR_DC_FAIL uses the DC test fail text and rCall.
                    return_str = dcfail + "  " + rCall;
                    break;
                case EM4kMsg.EM_ERR_ADCTimeout:
                case EM4kMsg.EM_ERR_DACTimeout:
                    // The ADC and DAC timeouts join restart, rCall and callSupport, in that order.
                    return_str = restart + "  " + rCall + "  " + callSupport;
                    break;
                default:
                    // Any EM4kMsg value not listed above, including an undefined numeric value,
                    // keeps return_str empty.
                    break;
            }

            // This is the display name used in both result shapes. It is looked up from the
            // EM4kMsg type and the value passed in.
            string strNakMSg = DtaLib.Localizer.EnumString(typeof(EM4kMsg), eNakMsg);
            // TryParse is given the EM4kMsg member's name. By default it matches a MAJCODES member
            // name case-sensitively. It also accepts a numeric string, which ToString returns for
            // an EM4kMsg value with no named member, so such a value parses as that number. The
            // MAJCODES value, not the EM4kMsg value, becomes the code that is shown.
            if (Enum.TryParse<MAJCODES>(eNakMsg.ToString(), out MAJCODES code))
            {
                // The code is printed as at least four uppercase hex digits with a leading space.
                // For example, a MAJCODES value of 26 gives " 0x001A" and 4096 gives " 0x1000". A
                // negative value prints as eight digits.
                var nmj = $" 0x{(int)code:X4}";
                // The hex text fills argument 0 and the display name fills argument 1 of the
                // format string. The advice chosen above goes on the line after it.
                return_str = string.Format(SR.COMSG_NAK_ERROR_FMT, nmj, strNakMSg) + "\n" + return_str;
            }
            else
            {
                // The advice picked by the switch is not included here. The user sees only the
                // display name.
                return_str = strNakMSg;
            }
            // The result is never the advice text alone. It is either header, newline and advice,
            // or just the display name.
            return return_str;
        }
#endregion
    }
}
