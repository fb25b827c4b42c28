/*
 * Sets up a tap changer test plan. The constructor that takes a reference copies the nameplate's
 * pulse duration and post-movement delay onto the selected instrument, logs both, then leaves the
 * rest to the base plan.
 */
using log4net;

using Obsaro.DtaCommon;
using Obsaro.DtaInstrument;
using Obsaro.SFRA6DataModel;
using  WinForms = System.Windows.Forms;
using Obsaro.ObsaroTestAssistant.UI;

namespace Obsaro.ObsaroTestAssistant.Test
{
    public class TapChangerTestPlan : BaseTestPlan
    {
        protected static readonly ILog s_oLog = LogManager.GetLogger(typeof(TapChangerTestPlan));

        public TapChangerTestPlan(DataModel dm, TapChangerRefFields oLtcRef)
            : base(dm)
        {
            MInstrument oInstrument = DTAInstrument.SelectedInstrument;
            // With a null reference or any other instrument type, the instrument settings are left
            // unchanged.
            if (oInstrument is M7x00Instrument && oLtcRef != null)
            {
                TapChangerNameplate oTCNameplate = oLtcRef.GetTapChangerNameplate(m_oModel);

                // Check if the instrument is a M7x00
                M7x00Instrument oM7x00 = oInstrument as M7x00Instrument;
                // The nameplate enum value is stored one lower, so a value of 3 becomes 2.
                oM7x00.PulseDuration = ((int)oTCNameplate.PulseDuration) - 1;//Setting m_iPulseDuration (Define LTC Movement option value for interface)		
                //Include delay after switching set up 
                oM7x00.DelayAfterMovement = oTCNameplate.DelayAfterMovement;
                s_oLog.Debug(string.Format("PulseDuration = {0},  DelayAfterMovement = {1}", oM7x00.PulseDuration, oM7x00.DelayAfterMovement));
            }
        }

        public TapChangerTestPlan() : base()
        {

        }

        public TapChangerTestPlan(DataModel dm)
            : base(dm)
        {
        }
    }
}
