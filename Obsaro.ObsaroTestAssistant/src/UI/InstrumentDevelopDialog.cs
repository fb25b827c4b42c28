/*
 * The constructor seeds one number box per argument through AddRow and places each box beside a
 * label in a two-column table. The check box spans both columns. The read-only properties read the
 * boxes back when asked, so the caller gets the edited values by reading them after ShowDialog
 * returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.DtaCommon;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// The developer's popup before an M7x00 test (when the InstrumentDevelopPopup preference is
    /// on): shows the instrument's run constraints for the test, lets them be changed; OK hands
    /// the values back, Cancel stops the test.
    /// </summary>
    public class InstrumentDevelopDialog : Form
    {
        private NumericUpDown numScale;
        private NumericUpDown numRange;
        private NumericUpDown numDCCurrentLimit;
        private NumericUpDown numDCVoltageLimit;
        private NumericUpDown numReadTimeOut;
        private NumericUpDown numMsg6sPerSecond;
        private NumericUpDown numFrequency;
        private CheckBox chkInsert55Hz;
        private TableLayoutPanel tblValues;

        public InstrumentDevelopDialog(ETest eTestType, int iVoltageOrCurrentScale, int iVoltageOrCurrentRange, int iDCCurrentLimit,
                                       int iDCDeciVoltageLimit, int iReadTimeOut, int iMaxMessage6sPerSecond, double dfFrequency,
                                       bool bDFR_VLF_Insert55HzTest)
        {
            Text = eTestType.ToString();
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(320, 300);

            // With two columns, each AddRow fills one row: its label goes left and its number box
            // goes right. The rows follow the order of the calls below.
            tblValues = new TableLayoutPanel { ColumnCount = 2, Dock = DockStyle.Top, Height = 256 };
            numScale = AddRow("VoltageOrCurrentScale", iVoltageOrCurrentScale, 0);
            numRange = AddRow("VoltageOrCurrentRange", iVoltageOrCurrentRange, 0);
            numDCCurrentLimit = AddRow("DCCurrentLimit", iDCCurrentLimit, 0);
            numDCVoltageLimit = AddRow("DCVoltageLimit", iDCDeciVoltageLimit, 0);
            numReadTimeOut = AddRow("ReadTimeOut", iReadTimeOut, 0);
            numMsg6sPerSecond = AddRow("MaxMessage6sPerSecond", iMaxMessage6sPerSecond, 0);
            // The frequency is the only box with decimals. Three places means 50 shows as 50.000,
            // and finer input is rounded to that step.
            numFrequency = AddRow("Frequency", (decimal)dfFrequency, 3);
            chkInsert55Hz = new CheckBox { Text = "DFR_VLF_Insert55HzTest", Checked = bDFR_VLF_Insert55HzTest, AutoSize = true };
            tblValues.Controls.Add(chkInsert55Hz);
            tblValues.SetColumnSpan(chkInsert55Hz, 2);

            // Each button's DialogResult closes the form with that result. AcceptButton and
            // CancelButton bind Enter and Esc to the same results.
            Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(154, 266) };
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(235, 266) };
            Controls.AddRange(new Control[] { tblValues, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// The range is set before Value because NumericUpDown rejects a Value outside
        /// Minimum..Maximum, and its default range of 0 to 100 would throw for a seed such as 250.
        /// The label is added before the box so it lands in the left column.
        /// </summary>
        private NumericUpDown AddRow(string sName, decimal dValue, int iDecimals)
        {
            NumericUpDown num = new NumericUpDown { Minimum = int.MinValue, Maximum = int.MaxValue, DecimalPlaces = iDecimals, Width = 120 };
            num.Value = dValue;
            tblValues.Controls.Add(new Label { Text = sName, AutoSize = true, Anchor = AnchorStyles.Left });
            tblValues.Controls.Add(num);
            return num;
        }

        /// <summary>
        /// The box range is bounded to int, so the decimal-to-int cast cannot overflow. Any
        /// fraction is truncated toward zero.
        /// </summary>
        public int VoltageOrCurrentScale { get { return (int)numScale.Value; } }

        public int VoltageOrCurrentRange { get { return (int)numRange.Value; } }

        public int DCCurrentLimit { get { return (int)numDCCurrentLimit.Value; } }

        /// <summary>
        /// The DC voltage limit in 0.1 V units, as the instrument's DCDeciVoltageLimit.
        /// </summary>
        public int DCDeciVoltageLimit { get { return (int)numDCVoltageLimit.Value; } }

        public int ReadTimeOut { get { return (int)numReadTimeOut.Value; } }

        public int MaximumMsg6sPerSecond { get { return (int)numMsg6sPerSecond.Value; } }

        /// <summary>
        /// Converts the box's decimal value back to double, with at most three decimals.
        /// </summary>
        public double Frequency { get { return (double)numFrequency.Value; } }

        public bool DFR_VLF_Insert55HzTest { get { return chkInsert55Hz.Checked; } }
    }
}
