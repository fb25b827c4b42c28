using System;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools.XPMenus;
using Obsaro.FormulaEngine;
using Obsaro.Units;
using Obsaro.UI.Grid;
using CysaRo.LocalizedStrings;

namespace Obsaro.UI.Grid
{
    /// <summary>
    /// Links one grid cell to a property or list element of a data object, or to a formula holder,
    /// and reports edits to the listener.
    /// </summary>
    public class GridCellBinding
    {
        public enum EFormulaState { None, Error, Warning, Alert, OK };

        protected readonly ICellChangeListener m_oListener;
        protected readonly BoundGrid m_oGrid;

        protected readonly object m_oOriginalDataSource;
        protected object m_oDataSource;
        protected readonly string m_sDataMember;

        protected readonly Type m_oPropertyType;
        protected PropertyInfo m_oPropertyInfo;

        protected FormulaHolderBase m_oFormulaHolder;

        protected readonly bool m_bIsList;
        protected readonly int m_iIndex;

        protected object m_oDefaultValue = null;
        /// <summary>
        /// DateTime(1,1,1) marks "no date" and is shown as an empty string instead of a real date.
        /// </summary>
        private static DateTime NO_DATE_TIME = new DateTime(1, 1, 1);

        public readonly object Tag;

        /// <summary>
        /// is the a databinding of some property
        /// </summary>
        public bool IsBound => m_oDataSource != null && m_sDataMember != null;

        /// <summary>
        /// does this value have a formula holder?
        /// </summary>
        public bool IsFormulaBinding => m_oFormulaHolder != null;

        /// <summary>
        /// do we have a formula
        /// </summary>
        public bool HasFormula => IsFormulaBinding && m_oFormulaHolder.HasFormula;

        /// <summary>
        /// is this a formula holder that can access dependencies?
        /// </summary>
        public bool CanHaveDependencies => (m_oDataSource as FormulaHolderBase)?.CanHaveDependencies ?? false;

        /// <summary>
        /// check if we have a valid formula
        /// </summary>
        public bool IsValidFormula => IsFormulaBinding && m_oFormulaHolder.IsValid;

        /// <summary>
        /// Disconnected formula is when a formula exists but is not connected to anything.  This might
        /// have happened with a file version error when the formula is actually invalid but we don't
        /// want to lose it, so the FE is not allowed to run it for safety reasons.
        /// </summary>
        public bool IsDisconnectedFormula => HasFormula && !m_oFormulaHolder.Context.IsConnected;

        /// <summary>
        /// A place for the caller to put a flag that something is to be made blank.
        /// </summary>
        public object NoValue { get; set; }

        /// <summary>
        /// We store the value that we started the formula editor with so we know
        /// if it has been changed. 
        /// </summary>
        public string OldFormula { get; private set; }

        /// <summary>
        /// This is the value that get's returned if something is in error.  We 
        /// may want to have values that make floats 10.0 and integers 10, because
        /// 0.0 problems with other formula objects that have not been setup properly.
        /// </summary>
        public object DefaultValue {
            get { return m_oDefaultValue; }
            set { m_oDefaultValue = value; }
        }

        /// <summary>
        /// The formula holder if the parent is setup to be a formula holder
        /// </summary>
        public FormulaHolderBase FormulaHolder => m_oFormulaHolder;

        /// <summary>
        /// This is not the value, but the name of the property that holds the value 
        /// that we are mapped to.  
        /// </summary>
        public string DataMember => m_sDataMember;

        /// <summary>
        /// Get the value we are attached to
        /// </summary>
        public object DataSource => m_oDataSource;

        /// <summary>
        /// Do we need the popup formula editor?
        /// </summary>
        public bool NeedsPopupFormulaEditor {
            get {
                if (!BoundGrid.FormulasEnabled) return false;

                if (IsFormulaBinding && m_oFormulaHolder.HasFormula) {
                    return true;
                }

                if (m_oDataSource is IFormulaHolderVector) {
                    // If the vector's mode is dependent on the number of x values, make sure we
                    // show the formula that's calculating the number of x values, not the formula that is the y values.
                    VectorFormula oVF = ((IFormulaHolderVector)m_oDataSource).ParentVector;
                    // A vector whose display mode differs from its formula mode shows the formula
                    // that drives the number of x values.
                    if (oVF.DisplayMode != oVF.FormulaMode && oVF.HasFormula) {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Is the formula incorrect or something else?
        /// </summary>
        private static EFormulaState GetState(FormulaHolderBase oFormulaHolder) {
            if (oFormulaHolder.HasFormula) {
                if (!oFormulaHolder.IsValid) {
                    return EFormulaState.Error;
                } else if (oFormulaHolder.Status.IsWarning) {
                    return EFormulaState.Warning;
                } else if (oFormulaHolder.Status.IsAlert) {
                    return EFormulaState.Alert;
                } else {
                    return EFormulaState.OK;
                }
            }
            return EFormulaState.None;
        }

        /// <summary>
        /// Return a general state that refers only to formula errors.  This is used for vector
        /// cell formulas so we can show where the RO header in the vector has a problem as a bar graph
        /// </summary>
        public EFormulaState GetFormulaState {
            get {
                if (IsFormulaBinding && m_oFormulaHolder.HasFormula) {
                    return GetState(m_oFormulaHolder);
                }
                if (m_oDataSource is IFormulaHolderVector) {
                    // If the vector's mode is dependent on the number of x values, make sure we
                    // show the formula that's calculating the number of x values, not the formula that is the y values.
                    VectorFormula oVF = ((IFormulaHolderVector)m_oDataSource).ParentVector;
                    EFormulaState e1 = GetState(oVF.FormulaHolder1);
                    EFormulaState e2 = GetState(oVF.FormulaHolder2);
                    // Returns the lower of the two states in enum order, None first and OK last.
                    if (e1.CompareTo(e2) >= 0) {
                        return e2;
                    } else {
                        return e1;
                    }
                }
                return EFormulaState.None;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="oGrid">The grid that is holding this cell</param>
        /// <param name="oDataSource">object holding the x</param>
        /// <param name="sDataMember">locator for the x</param>
        /// <param name="oListener">who should we call when we are changed?</param>
        /// <param name="oTag">any value we wish to pass to the listener</param>
        public GridCellBinding(BoundGrid oGrid, object oDataSource, string sDataMember, ICellChangeListener oListener, object oTag) {
            m_oGrid = oGrid;
            m_oDataSource = oDataSource;
            m_oOriginalDataSource = oDataSource;
            m_sDataMember = sDataMember;
            m_oListener = oListener;
            Tag = oTag;

            // A list source uses DataMember as an integer index, so a non-numeric member throws
            // here; an unknown property name leaves m_oPropertyInfo null and the next line throws.
            if (IsBound) {
                if (m_oDataSource is IList) {
                    m_bIsList = true;
                    m_iIndex = int.Parse(sDataMember);
                    m_oPropertyType = ((IList)m_oDataSource)[m_iIndex].GetType();
                } else {
                    m_oPropertyInfo = FindProperty(m_oDataSource.GetType(), m_sDataMember);
                    m_oPropertyType = m_oPropertyInfo.PropertyType;
                }
                // When the bound value is itself a formula holder, the binding switches to that
                // holder and its DisplayValue property.
                if (m_oPropertyType == typeof(FormulaHolderBase) || m_oPropertyType.IsSubclassOf(typeof(FormulaHolderBase))) {
                    SetFormulaHolder(GetValue() as FormulaHolderBase);
                }
            }
        }

        /// <summary>
        /// This is to fix a problem with IQuery which was a big mistake.  This will find the IQuery interface and use it when it is in the 
        /// hierarchy.  Might help some DR5 problems.
        /// </summary>
        private PropertyInfo FindProperty(Type oType, string sDataMember) {
            try {
                return oType.GetProperty(sDataMember);
            }
            catch (AmbiguousMatchException) {
                // An ambiguous name is looked up again on the base type, walking up until one
                // match is found.
                return FindProperty(oType.BaseType, sDataMember);
            }
        }

        /// <summary>
        /// This is used on edit formula objects when the thing being edited doesn't know that
        /// it is a formula holder.  We then need to consider this entity a formula holder.
        /// </summary>
        public void SetFormulaHolder(FormulaHolderBase oFormulaHolder) {
            // After this call DataSource returns the holder, while change events still report the
            // original source.
            m_oDataSource = oFormulaHolder;
            m_oFormulaHolder = oFormulaHolder;
            Type t = m_oDataSource.GetType();
            m_oPropertyInfo = t.GetProperty("DisplayValue");
        }
        /// <summary>
        /// This function is split up as so the binding object can be replaced and the item can handle
        /// itself.  For example, the DoubleCellBinding object needs to set up unit information.
        /// </summary>
        public virtual void Activate(GridStyleInfo oSI) {}

        /// <summary>
        /// The cell was de-activated, save any changes currently in the cell
        /// </summary>
        /// <param name="oSI"></param>
        public virtual void Deactivate(GridStyleInfo oSI) { }

        /// <summary>
        /// Make sure this text value is ok for this cell
        /// </summary>
        public virtual bool ValidateString(GridStyleInfo oSI, String sText) {
            return true;
        }

        /// <summary>
        /// Something changed.  This can be called multiple times during editing a cell until it 
        /// loses focus and then we later call Save();
        /// </summary>
        public virtual void Changed(GridStyleInfo oSI) { }

        /// <summary>
        /// This is called when we see a button that has been clicked, and then setup a listener back to the code that made the grid
        /// so they can verify this was a valid operation and that a context menu should appear...basically we are putting callbacks all over the place
        /// so that we don't have to create a huge grid template with 500 cells in it.  Instead, we can do what we do today with a few classes we know 
        /// we need
        /// </summary>
        public virtual void Clicked(GridStyleInfo oSI, int iButtonIndex) {}

        /// <summary>
        /// This function is called when we are about to show a dropdown.
        /// The caller can verify that something can be dropped down the first place and can return false.  If it is
        /// already dropped down, we may also ignore this request.
        /// </summary>
        public virtual bool DropDown(int iLeft, int iTop) {
            return false;
        }

        public virtual void DropDownSelected(GridStyleInfo oSI, GridCurrentCell oCell) {
        }

        public virtual void ValidateAcceptedValue(GridCurrentCell oCell, System.ComponentModel.CancelEventArgs e) {
        }

        /// <summary>
        /// Push the new value the user has entered into the underlying x
        /// </summary>
        public virtual void Push(GridStyleInfo oSI, Object oValue) {
            if (!IsBound) {
                return;
            }
            // DBNull is replaced by DefaultValue and the cell is refreshed with it so the grid
            // does not keep showing a blank.
            if (oValue == DBNull.Value) {
                oValue = m_oDefaultValue;
                oSI.CellValue = AdjustValue(oValue);
            } else if (oValue is DateTime) {
                // Dates are stored in UTC and turned back to local time by AdjustValue when
                // pulled.
                oValue = ((DateTime)oValue).ToUniversalTime();
            }
            // A read-only property silently drops the value.
            if (m_bIsList) {
                ((IList)m_oDataSource)[m_iIndex] = oValue;
            } else if (m_oPropertyInfo.CanWrite) {
                m_oPropertyInfo.SetValue(m_oDataSource, oValue, null);
            }
        }
        /// <summary>
        /// Get the latest x from the underlying value
        /// </summary>
        public Object Pull() {
            return AdjustValue(GetValue());
        }

        /// <summary>
        /// In the case of units, we need to get the oldest value that is underlying (basically not the rounded
        /// x, which may give the wrong results or change some things unexpectedly.
        /// </summary>
        public Object PullExact() {
            return AdjustValue(GetValueExact());
        }

        /// <summary>
        /// Convert a value in some way
        /// </summary>
        protected virtual Object AdjustValue(Object oValue) {
            if (oValue is DateTime) {
                DateTime d = (DateTime)oValue;
                if (d == NO_DATE_TIME) {
                    oValue = string.Empty;
                } else {
                    oValue = d.ToLocalTime();
                }
            }
            return oValue;
        }

        /// <summary>
        /// Pull out the latest value in a safe manner
        /// </summary>
        protected Object GetValue() {
            if (!IsBound) {
                return null;
            }
            if (m_bIsList) {
                return ((IList)m_oDataSource)[m_iIndex];
            } else {
                return m_oPropertyInfo.GetValue(m_oDataSource, null);
            }
        }

        /// <summary>
        /// In the case of units, we need to get the oldest value that is underlying (basically not the rounded
        /// x, which may give the wrong results or change some things unexpectedly.
        /// </summary>
        protected Object GetValueExact() {
            // Only a member named "CurrentValueRounded" is redirected to "CurrentValue"; a missing
            // CurrentValue property yields null.
            if (!IsBound || DataMember != "CurrentValueRounded") {
                return GetValue();
            } else {
                return m_oDataSource.GetType().GetProperty("CurrentValue")?.GetValue(m_oDataSource, null);
            }
        }

        /// <summary>
        /// Forward request on to the datasource grid to do this for us.
        /// </summary>
        public void ShowFormulaEditor(GridStyleInfo oSI) {
            if (m_oFormulaHolder != null) {
                m_oGrid.ShowFormulaEditor(oSI, m_oFormulaHolder);
            }
        }
        public void CommitFormula(String sNewFormula, Object oUnitsObject, GridStyleInfo oSI) {
            // Old value and formula are captured before the limits and the new formula are
            // applied, so the change test below compares before and after.
            Object oOldValue = m_oFormulaHolder.CurrentValueObject;
            OldFormula = m_oFormulaHolder.Formula;
            FormulaHolderUnitsBase oFH = m_oDataSource as FormulaHolderUnitsBase;
            if (oFH != null && oFH.Converter != null && !oFH.Converter.SuppressUnits) {
                oFH.FormulaUnitsObject = oUnitsObject;
            }
            // Minimum and maximum from the cell's validation are copied onto the double formula
            // holder so the formula result is checked against the same limits.
            if (this is DoubleCellBinding) {
                FormulaHolder<double> fh = (FormulaHolder<double>)m_oFormulaHolder;
                if (oSI.ValidateValue.HasMinimum) {
                    fh.SetMin(oSI.ValidateValue.Minimum, oSI.ValidateValue.ErrorMessage);
                } else {
                    fh.ClearMin();
                }
                if (oSI.ValidateValue.HasMaximum) {
                    fh.SetMax(oSI.ValidateValue.Maximum, oSI.ValidateValue.ErrorMessage);
                } else {
                    fh.ClearMax();
                }
            }
            m_oFormulaHolder.Formula = sNewFormula;
            Object oNewValue = m_oFormulaHolder.CurrentValueObject;
            // Values are compared by reference here, so boxed values that are equal still count as
            // changed and fire an event.
            if (oOldValue != oNewValue || m_oFormulaHolder.Formula != OldFormula) {
                if (this is FormulaTextCellBinding) {
                    oSI.Text = m_oFormulaHolder.Formula;
                } else if (IsFormulaBinding) {
                    oSI.CellValue = this.Pull();
                }
                FireChange(oSI, oOldValue, oNewValue);
            }
        }

        public virtual void SaveValue(GridStyleInfo oSI, object oNewValue) {
            // The exact value is compared so a rounded display value alone is not taken as a
            // change.
            Object oOldValue = PullExact();
            if (!Object.Equals(oOldValue, oNewValue)) {
                Push(oSI, oNewValue);
            }
            // The listener is notified only when old and new differ, yet formula hints are
            // refreshed on every save.
            FireIfChanged(oSI, oOldValue, oNewValue);
            m_oGrid.UpdateFormulaHints(oSI);
        }

        /// <summary>
        /// Fire notification of the change back to the listener, but only if it is different than the 
        /// original value.
        /// </summary>
        internal void FireIfChanged(GridStyleInfo oSI, Object oOldValue, Object oNewValue) {
            if (!Object.Equals(oOldValue, oNewValue)) {
                FireChange(oSI, oOldValue, oNewValue);
            }
        }

        /// <summary>
        /// Forward request on to the datasource grid to do this for us.
        /// </summary>
        internal void FireChange(GridStyleInfo oSI, Object oOldValue, Object oNewValue) {
            if (m_oListener != null) {
                m_oListener.CellChanged((BoundGrid)oSI.GetActiveGridView(), oSI.CellIdentity.RowIndex, oSI.CellIdentity.ColIndex, m_oOriginalDataSource, m_sDataMember, Tag, oNewValue, oOldValue);
            }
        }

        internal virtual void Validate(GridCurrentCell oCell, System.ComponentModel.CancelEventArgs e) {
        }
    }

    // Support for binding a button.
    public class PopupButtonBinding : GridCellBinding {
        private PopupMenu m_oMenu;
        public PopupButtonBinding(BoundGrid oGrid, ICellChangeListener oListener, object oTag, PopupMenu oMenu) : base(oGrid, null, null, oListener, oTag) {
            m_oMenu = oMenu;
        }
        public override void Clicked(GridStyleInfo oSI, int iButtonIndex) {
            base.Clicked(oSI, iButtonIndex);

            if (m_oMenu != null) {
                // The menu opens at the cell to the right of the button, offset 5 pixels in each
                // direction.
                Rectangle rRect = m_oGrid.RangeInfoToRectangle(GridRangeInfo.Cell(oSI.CellIdentity.RowIndex, oSI.CellIdentity.ColIndex + 1));
                m_oMenu.Show(m_oGrid, new Point(5 + rRect.X, 5 + rRect.Y));
            }
        }
    }

    // Support for binding a button.
    public class ButtonCellBinding : GridCellBinding {
        private String[] m_asButtonNames = null;
        private String m_sCellClickName = null;
        public ButtonCellBinding(BoundGrid oGrid, object oDataSource, string sDataMember, ICellChangeListener oListener, object oTag, String sCellClickName, String[] asButtonNames) : base(oGrid, oDataSource, sDataMember, oListener, oTag) {
            m_asButtonNames = asButtonNames;
            m_sCellClickName = sCellClickName;
        }
        public override void Clicked(GridStyleInfo oSI, int iButtonIndex) {
            base.Clicked(oSI, iButtonIndex);
            String sButtonName = m_sCellClickName;
            // A negative button index means the cell body was clicked and sCellClickName is
            // reported instead.
            if (iButtonIndex >= 0) {
                sButtonName = m_asButtonNames[iButtonIndex];
            }
            if (m_oListener != null && sButtonName != null) {
                // The button name is passed in place of the data member with null values, so
                // listeners must tell clicks apart by that name.
                m_oListener.CellChanged((BoundGrid)oSI.GetActiveGridView(), oSI.CellIdentity.RowIndex, oSI.CellIdentity.ColIndex, m_oOriginalDataSource, sButtonName, Tag, null, null);
            }
        }
    }

    // Support for the Combo Box grid cell
    public class ComboBoxCellBinding : GridCellBinding {
        public ComboBoxCellBinding(BoundGrid oGrid, object oDataSource, string sDataMember, ICellChangeListener oListener, object oTag) : base(oGrid, oDataSource, sDataMember, oListener, oTag) {
        }
        public override void DropDownSelected(GridStyleInfo oSI, GridCurrentCell oCell) {
            base.DropDownSelected(oSI, oCell);
            this.SaveComboValue(oSI, oCell.Renderer.GetCellValue());
        }
        public override void Deactivate(GridStyleInfo oSI) {
            // Only exclusive dropdowns save when leaving the cell; the other kinds save when an
            // item is selected.
            if (oSI.DropDownStyle == GridDropDownStyle.Exclusive) {
                this.SaveComboValue(oSI, oSI.CellValue);
            }
        }

        private void SaveComboValue(GridStyleInfo oSI, Object oValue) {
            try {
                SaveValue(oSI, oValue);
            } catch (Exception) {
                // For an editable combo a rejected value is reverted to the stored one; for other
                // styles the error is rethrown.
                if (oSI.DropDownStyle == GridDropDownStyle.Editable) {
                    oSI.CellValue = Pull();
                } else {
                    throw;
                }
            }
        }

        public override void Push(GridStyleInfo oSI, Object oValue) {
            // String choices for an enum property are parsed by name before storing.
            if (IsBound && m_oPropertyType.IsEnum && oValue is String) {
                oValue = Enum.Parse(m_oPropertyType, (String)oValue);
            }
            base.Push(oSI, oValue);
        }
    }

    // Support for the dropdown grid cell containg a PopupMenu
    public class PopupMenuCellBinding : GridCellBinding {
        private PopupMenu m_oMenu;
        private Control m_oControl;
        public PopupMenuCellBinding(BoundGrid oGrid, object oDataSource, string sDataMember, ICellChangeListener oListener, object oTag, PopupMenu oMenu, Control oControl) : base(oGrid, oDataSource, sDataMember, oListener, oTag) {
            m_oMenu = oMenu;
            m_oControl = oControl;
        }
        public override bool DropDown(int iLeft, int iTop) {
            if (m_oMenu != null) {
                m_oMenu.Show(m_oControl, new Point(iLeft, iTop));
            }
            return true;
        }
    }

    // Support for the dropdown grid cell containg a ContextMenu
    public class ContextMenuCellBinding : GridCellBinding {
        private ContextMenu m_oMenu;
        private Control m_oControl;
        public ContextMenuCellBinding(BoundGrid oGrid, object oDataSource, string sDataMember, ICellChangeListener oListener, Object oTag, ContextMenu oMenu, Control oControl) : base(oGrid, oDataSource, sDataMember, oListener, oTag) {
            m_oMenu = oMenu;
            m_oControl = oControl;
        }
        public override bool DropDown(int iLeft, int iTop) {
            m_oMenu.Show(m_oControl, new Point(iLeft, iTop));
            return true;
        }
    }

    public class CheckBoxCellBinding : ComboBoxCellBinding {
        public CheckBoxCellBinding(BoundGrid oGrid, object oDataSource, string sDataMember, ICellChangeListener oListener, object oTag) : base(oGrid, oDataSource, sDataMember, oListener, oTag) {
        }
        public override void Push(GridStyleInfo oSI, Object oValue) {
            // In tri-state mode a non-bool value, the indeterminate state, is not written back.
            if (oSI.TriState && !(oValue is bool)) {
                return;
            }
            base.Push(oSI, oValue);
        }
        public override void Changed(GridStyleInfo oSI) {
            this.SaveValue(oSI, oSI.CellValue);
        }
        public override void Clicked(GridStyleInfo oSI, int iButtonIndex) {
            base.Clicked(oSI, iButtonIndex);
            if (oSI.Enabled && !oSI.ReadOnly && !oSI.GetActiveGridView().Model.ReadOnly) {
                // Any value other than true becomes true, and true becomes false.
                oSI.CellValue = !oSI.CellValue.Equals(true);
                this.SaveValue(oSI, oSI.CellValue);
            }
        }
    }

    // Support for editing text 
    public class TextCellBinding : GridCellBinding {
        public TextCellBinding(BoundGrid oGrid, object oDataSource, string sDataMember, ICellChangeListener oListener, object oTag) : base(oGrid, oDataSource, sDataMember, oListener, oTag) {
        }
        public override void Activate(GridStyleInfo oSI) {
            if (NeedsPopupFormulaEditor) {
                ShowFormulaEditor(oSI);
            }
            base.Activate(oSI);
        }
        public override void Deactivate(GridStyleInfo oSI) {
            if (oSI.Enabled && !oSI.ReadOnly) {
                // Cells with a formula are saved through CommitFormula, not from the cell text.
                if (!IsFormulaBinding || !m_oFormulaHolder.HasFormula) {
                    SaveValue(oSI, oSI.CellValue);
                }
            }
            base.Deactivate(oSI);
        }

        /// <summary>
        /// In the validate we ask the cell binding if the text is appropriate for the cell so we can have special validations for
        /// certain cell types.
        /// </summary>
        public override bool ValidateString(GridStyleInfo oSI, string sText) {
            // Typing '=' in a formula cell opens the formula editor and rejects the typed text.
            if (sText.IndexOf("=") >= 0 && IsFormulaBinding && BoundGrid.FormulasEnabled) {
                ShowFormulaEditor(oSI);
                return false;
            } else {
                return base.ValidateString(oSI, sText);
            }
        }
    }

    public class SymbolCellBinding : TextCellBinding {
        public SymbolCellBinding(BoundGrid oGrid, object oDataSource, string sDataMember, ICellChangeListener oListener, object oTag) : base(oGrid, oDataSource, sDataMember, oListener, oTag) {
        }

        /// <summary>
        /// Don't allow symbols with spaces in them
        /// </summary>
        public override bool ValidateString(GridStyleInfo oSI, string sText) {
            if (sText.IndexOf(" ") >= 0) {
                return false;
            } else {
                return base.ValidateString(oSI, sText);
            }
        }

        /// <summary>
        /// Handle the detection of duplicate symbol names here.
        /// </summary>
        public override void ValidateAcceptedValue(GridCurrentCell oCell, System.ComponentModel.CancelEventArgs e) {
            // A duplicate symbol cancels acceptance, shows the error and clears the cell.
            GridStyleInfo oSI = ((GridControl)oCell.Grid)[oCell.RowIndex, oCell.ColIndex];
            String sSymbol = oSI.CellValue as String;

            if (m_oDataSource is FormulaHolderBase oFB && oFB.IsDuplicateSymbol(sSymbol)) {
                e.Cancel = true;
                oCell.ErrorMessage = SR.FormulaError_DuplicateSymbol(sSymbol);
                oSI.CellValue = String.Empty;
            }

            base.ValidateAcceptedValue(oCell, e);
        }
    }

    /// <summary>
    /// Formula stuff
    /// </summary>
    public class FormulaTextCellBinding : GridCellBinding {
        public FormulaTextCellBinding(BoundGrid oGrid, object oDataSource, string sDataMember, ICellChangeListener oListener, object oTag) : base(oGrid, oDataSource, sDataMember, oListener, oTag) {
            // The data source must be a formula holder or this cast throws.
            m_oFormulaHolder = (FormulaHolderBase)m_oDataSource;
        }
        public override void Activate(GridStyleInfo oSI) {
            if (BoundGrid.FormulasEnabled) {
                ShowFormulaEditor(oSI);
            }
            base.Activate(oSI);
        }

    }//end class FormulaTextCellBinding

    public class NumericCellBinding : TextCellBinding {
        private string m_sSavedFormat = null;
        public NumericCellBinding(BoundGrid oGrid, object oDataSource, string sDataMember, ICellChangeListener oListener, object oTag) : base(oGrid, oDataSource, sDataMember, oListener, oTag) {
        }
        public override void Activate(GridStyleInfo oSI) {
            base.Activate(oSI);
            // The unit suffix is taken off the format while editing and put back on deactivate.
            m_sSavedFormat = oSI.Format;
            if (m_sSavedFormat != null) {
                oSI.Format = TrimUnits(m_sSavedFormat);
            }
        }
        public override void Deactivate(GridStyleInfo oSI) {
            if (m_sSavedFormat != null) {
                oSI.Format = m_sSavedFormat;
            }
            base.Deactivate(oSI);
        }
        private string TrimUnits(string sFormatString) {
            // Keeps the text before the first space, or drops a trailing ° or %; for example "0.00
            // mm" gives "0.00" and "0.0%" gives "0.0".
            int iPos = sFormatString.IndexOf(" ");
            if (iPos < 0) {
                if (sFormatString.EndsWith("°") || sFormatString.EndsWith("%")) {
                    return sFormatString.Substring(0, sFormatString.Length - 1);
                }
                return sFormatString;
            }
            return sFormatString.Substring(0, iPos);
        }
    }
}
