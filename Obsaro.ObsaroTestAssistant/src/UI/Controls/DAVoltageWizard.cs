/*
 * Collects the settings for a dielectric absorption run: two radio buttons choose stator or rotor,
 * three boxes take the test kV and comma-separated minute and second readings, and a Go button is
 * left for the host to handle. The host fills the boxes through the text properties. GetMinutes
 * and GetSeconds split each box into a trimmed list, and ValidateWizardValues checks every entry,
 * showing a single error box before it returns false.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;

namespace Obsaro.ObsaroTestAssistant.UI.Controls
{
    /// <summary>
    /// The dielectric absorption wizard box: stator or rotor test, the test voltage (kV) and the
    /// reading times (comma-separated minutes and seconds); Go builds the test rows (the panel
    /// handles its Click).
    /// </summary>
    public class DAVoltageWizard : UserControl
    {
        /// <summary>
        /// The radio buttons and Go are public so the host can attach Click handlers; the text
        /// boxes are reached only through the properties below.
        /// </summary>
        public RadioButton rbStator;
        public RadioButton rbRotor;
        public Button btnGo;
        private TextBox txtVoltage;
        private TextBox txtMinutes;
        private TextBox txtSeconds;

        public DAVoltageWizard()
        {
            // Both radio buttons have this control as their parent, so checking one clears the
            // other; stator starts checked.
            rbStator = new RadioButton { Text = SR.RMDielectricAbs_DABanner, Checked = true, Location = new Point(5, 5), AutoSize = true };
            rbRotor = new RadioButton { Text = SR.RMDielectricAbs_RotorBanner, Location = new Point(130, 5), AutoSize = true };
            txtVoltage = AddField("kV", 32);
            txtMinutes = AddField(SR.RMDielectricAbs_Minutes, 60);
            txtSeconds = AddField(SR.RMDielectricAbs_Seconds, 88);
            btnGo = new Button { Text = "Go", Location = new Point(180, 114) };
            Controls.AddRange(new Control[] { rbStator, rbRotor, btnGo });
        }

        /// <summary>
        /// The label sits 3 pixels below the box's top so the two texts line up; the callers space
        /// the rows 28 pixels apart (32, 60, 88).
        /// </summary>
        private TextBox AddField(string sLabel, int iTop)
        {
            TextBox txt = new TextBox { Location = new Point(100, iTop), Width = 155 };
            Controls.Add(new Label { Text = sLabel, Location = new Point(5, iTop + 3), AutoSize = true });
            Controls.Add(txt);
            return txt;
        }

        public string Voltage
        {
            get { return txtVoltage.Text.Trim(); }
            set { txtVoltage.Text = value; }
        }

        public string Minutes
        {
            get { return txtMinutes.Text; }
            set { txtMinutes.Text = value; }
        }

        public string Seconds
        {
            get { return txtSeconds.Text; }
            set { txtSeconds.Text = value; }
        }

        public bool IsStatorTest()
        {
            return rbStator.Checked;
        }

        public bool IsRotorTest()
        {
            return rbRotor.Checked;
        }

        public List<string> GetMinutes()
        {
            return SplitTimes(txtMinutes.Text);
        }

        public List<string> GetSeconds()
        {
            return SplitTimes(txtSeconds.Text);
        }

        /// <summary>
        /// Blank pieces are dropped, so "1, ,10," gives {"1","10"}, and an empty box gives an empty
        /// list, which ValidateWizardValues accepts.
        /// </summary>
        private static List<string> SplitTimes(string sTimes)
        {
            List<string> cTimes = new List<string>();
            foreach (string sTime in sTimes.Split(','))
            {
                if (sTime.Trim().Length > 0)
                    cTimes.Add(sTime.Trim());
            }
            return cTimes;
        }

        /// <summary>
        /// The voltage must be a positive number and every time a whole number not below zero;
        /// a wrong value is reported and false returned.
        /// </summary>
        public bool ValidateWizardValues()
        {
            double dfVoltage;
            bool bValid = double.TryParse(Voltage, NumberStyles.Float, CultureInfo.CurrentCulture, out dfVoltage) && dfVoltage > 0;
            List<string> cTimes = GetMinutes();
            cTimes.AddRange(GetSeconds());
            foreach (string sTime in cTimes)
            {
                int iTime;
                // The &= keeps any earlier failure, so one entry such as "1.5", "-1" or "x" is
                // enough to make the result false.
                bValid &= int.TryParse(sTime, out iTime) && iTime >= 0;
            }
            if (!bValid)
            {
                MessageBox.Show(this, SR.RMDielectricAbs_TestData, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bValid;
        }
    }
}
