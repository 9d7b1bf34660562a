using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;

namespace TeltaZo {
	/// <summary>
	/// Tracks the focused data field among child controls and raises OnChange when focus leaves it,
	/// when another field is entered, or once Delay ms pass after entry.
	/// </summary>
	public class UIDataInterface : PanelControl {
		private const string TableNameSeparator = "";
		private const string UnitStart = "";
		private const string UnitEnd = "";
		private const string UnitPlaceholder = "";
		private const string DecimalMaskPrefix = "";

		List<IRWDataField> editors = new List<IRWDataField>();
		IRWDataField currentControl;
		private bool isLoaded = false;
		private DateTime lastControlEntered = DateTime.Now;
		System.Windows.Forms.Timer timer;
		private bool inChangeEvent;
		string tableName;
		OnChangeHandler onControlChanged;
		List<UnitLabel> unitLabels = new List<UnitLabel>();
		List<UnitSpin> unitSpins = new List<UnitSpin>();
		int delay = 500;
		public UIDataInterface() {
			this.BorderStyle = BorderStyles.NoBorder;
			this.Padding = new Padding(0);
		}

		static Dictionary<string, string> unitNames = new Dictionary<string, string>();
		static Dictionary<object, double> unitScalers = new Dictionary<object, double>();

		[DefaultValue(500), Browsable(true)]
		public int Delay {
			get { return delay; }
			set { delay = value; }
		}

		[DefaultValue(null), Browsable(true)]
		public string TableName {
			set { tableName = value; }
			get { return tableName; }
		}

		protected override void OnCreateControl() {
			base.OnCreateControl();
			// Skipped in the designer and while no OnChange handler is attached; Bind runs the
			// same walk later.
			if (DraftHelper.IsInDesignMode(this) || onControlChanged == null)
				return;

			// isLoaded stays false during the walk, so ShowUnits sets spin limits without the
			// DisableUpdates/EnableUpdates calls.
			isLoaded = false;
			try {
				InitWalk(this);
			} finally {
				isLoaded = true;
			}

		}

		/// <summary>
		/// Names are set one by one, so a key already present takes its new name; scales replace
		/// the whole dictionary.
		/// </summary>
		public static void ResetUnits(Dictionary<string, string> unitStrings, Dictionary<object, double> unitScales) {
			foreach (var el in unitStrings)
				unitNames[el.Key] = el.Value;
			unitScalers = unitScales;
		}

		public void ShowUnits() {
			foreach (UnitLabel el in unitLabels)
				el.control.Text = string.Format(el.format, unitNames[el.unitKey]);

			// Set Units for Controls Frame

			foreach (UnitSpin unitSpin in unitSpins) {
				if (string.IsNullOrEmpty(unitSpin.spin.Unit))
					continue;
				int decimals = UnitUtils.GetDecimals(unitSpin.spin.Name, unitSpin.spin.Unit, unitScalers, true);
				if (UnitUtils.IsNoDim(decimals))
					continue;
				unitSpin.spin.Properties.DisplayFormat.FormatType = FormatType.Numeric;
				unitSpin.spin.Properties.Mask.EditMask = DecimalMaskPrefix + new string('0', decimals);
				unitSpin.spin.Properties.Mask.ShowPlaceHolders = false;
				unitSpin.spin.Properties.Increment = (decimal)(1.0 * UnitUtils.ParseValue(unitSpin.spin.Unit, unitScalers));
				// Equal limits, such as 0 and 0, count as no range, and the editor's limits are
				// left as they are.
				if (unitSpin.HasRange) {
					if (isLoaded)
						SpinEditDesignerInst.DisableUpdates(unitSpin.spin);
					try {
						// Limits are scaled from the values captured by the first walk that met the
						// spin, so repeated calls and walks do not compound: min 10 with scale 2.5
						// gives 25 every time.
						unitSpin.spin.Properties.MinValue = (decimal)(unitSpin.minValue * UnitUtils.ParseValue(unitSpin.spin.Unit, unitScalers));
						unitSpin.spin.Properties.MaxValue = (decimal)(unitSpin.maxValue * UnitUtils.ParseValue(unitSpin.spin.Unit, unitScalers));
					} finally {
						if (isLoaded)
							SpinEditDesignerInst.EnableUpdates(unitSpin.spin);
					}
				}
			}
		}

		public void Bind() {
			isLoaded = false;
			try {
				InitWalk(this);
			} finally {
				isLoaded = true;
			}
		}

		private void InitWalk(Control parent) {
			unitLabels.Clear();
			// A spin met by an earlier walk keeps the limits captured then: its own are scaled by now.
			List<UnitSpin> walked = new List<UnitSpin>(unitSpins);
			unitSpins.Clear();
			// walk all controls
			foreach (Control control in ControlUti.EnumControls<Control>(parent, true)) {
				if (control is IRWDataField) {
					if (control is IRWDataField editor) {
						// A field joins when either table name is empty, when the names match, or
						// when the field's name starts with this panel's name plus the separator.
						if (string.IsNullOrEmpty(TableName) || string.IsNullOrEmpty(editor.TableName) || editor.TableName == TableName || editor.TableName.StartsWith(TableName + TableNameSeparator)) {
							control.Enter += new EventHandler(ControlEnter);
							control.Leave += new EventHandler(ControlLeave);
							editors.Add(editor);
						}
					}
				}

				int prefixIndex = control.Text == null ? -1 : control.Text.IndexOf(UnitStart);
				if (prefixIndex >= 0) {
					int suffixIndex = control.Text.IndexOf(UnitEnd, prefixIndex + 1);
					// The caption becomes a format with a placeholder where the unit text was, and
					// the text between the markers becomes the unit key.
					string unitFormat = control.Text.Substring(0, prefixIndex) + UnitPlaceholder + control.Text.Substring(suffixIndex + 1);
					string unitKey = control.Text.Substring(prefixIndex + 1, suffixIndex - prefixIndex - 1);
					this.unitLabels.Add(new UnitLabel { control = control, format = unitFormat, unitKey = unitKey });
				}
				// Gestione unità di misura per i controlli all'interno di un frame
				SpinEdit spin = control as SpinEdit;
				if (spin != null)
					this.unitSpins.Add(walked.Find(w => w.spin == spin) ?? new UnitSpin { spin = spin, minValue = (double)spin.Properties.MinValue, maxValue = (double)spin.Properties.MaxValue });

			} // walk controls

			// The timer is created once and kept across later walks, until the panel is disposed.
			// Because it ticks every 100 ms, OnChange fires between Delay and Delay+100 ms after
			// entry.
			if (timer == null) {
				timer = new System.Windows.Forms.Timer() { Interval = 100 };
				timer.Tick += TimerTick;
				timer.Start();
			}
			ShowUnits();
		}

		/// <summary>
		/// The timer goes with the panel, so it stops ticking and no longer keeps the panel alive.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && timer != null)
				timer.Dispose();
			base.Dispose(disposing);
		}

		void ControlLeave(object sender, EventArgs e) {
			if (currentControl == null)
				return;

			FireChange();
		}

		void ControlEnter(object sender, EventArgs e) {
			if (currentControl != null) {
				// inChangeEvent stops a handler that moves focus from firing a nested change while
				// the current one is still running.
				if (currentControl != sender && !this.inChangeEvent) {
					// Fire message even if control not modified!
					FireChange();
				}
			}

			// Each entry restarts the Delay clock.
			lastControlEntered = DateTime.Now;
			currentControl = (IRWDataField)sender;

		}

		public event OnChangeHandler OnChange {
			add { onControlChanged = (OnChangeHandler)Delegate.Combine(onControlChanged, value); }
			remove { onControlChanged = (OnChangeHandler)Delegate.Remove(onControlChanged, value); }
		}

		void FireChange() {
			if (currentControl == null)
				return;
			IRWDataField control = currentControl;
			// Cleared before firing, so Leave and the timer do not report the same entry twice,
			// and a field that the handler moves focus to keeps its entry.
			currentControl = null;
			inChangeEvent = true;
			try {
				if (onControlChanged != null) {
					OnChangeArgs a = new OnChangeArgs();
					a.control = control;
					a.fieldName = control.FieldName;
					a.tableName = control.TableName;
					onControlChanged(this, a);
				}
			} finally {
				inChangeEvent = false;
			}
		}

		void TimerTick(object sender, EventArgs e) {
			if (currentControl != null) {
				TimeSpan diff = DateTime.Now - lastControlEntered;
				if (diff.TotalMilliseconds > this.Delay)
					FireChange();
			}
		}

		public class OnChangeArgs : EventArgs {
			public IRWDataField control;
			public string tableName;
			public string fieldName;
		}

		public delegate void OnChangeHandler(object sender, OnChangeArgs a);

		class UnitLabel {
			public Control control;
			public string format;
			public string unitKey;
		}

		class UnitSpin {
			public SpinEdit spin;
			public double minValue;
			public double maxValue;

			public bool HasRange => maxValue - minValue != 0;
		}
	}
}
