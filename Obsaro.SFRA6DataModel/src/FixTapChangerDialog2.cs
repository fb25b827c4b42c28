/*
 * Builds a five-column grid in code and keeps in m_cShown the records whose rows it added, in row
 * order. Only the two new-value columns are editable. The OK handler walks rows and m_cShown
 * together by index and writes back only texts that differ, so the pairing set up in the
 * constructor ties each row to its record.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Asks the user to correct the tap positions of a legacy file that could not be read. Each
    /// row is one test's position record; the corrected text is written straight into the
    /// record's modified DETC and OLTC strings, and the record is marked as corrected by the user.
    /// OK keeps the corrections; Cancel abandons the conversion.
    /// </summary>
    public class FixTapChangerDialog2 : Form
    {
        /// <summary>
        /// These are grid column indexes in the order the columns are added below. OnOK reads cells
        /// by these numbers, so adding or reordering columns means updating them.
        /// </summary>
        private const int COL_SESSION = 0, COL_DETC = 1, COL_DETC_NEW = 2, COL_OLTC = 3, COL_OLTC_NEW = 4;

        private DataModel m_oModel;
        private List<OldTapChangerPosition> m_cPositions;
        private List<OldTapChangerPosition> m_cShown = new List<OldTapChangerPosition>();
        private DataGridView m_oGrid = new DataGridView();

        /// <param name="bShowAllPositions">Show every record; otherwise only the invalid ones.</param>
        public FixTapChangerDialog2(DataModel oModel, List<OldTapChangerPosition> cPositions, bool bShowAllPositions)
        {
            m_oModel = oModel;
            m_cPositions = cPositions;

            Text = SR.DTAV5_Conversion_TapChngrLog_Header;
            Width = 640;
            Height = 400;

            m_oGrid.Dock = DockStyle.Fill;
            m_oGrid.AllowUserToAddRows = false;
            m_oGrid.AllowUserToDeleteRows = false;
            // The header is the session format string with its {0} placeholder removed and the
            // result trimmed. Each pair of old and new DETC or OLTC columns shares one header
            // text.
            m_oGrid.Columns.Add("session", SR.TapChgPositionConverter_Session.Replace("{0}", string.Empty).Trim());
            m_oGrid.Columns.Add("detc", SR.ETapChangerType_DETC);
            m_oGrid.Columns.Add("detcnew", SR.ETapChangerType_DETC);
            m_oGrid.Columns.Add("oltc", SR.ETapChangerType_LTC);
            m_oGrid.Columns.Add("oltcnew", SR.ETapChangerType_LTC);
            m_oGrid.Columns[COL_SESSION].ReadOnly = true;
            m_oGrid.Columns[COL_DETC].ReadOnly = true;
            m_oGrid.Columns[COL_OLTC].ReadOnly = true;

            foreach (OldTapChangerPosition oPosition in cPositions)
            {
                // A record is skipped only when bShowAllPositions is false and both positions are
                // valid; one invalid position is enough to show the whole row.
                if (!bShowAllPositions && oPosition.IsValidDETCPosition && oPosition.IsValidOLTCPosition)
                    continue;
                m_cShown.Add(oPosition);
                // The session number is shown one-based. Appending to m_cShown in the same step as
                // the row keeps index i of both in step, with no user-added or deleted rows to
                // break it.
                m_oGrid.Rows.Add((oPosition.SessionIdx + 1).ToString(), oPosition.DETCPositionString, oPosition.ModifiedDETCPositionString,
                    oPosition.OLTCPositionString, oPosition.ModifiedOLTCPositionString);
            }

            FlowLayoutPanel oButtons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            Button oCancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel };
            Button oOK = new Button() { Text = "OK", DialogResult = DialogResult.OK };
            oOK.Click += OnOK;
            oButtons.Controls.Add(oCancel);
            oButtons.Controls.Add(oOK);
            AcceptButton = oOK;
            CancelButton = oCancel;

            Controls.Add(m_oGrid);
            Controls.Add(oButtons);
        }

        private void OnOK(object sender, EventArgs e)
        {
            // Commits a cell still in edit mode. Without this, the text typed last would not yet
            // be in the cell's Value.
            m_oGrid.EndEdit();
            for (int i = 0; i < m_cShown.Count; i++)
            {
                OldTapChangerPosition oPosition = m_cShown[i];
                // Convert.ToString turns the null value of an emptied cell into an empty string.
                string sDETC = Convert.ToString(m_oGrid.Rows[i].Cells[COL_DETC_NEW].Value) ?? string.Empty;
                string sOLTC = Convert.ToString(m_oGrid.Rows[i].Cells[COL_OLTC_NEW].Value) ?? string.Empty;
                // Only a changed text sets the flag, so pressing OK without edits leaves every
                // record unflagged.
                if (sDETC != oPosition.ModifiedDETCPositionString)
                {
                    oPosition.ModifiedDETCPositionString = sDETC;
                    oPosition.UserHasCorrectedDETCPosition = true;
                }
                if (sOLTC != oPosition.ModifiedOLTCPositionString)
                {
                    oPosition.ModifiedOLTCPositionString = sOLTC;
                    oPosition.UserHasCorrectedOLTCPosition = true;
                }
            }
        }
    }
}
