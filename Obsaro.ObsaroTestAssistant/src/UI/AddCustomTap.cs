/*
 * Builds a modal dialog at run time with one label and one drop-down of step positions for each
 * tap changer of a winding. On OK, the selected indexes become a custom tap for that winding, and
 * the nameplates are asked to add it if it is unique. The dialog result then tells the caller
 * whether every position was chosen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Adds a custom tap position to a winding: one position for each of the winding's tap
    /// changers. OK when the new tap has every position set; Retry when it was added with a
    /// position left unset (the caller then marks the rows to correct). A tap already defined is
    /// refused and the dialog stays open.
    /// </summary>
    public class AddCustomTap : Form
    {
        private readonly TapChangerNameplates m_oTCNPs;
        private readonly EWinding m_eWinding;
        private readonly List<TapChangerNameplate> m_cTCNPList;
        private readonly List<ComboBox> m_cPositionCombos = new List<ComboBox>();

        public AddCustomTap(TapChangerNameplates oTCNPs, EWinding eWinding, List<TapChangerNameplate> cTCNPList, int iWays)
        {
            m_oTCNPs = oTCNPs;
            m_eWinding = eWinding;
            m_cTCNPList = cTCNPList;

            Text = SR.AppTaps_AddNewTapPosition;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            // The height grows 28 pixels per tap changer, the same step iTop takes below: three
            // tap changers give 50 + 84 = 134.
            ClientSize = new Size(340, 50 + 28 * cTCNPList.Count);

            int iTop = 10;
            foreach (TapChangerNameplate oTCNP in cTCNPList)
            {
                Controls.Add(new Label { Text = oTCNP.TapChangerType + " " + oTCNP.Type, Location = new Point(10, iTop + 3), AutoSize = true });
                ComboBox cmbPosition = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(170, iTop), Width = 160 };
                foreach (string sPosition in oTCNP.GetAllStepPositions())
                {
                    cmbPosition.Items.Add(sPosition);
                }
                // Combo i belongs to cTCNPList[i], and btnOk_Click relies on this order.
                m_cPositionCombos.Add(cmbPosition);
                Controls.Add(cmbPosition);
                iTop += 28;
            }
            // OK has no DialogResult of its own, so the form closes only when btnOk_Click sets
            // one.
            Button btnOk = new Button { Text = "OK", Location = new Point(174, iTop + 8) };
            btnOk.Click += btnOk_Click;
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(255, iTop + 8) };
            Controls.AddRange(new Control[] { btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            CustomTap oCustomTap = new CustomTap();
            oCustomTap.Winding = m_eWinding;
            bool bAllSet = true;
            for (int i = 0; i < m_cTCNPList.Count; i++)
            {
                // The stored position is the index into GetAllStepPositions. An unset combo gives
                // -1, which is still added as a reference.
                int iPosition = m_cPositionCombos[i].SelectedIndex;
                bAllSet &= iPosition != -1;
                oCustomTap.TapChangers.References.Add(new TapChangerRefFields(m_cTCNPList[i].Id, iPosition, m_cTCNPList[i].TapChangerType));
            }

            if (!m_oTCNPs.AddCustomTapIfUnique(oCustomTap))
            {
                MessageBox.Show(this, SR.AppTaps_CustomTapHasAlreadyBeenDefined, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Leaving DialogResult unset keeps the dialog open, so the user can change the
                // positions or cancel.
                return;
            }
            DialogResult = bAllSet ? DialogResult.OK : DialogResult.Retry;
        }
    }
}
