using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraVerticalGrid;
using DevExpress.Utils;
using BaseLibNet2020;


namespace TeltaZo
{
	public partial class AutoFieldsControl : PanelControl, ISupportInitialize
	{
		public enum FieldType
		{
			[TextAttribute("Auto")]
			Auto,
			[TextAttribute("Boolean")]
			Boolean,
			[TextAttribute("String")]
			String,
			[TextAttribute("Number")]
			Number,
			[TextAttribute("Select")]
			Select,

			[TextAttribute("Caption")]
			Caption,
			[TextAttribute("Dummy")]
			Dummy,
			[TextAttribute("Separator")]
			Separator,
			[TextAttribute("Label")]
			Label,
			[TextAttribute("Custom")]
			Custom,
			Check,
			Color,
			CustomControl,
			List,
		}
		public enum ShowUnitTarget
		{
			[TextAttribute("None")]
			None,
			[TextAttribute("Label")]
			Label,
			[TextAttribute("Field")]
			Field,
			[TextAttribute("Combo")]
			Combo,
		}

		internal partial class FieldEntry
		{
			/// <summary>
			/// Copies the member value of fi, read through objs, into the editor baseControl, applying any
			/// scale and level set for the field.
			/// </summary>
			internal void ReadValue(Dictionary<object, double> factors, bool onlyIfChanged = false)
			{
				// Returns without touching the editor when the check on fi succeeds.
				if (SharedDelegates.Instance.IsNotSerialized(this.fi))
				{
					return;
				}
				// Scale and level start unset; each numeric branch below multiplies by scale only
				// when it was set, and passes the result through level handling only when level
				// was set.
				double? scale = ConfigStream.ub(12996);
				int? level = null;
				// The scale lookup in the factors table needs both unitType and factors; a null factors
				// dictionary leaves the scale from the first call unchanged.
				if (this.unitType != null && factors != null)
				{
					scale = factors.TryGetValue(this.unitType, out double value) ? value : ConfigStream.ub(13004);
				}
				if (!AppleUtil.NumberUti.isNull(this.decimals))
				{
					level = this.decimals;
				}
				// The loading flag is raised before any branch writes the editor (the bool, colour
				// and enum branches write it at once) and restored in the finally block, so neither
				// the load nor an exception thrown while writing leaves it changed.
				bool saved = this.owner.ignoreChanges;
				this.owner.ignoreChanges = ConfigStream.UncheckDisk(13032) != 0;
				try
				{
					// o stays null when no branch below matches the member type, and that value is
					// what reaches the caption or editor.
					object o = null;
					Type t = this.fi.GetMemberType();
					// Branches are tried in order and only the first matching type runs, so a later
					// branch testing the same type as an earlier one is never reached.
					if (t == typeof(int)) o = (int)this.fi.GetValue(this.objs);
					else if (t == typeof(double)) { double b = (double)this.fi.GetValue(this.objs); if (scale.HasValue) { b *= scale.Value; } if (!level.HasValue) { o = b; } else o = Math.Round(b, level.Value, ConfigStream.UncheckDisk(13016) != 0 ? MidpointRounding.AwayFromZero : MidpointRounding.ToEven); }
					else if (t == typeof(decimal)) { double k = decimal.ToDouble((decimal)this.fi.GetValue(this.objs)); if (scale.HasValue) { k *= scale.Value; } if (!level.HasValue) { o = k; } else o = Math.Round(k, level.Value, ConfigStream.UncheckDisk(13020) != 0 ? MidpointRounding.AwayFromZero : MidpointRounding.ToEven); }
					else if (t == typeof(decimal)) { double n = decimal.ToDouble((decimal)this.fi.GetValue(this.objs)); if (scale.HasValue) { n *= scale.Value; } if (!level.HasValue) { o = n; } else o = Math.Round(n, level.Value, ConfigStream.UncheckDisk(13024) != 0 ? MidpointRounding.AwayFromZero : MidpointRounding.ToEven); }
					else if (t == typeof(float)) { double r = Convert.ToDouble((float)this.fi.GetValue(this.objs)); if (scale.HasValue) { r *= scale.Value; } if (!level.HasValue) { o = r; } else o = Math.Round(r, level.Value, ConfigStream.UncheckDisk(13028) != 0 ? MidpointRounding.AwayFromZero : MidpointRounding.ToEven); }
					else if (t == typeof(string)) { o = this.fi.GetValue(this.objs) as string; if (o == null) { if (this.baseControl.EditValue != null) { this.baseControl.EditValue = null; this.baseControl.Refresh(); } } }
					else if (t == typeof(bool)) { bool b = (bool)this.fi.GetValue(this.objs); this.baseControl.EditValue = b; }
					else if (t == typeof(Color)) { Color c = (Color)this.fi.GetValue(this.objs); this.baseControl.EditValue = c; }
					else if (t.IsEnum) { if (this.baseControl as TextEdit != null) { string s = (this.fi.GetValue(this.objs) as Enum)?.ToString(); o = s; if (o == null) { if (this.baseControl.EditValue != null) { this.baseControl.EditValue = null; this.baseControl.Refresh(); } } this.baseControl.EditValue = s; } }
					// When a bar caption is resolved for this item, the value is shown there and the
					// method returns before the editor update below.
					BarCaption ctl = this.detailsControl as BarCaption;
					if (ctl != null)
					{
						// A null value reaches the caption as a null text.
						ctl.Text = o != null ? o.ToString() : null;
						return;
					}
					if (o != null)
					{
						// With onlyIfChanged set, the editor is written only when it has no value
						// yet or the two converted forms differ, so unchanged fields are not
						// refreshed again.
						if (!onlyIfChanged || this.baseControl.EditValue == null || o.ToString() != this.baseControl.EditValue.ToString())
						{
							this.baseControl.EditValue = o;
							this.baseControl.Refresh();
						}
					}
					else if (!SharedDelegates.Instance.IsNotSerialized(this.fi) && this.objs != null)
					{
						this.baseControl.EditValue = this.fi.GetValue(this.objs);
					}
				}
				finally
				{
					this.owner.ignoreChanges = saved;
				}

			}

			/// <summary>
			/// The display text is fieldName, which FieldNameMatch also matches against its own string.
			/// </summary>
			public override string ToString()
			{
				return fieldName;
			}
		}
		public delegate void OnInitEvent(object sender, OnInitArgs e);
		public delegate void OnVisibleEvent(object sender, OnVisibleArgs e);
		public delegate void OnEnabledEvent(object sender, OnEnabledArgs e);
		public delegate void OnPopulateSelectEvent(object sender, OnPopulateSelectArgs e);
		public delegate void OnDefaultValueEvent(object sender, OnDefaultValueArgs e);
		public delegate void OnButtonClickEvent(object sender, OnButtonClickArgs e);
		public delegate void OnChangeFieldEvent(object sender, OnChangeFieldArgs e);
		public enum LabelPositionType { Left, Top };


		/// <summary>
		/// Describes a custom field kind; Create builds its editor from the target object, a size,
		/// the field attributes and a default prefix.
		/// </summary>
		public abstract class CustomControlDefinition
		{
			public abstract string typeName { get; }
			public abstract CustomControl Create(object o, int size, Dictionary<string, string> attributes, string prefixDefault);
			/// <summary>
			/// Derived definitions override this to change the default returned here.
			/// </summary>
			public virtual bool forceDummy
			{
				get { return ConfigStream.UncheckDisk(13040) != 0; }
			}
		}

		/// <summary>
		/// Editor base for custom fields; auto, name, fi and sizes are public fields set from
		/// outside this class.
		/// </summary>
		public class CustomControl : BaseEdit
		{
			public AutoFieldsControl auto;
			public string name;
			public MemberInfo fi;
			public List<int> sizes;

			public CustomControl()
			{

			}

			public virtual int size
			{
				get { return ConfigStream.UncheckDisk(13044); }
			}
			public virtual bool noDelay
			{
				get { return ConfigStream.UncheckDisk(13048) != 0; }
			}
		}
		public class OnVisibleArgs : EventArgs
		{
			public string name;
			public bool visible;
			public MemberInfo fi;
			public object o;
		}
		public class OnEnabledArgs : EventArgs
		{
			public string name;
			public bool enabled;
			public bool readOnly;
			public MemberInfo fi;
			public object o;
		}

		/// <summary>
		/// Holds shared delegates and their handler methods so they are created once and reused.
		/// </summary>
		[Serializable]
		internal sealed class SharedDelegates
		{
			public static Func<string, bool> containsMarker;
			public static Func<MemberInfo, bool> isNotSerialized;
			public static ButtonPressedEventHandler onButtonPressed;
			public static Func<FieldEntry, bool> isSerializedField;
			public static readonly SharedDelegates Instance = new SharedDelegates();
			public bool ContainsMarker(string text) { if (text.Contains((char)ConfigStream.UncheckDisk(13052))) return ConfigStream.UncheckDisk(13060) != 0; return text.Contains((char)ConfigStream.UncheckDisk(13056)); }
			public bool IsNotSerialized(MemberInfo member) { return member.HasAttribute<XPF.IgnoreSerializationAttribute>(); }
			/// <summary>
			/// Handler with an empty body, so a button press routed here has no effect.
			/// </summary>
			public void OnButtonPressed(object sender, ButtonPressedEventArgs e) { }
			/// <summary>
			/// An item that has both an editor and objs is decided by the check on fi; every other
			/// item gets the fixed default.
			/// </summary>
			public bool IsSerializedField(FieldEntry item) { if (item.baseControl != null) { if (item.objs != null) return !IsNotSerialized(item.fi); } return ConfigStream.UncheckDisk(13064) != 0; }
		}

		class GroupCaptionPainter
		{
			public FieldGroup group;
			public PanelControl panel;

			/// <summary>
			/// The font made here is released in finally even when drawing throws; a null font is
			/// skipped.
			/// </summary>
			public void PaintCaption(object sender, PaintEventArgs e)
			{
				Font fontF = new Font(this.panel.Font, (FontStyle)ConfigStream.UncheckDisk(13068));
				try
				{
					TextRenderer.DrawText(e.Graphics, this.group.caption, fontF, new Rectangle(Padding.Empty.Left, Padding.Empty.Top, this.panel.Width - Padding.Empty.Horizontal, this.panel.Height - Padding.Empty.Vertical), this.panel.ForeColor, (TextFormatFlags)(StringAlignment)ConfigStream.UncheckDisk(13072) | TextFormatFlags.VerticalCenter);
				}
				finally
				{
					if (fontF != null) fontF.Dispose();
				}
			}
		}

		class NameMatch
		{
			public string name;
			public Func<string, bool> predicate;
			/// <summary>
			/// With no stored name every name gets the same fixed result; otherwise names are
			/// compared with the stored one.
			/// </summary>
			public bool Matches(string name)
			{
				if (this.name != null) return name == this.name;
				return ConfigStream.UncheckDisk(13076) != 0;
			}
		}
		class DefinitionNameMatch
		{
			public string name;
			public Func<DataDefinitionAttribute, bool> predicate;

			/// <summary>
			/// The definition must not be null, since its name is read with no check.
			/// </summary>
			public bool Matches(DataDefinitionAttribute definition)
			{
				return definition.name == this.name;
			}
		}

		class FieldNameMatch
		{
			public string name;

			public bool Matches(FieldEntry item)
			{
				return item.fieldName == this.name;
			}
		}

	}
}
