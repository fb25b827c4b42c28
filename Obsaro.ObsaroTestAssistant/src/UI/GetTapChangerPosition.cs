using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Asks, before a test runs on a winding with a load tap changer, which tap changer of the
    /// test's references the instrument moves and the position to measure at
    /// (CurrentTapChanger, CurrentTapChangerPosition, an index into the nameplate's step
    /// positions). With several phases and several rows to run, it also asks whether the tests
    /// run grouped by phase (IsGroupByPhasesChecked). For a winding pair other than Undefined only the
    /// tap changers of the pair's two windings are offered.
    /// </summary>
    public class GetTapChangerPosition : Form
    {
        private readonly DataModel m_oModel;
        private readonly List<TapChangerRefFields> m_cTapChangers = new List<TapChangerRefFields>();
        private ComboBox cboTapChanger;
        private ComboBox cboPosition;
        private CheckBox chkGroupByPhases;

        public GetTapChangerPosition(DataModel oModel, TapChangerReferences oTapChangers, EWindingPairs eWindingPair, int nPhases, int nSelectedRows)
        {
            m_oModel = oModel;
            foreach (TapChangerRefFields oRef in oTapChangers.References)
            {
                TapChangerNameplate oNameplate = oRef.GetTapChangerNameplate(oModel);
                if (oRef.TapChangerType != ETapChangerType.LTC || oNameplate == null)
                {
                    continue;
                }
                if (eWindingPair != EWindingPairs.Undefined
                    && oNameplate.Winding != DataModel.GetWinding1FromWindingPair(eWindingPair)
                    && oNameplate.Winding != DataModel.GetWinding2FromWindingPair(eWindingPair))
                {
                    continue;
                }
                m_cTapChangers.Add(oRef);
            }

            Text = SR.TestOltcDRM_TapChangerPosition;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(320, 150);

            Label lblTapChanger = new Label { Text = SR.TestAdmin_TapChanger, Location = new Point(10, 14), AutoSize = true };
            cboTapChanger = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(150, 10), Width = 160 };
            Label lblPosition = new Label { Text = SR.TestOltcDRM_TapChangerPosition, Location = new Point(10, 44), AutoSize = true };
            cboPosition = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(150, 40), Width = 160 };
            chkGroupByPhases = new CheckBox { Text = SR.GetTapChangerPosition_GroupByPhases, Location = new Point(10, 74), AutoSize = true };
            chkGroupByPhases.Visible = nPhases > 1 && nSelectedRows > 1;
            Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(154, 115) };
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(235, 115) };
            Controls.AddRange(new Control[] { lblTapChanger, cboTapChanger, lblPosition, cboPosition, chkGroupByPhases, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;

            foreach (TapChangerRefFields oRef in m_cTapChangers)
            {
                cboTapChanger.Items.Add(oModel.BuildTapChangerLabel(oRef.GetTapChangerNameplate(oModel)));
            }
            cboTapChanger.SelectedIndexChanged += new EventHandler(cboTapChanger_SelectedIndexChanged);
            if (m_cTapChangers.Count > 0)
            {
                cboTapChanger.SelectedIndex = 0;
            }
            btnOk.Enabled = m_cTapChangers.Count > 0;
        }

        /// <summary>
        /// The chosen tap changer's reference, or null when the test has none to offer.
        /// </summary>
        public TapChangerRefFields CurrentTapChanger
        {
            get { return cboTapChanger.SelectedIndex < 0 ? null : m_cTapChangers[cboTapChanger.SelectedIndex]; }
        }

        public int CurrentTapChangerPosition
        {
            get { return cboPosition.SelectedIndex; }
        }

        public bool IsGroupByPhasesChecked
        {
            get { return chkGroupByPhases.Visible && chkGroupByPhases.Checked; }
        }

        /// <summary>
        /// Offers the chosen tap changer's step positions, starting at the position its
        /// reference holds.
        /// </summary>
        private void cboTapChanger_SelectedIndexChanged(object oSender, EventArgs e)
        {
            TapChangerRefFields oRef = CurrentTapChanger;
            cboPosition.Items.Clear();
            foreach (string sPosition in oRef.GetTapChangerNameplate(m_oModel).GetAllStepPositions())
            {
                cboPosition.Items.Add(sPosition);
            }
            if (cboPosition.Items.Count > 0)
            {
                cboPosition.SelectedIndex = (oRef.Position >= 0 && oRef.Position < cboPosition.Items.Count) ? oRef.Position : 0;
            }
        }
    }
}
