/*
 * Shows a resistance reading on a gauge, caption, value box and units label, after a shared helper
 * rescales it into a unit. The constructor stores the controls and the scaling option, and each
 * UpdateScaledResistance call scales, displays and labels one value.
 */
using System.Windows.Forms;

namespace Obsaro.ObsaroTestAssistant.UI
{
	class ScaledResistanceMeter : TestProgressMeter
	{
		Solvonex.Instrumentation.Standard.GaugeAngular m_oMeterCtrl;
		Label m_oCaptionCtrl;
		TextBox m_oAnalogValueCtrl;
		Label m_oAnalogUnitsCtrl;
		/// <summary>
		/// When true, scaling uses the ohms-as-upper-limit helper instead of the general one.
		/// </summary>
		bool m_bLimitUpperLimitToOhms;

		public ScaledResistanceMeter(
			//Meter control
			Solvonex.Instrumentation.Standard.GaugeAngular oMeterCtrl,

			//Caption control (label)
			Label oCaptionCtrl,

			//Analog value control (textbox)
			TextBox oAnalogValueCtrl,

			//Analog units control (label)
			Label oAnalogUnitsCtrl,

			//Option to limit upper limit to just ohms (for SFRA Instrument)
			bool bLimitUpperLimitToOhms = false

		) : base(oMeterCtrl, "ScaledResistance", TestProgressMeter.ScaleUse.Resistance)
		{
			m_oMeterCtrl = oMeterCtrl;
			m_oCaptionCtrl = oCaptionCtrl;
			m_oAnalogValueCtrl = oAnalogValueCtrl;
			m_oAnalogUnitsCtrl = oAnalogUnitsCtrl;
			m_bLimitUpperLimitToOhms = bLimitUpperLimitToOhms;
		}

		public void UpdateScaledResistance(double dResistance)
		{
			// These starting values are overwritten by the out parameters of whichever helper
			// runs.
			double dScaledResistance = dResistance;
			string strScaledResistanceUnits = string.Empty;

			if (m_bLimitUpperLimitToOhms)
			{
				Obsaro.SFRA6DataModel.util.ScaledTestResults.ResistanceWithOhmsAsUpperLimit(dResistance, out dScaledResistance, out strScaledResistanceUnits);
			}
			else
			{
				Obsaro.SFRA6DataModel.util.ScaledTestResults.Resistance(dResistance, out dScaledResistance, out strScaledResistanceUnits);
			}

			// The gauge gets the scaled number, so its reading matches the units in the caption
			// and units label.
			DisplayValue(dScaledResistance);

			m_oCaptionCtrl.Text = LocalizedStrings.SR.TestProgress_ResistanceMeterConfigurable(strScaledResistanceUnits);
			// Always three decimal places, so 12.5 becomes 12.500.
			m_oAnalogValueCtrl.Text = string.Format("{0:0.000}", dScaledResistance);

			m_oAnalogUnitsCtrl.Text = strScaledResistanceUnits;
		}
	}
}
