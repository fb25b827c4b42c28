/*
 * Lets the user edit a list of frequency points in a hidden popup container that holds every child
 * control. The chosen list only gains points through AddPoint, so it holds no duplicates and stays
 * in falling order. The "<" button copies the selected offered points into the chosen list, and
 * ">" removes the selected chosen points. The "+" button adds a typed point only if it lies within
 * the range given to the constructor. OK and Cancel close the popup with PopupCloseType Done or
 * Canceled, which tells the caller whether to read the result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// A popup that edits a list of frequency points: the chosen points on the left, the offered
    /// points on the right, and a box for a point of one's own (within the instrument's range).
    /// The caller shows popupControlContainer1 (whose Tag is this form) and, on a Done close,
    /// reads GetChoiceList.
    /// </summary>
    public class ChoiceListForm : Form
    {
        public PopupControlContainer popupControlContainer1;
        private ListBox lstChosen;
        private ListBox lstOffered;
        private TextBox txtValue;
        private readonly double m_dfMinimum;
        private readonly double m_dfMaximum;

        public ChoiceListForm(double dfMinimum, double dfMaximum)
        {
            m_dfMinimum = dfMinimum;
            m_dfMaximum = dfMaximum;

            popupControlContainer1 = new PopupControlContainer { Size = new Size(330, 260), BorderStyle = BorderStyle.FixedSingle, Visible = false, Tag = this };
            lstChosen = new ListBox { Location = new Point(5, 5), Size = new Size(120, 215), SelectionMode = SelectionMode.MultiExtended };
            lstOffered = new ListBox { Location = new Point(205, 5), Size = new Size(120, 215), SelectionMode = SelectionMode.MultiExtended };
            Button btnAdd = new Button { Text = "<", Location = new Point(135, 40), Width = 60 };
            Button btnRemove = new Button { Text = ">", Location = new Point(135, 70), Width = 60 };
            txtValue = new TextBox { Location = new Point(135, 120), Width = 60 };
            Button btnAddValue = new Button { Text = "+", Location = new Point(135, 146), Width = 60 };
            Button btnDone = new Button { Text = "OK", Location = new Point(170, 228) };
            Button btnCancel = new Button { Text = "Cancel", Location = new Point(250, 228) };
            // Offered points are copied, not moved, so they stay on offer. The cast to double
            // holds because SetChoiceList stores offered points as doubles.
            btnAdd.Click += (s, e) => { foreach (object o in lstOffered.SelectedItems) AddPoint((double)o); };
            // The selection is copied out first because removing items while enumerating
            // SelectedItems would change the collection under the loop.
            btnRemove.Click += (s, e) => { List<object> cSel = new List<object>(); foreach (object o in lstChosen.SelectedItems) cSel.Add(o); foreach (object o in cSel) lstChosen.Items.Remove(o); };
            btnAddValue.Click += btnAddValue_Click;
            btnDone.Click += (s, e) => popupControlContainer1.HidePopup(PopupCloseType.Done);
            btnCancel.Click += (s, e) => popupControlContainer1.HidePopup(PopupCloseType.Canceled);
            popupControlContainer1.Controls.AddRange(new Control[] { lstChosen, lstOffered, btnAdd, btnRemove, txtValue, btnAddValue, btnDone, btnCancel });
            Controls.Add(popupControlContainer1);
        }

        /// <summary>
        /// Fills the lists: the points chosen now and the points offered.
        /// </summary>
        public void SetChoiceList(object[] aoChosen, object[] aoOffered)
        {
            lstChosen.Items.Clear();
            lstOffered.Items.Clear();
            // Chosen points are passed through AddPoint, so any input order comes out falling,
            // with duplicates dropped. Offered points below keep their given order and any
            // duplicates.
            foreach (object o in aoChosen)
                AddPoint(Convert.ToDouble(o, CultureInfo.CurrentCulture));
            foreach (object o in aoOffered)
                lstOffered.Items.Add(Convert.ToDouble(o, CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// The chosen points, highest first.
        /// </summary>
        public double[] GetChoiceList()
        {
            // Reads the items in list order, which is already falling because AddPoint keeps it
            // so.
            double[] adfPoints = new double[lstChosen.Items.Count];
            for (int i = 0; i < adfPoints.Length; i++)
                adfPoints[i] = (double)lstChosen.Items[i];
            return adfPoints;
        }

        /// <summary>
        /// Adds a point once, keeping the list in falling order.
        /// </summary>
        private void AddPoint(double dfPoint)
        {
            // Contains compares boxed doubles by value, so an equal point is skipped even if it is
            // a different object.
            if (lstChosen.Items.Contains(dfPoint))
                return;
            int ixInsert = 0;
            // Skips every larger point. For example, adding 4 to 10, 5, 2 stops at index 2 and
            // gives 10, 5, 4, 2.
            while (ixInsert < lstChosen.Items.Count && (double)lstChosen.Items[ixInsert] > dfPoint)
                ixInsert++;
            lstChosen.Items.Insert(ixInsert, dfPoint);
        }

        private void btnAddValue_Click(object sender, EventArgs e)
        {
            double dfPoint;
            // Both bounds are inclusive, so a point equal to the minimum or the maximum is
            // accepted. Text that fails to parse in the current culture goes to the error branch.
            if (double.TryParse(txtValue.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out dfPoint)
                && dfPoint >= m_dfMinimum && dfPoint <= m_dfMaximum)
            {
                AddPoint(dfPoint);
                // The box is cleared only on success, so rejected text stays in place to be
                // corrected.
                txtValue.Clear();
            }
            else
            {
                // The error message shows the allowed range as minimum - maximum.
                MessageBox.Show(this, string.Format("{0} - {1}", m_dfMinimum, m_dfMaximum), CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
