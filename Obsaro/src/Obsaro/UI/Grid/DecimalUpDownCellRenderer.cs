using Syncfusion.Windows.Forms.Grid;
using System;
using System.Windows.Forms;

namespace Obsaro.UI.Grid {
	/// <summary>
	/// This class does the actual editing of a double value in a cell
	/// </summary>
	public class DecimalUpDownCellRenderer : GridNumericUpDownCellRenderer {
		string _format;
		bool wrap;
		double minimum;
		double maximum;
		bool hasMinimum;
		bool hasMaximum;
		bool hasInitialValue = true;
		double initialValue;
		double step=1;
		#region GridNumericUpDownCellRenderer Members

		protected override void OnInitialize(int rowIndex, int colIndex) {
			base.OnInitialize(rowIndex, colIndex);
			// Range, step, wrap and format are read from the cell's custom style Info on each
			// initialize, so one renderer serves cells with different settings.
			DecimalUpDownStyleProperties o = new DecimalUpDownStyleProperties(Grid.Model[rowIndex, colIndex]);
			DecimalUpDownCellInfo info = o.Info;
			if (info != null) {
				// Builds a fixed-point format, for example DecPlaces 3 gives "{0:F3}" and 2.5
				// shows as "2.500".
				_format = "{0:F" + info.DecPlaces + "}";
				wrap = info.WrapValueF;
				minimum = info.MinimumF;
				// Once Info is present, both limits are always treated as set, even if they were
				// left at zero.
				hasMinimum = true;
				maximum = info.MaximumF;
				hasMaximum = true;
				initialValue = info.StartValueF;
				step = info.StepF;
			}
		}

		public DecimalUpDownCellRenderer(GridControlBase grid, GridCellModelBase cellModel) : base(grid, cellModel) { }

		protected override void OnButtonClicked(int rowIndex, int colIndex, int button) {
			CurrentCell.BeginEdit();
			string currentValue = TextBoxText;
			if (!IsReadOnly()) {
				// Button 0 steps up and any other button steps down; with max 10, step 1 and wrap
				// on, 9.5 goes to 10 only via the clamp below, and 10 wraps to the minimum.
				double nextValue = minimum;
				try {
					nextValue = double.Parse(currentValue);
					if (button == 0)
					{
						if (!hasMaximum || (nextValue <= maximum - step))
						{
							nextValue += step;
						}
						else if (wrap && hasMinimum)
						{
							nextValue = minimum;
						}
					}
					else if (!hasMinimum || (nextValue >= minimum + step))
					{
						nextValue -= step;
					}
					else if (wrap && hasMaximum)
					{
						nextValue = maximum;
					}
				} catch  {
					if (hasInitialValue) {
						nextValue = initialValue;
					} else {
						nextValue = minimum;
					}
				}

				// Clamping after the step keeps a value parsed from out-of-range text inside the
				// limits.
				if (hasMinimum) {
					nextValue = Math.Max(minimum, nextValue);
				}
				if (hasMaximum) {
					nextValue = Math.Min(maximum, nextValue);
				}
				this.TextBoxText=String.Format(this._format, nextValue);
			}
		}

		public override bool ValidateString(string sText) {
			if (!base.ValidateString(sText)) {
				return false;
			}

			double d;
			if (!Double.TryParse(sText, out d)) {
				return false;
			}

			if (hasMaximum && d > maximum) {
				return false;
			}

			if (hasMinimum && d < minimum) {
				return false;
			}

			return true;
		}

		/// <summary>
		/// Text outside minimum..maximum or not parsable is refused before the base save runs.
		/// </summary>
		protected override bool OnSaveChanges() {
			string currentValue = TextBoxText;
			bool canSave = true;
			double nextValue = minimum;
			try {
				nextValue = Double.Parse(currentValue);
				// break if out of range
				if (nextValue < minimum || nextValue > maximum) {
					canSave = false;
				}
			}
			catch {
				canSave = false;
			}
			if (canSave)
				canSave = base.OnSaveChanges();
			return canSave;
		}

		protected override void OnKeyPress(KeyPressEventArgs e) {
			base.OnKeyPress(e);

			// Don't allow anything but these keys
			if (!Char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '\b' && e.KeyChar != '-') {
				e.Handled = true;
			}

		}

		#endregion
	}

	/// <summary>
	/// Used to pass customer information into the style object
	/// </summary>
	public class DecimalUpDownCellInfo : GridNumericUpDownCellInfo {
		//to avoid hiding base class member
		public int DecPlaces;
		public bool WrapValueF;
		public double MaximumF;
		public double MinimumF;
		public double StartValueF;
		public double StepF;

		/// <summary>
		/// The final argument becomes DecPlaces, the number of digits after the point in the
		/// display.
		/// </summary>
		public DecimalUpDownCellInfo(double min,double max,double start,double step,bool wrap, int shift1) {
			WrapValueF=wrap;
			MaximumF=max;
			MinimumF=min;
			StartValueF=start;
			StepF=step;
			DecPlaces = shift1;
		}
	}

	/// <summary>
	/// Used to decorate the grid style object when we are creating them in the binding class
	/// </summary>
	public class DecimalUpDownStyleProperties : GridStyleInfoCustomProperties {
		// Initialize a new StyleInfoProperty that holds a DecimalUpDownCellInfo object. Storing a
		// reference to the DecimalUpDownStyleProperties is done to avoid a static constructor 
		// that has to be called on startup to create the property. It is better that
		// the property only exists once the DecimalUpDownStyleProperties class is accessed.

		public static readonly Syncfusion.Styles.StyleInfoProperty InfoProperty = GridStyleInfoCustomProperties.CreateStyleInfoProperty(typeof(DecimalUpDownCellInfo), "Info");

		public static explicit operator DecimalUpDownStyleProperties(GridStyleInfo style) {
			return new DecimalUpDownStyleProperties(style);
		}

		public DecimalUpDownStyleProperties(GridStyleInfo style) : base(style) { }

		/// <summary>
		/// Wraps the grid's shared default style, so setting Info through Default affects every
		/// cell that inherits it.
		/// </summary>
		private static DecimalUpDownStyleProperties defaultObject = new DecimalUpDownStyleProperties(Syncfusion.Windows.Forms.Grid.GridStyleInfo.Default);
		public static DecimalUpDownStyleProperties Default {
			get {
				return defaultObject;
			}
		}

		public DecimalUpDownCellInfo Info {
			get {
				return (DecimalUpDownCellInfo)style.GetValue(InfoProperty);
			}
			set {
				style.SetValue(InfoProperty, value);
			}
		}
	}
}
