using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

namespace TeltaZo {

	/// <summary>
	/// Links the bound editors under a parent control to the columns of one table, whose schema is read
	/// from a database connection or made from an object's type, and moves values between the editors,
	/// objects and the table's rows.
	/// </summary>
	public abstract class DataInterfaceBase<TControl> : IDisposable where TControl : Control {

		/// <summary>Whether a field holds an edit not yet acknowledged.</summary>
		public enum FieldState { Unchanged, Changed }

		/// <summary>A column of the table and the editors bound to it.</summary>
		public class FieldInfo {
			public DataColumn     Field;
			public List<TControl> vEdits = new List<TControl>();
			public FieldState     State;
		}

		/// <summary>Column of the table, and public member of the objects, that holds a row's id.</summary>
		public const string IdFieldName = "ID";
		/// <summary>Name of the container that holds an editor with a pending edit.</summary>
		public const string DataChangedContainerName = "DataChangedContainer";

		protected DataTable                       dtSchema;
		protected Dictionary<string, FieldInfo>   vField;
		protected TControl                        parent;
		protected DbConnection                    connection;
		Control                                   updateControl;

		public string TableName { get; }

		/// <summary>
		/// Reads the schema of <paramref name="sql"/> (null: every column of the table) from the
		/// connection, which is opened for the read when it is closed, then maps the editors.
		/// </summary>
		protected DataInterfaceBase(string tableName, string sql, TControl parent, DbConnection connection) {
			TableName       = tableName;
			this.parent     = parent;
			this.connection = connection;
			dtSchema        = new DataTable(tableName);
			using (DbDataAdapter da = DbProviderFactories.GetFactory(connection).CreateDataAdapter()) {
				da.SelectCommand             = connection.CreateCommand();
				da.SelectCommand.CommandText = sql ?? "SELECT * FROM " + tableName;
				da.FillSchema(dtSchema, SchemaType.Source);
			}
			MakeFields();
		}

		/// <summary>
		/// Makes the schema from the public fields and properties of <paramref name="objectType"/>,
		/// with no database: <paramref name="tableName"/> only picks the editors.
		/// </summary>
		protected DataInterfaceBase(string tableName, TControl parent, Type objectType) {
			TableName   = tableName;
			this.parent = parent;
			dtSchema    = new DataTable(tableName);
			foreach (MemberInfo m in objectType.GetMembers(BindingFlags.Public | BindingFlags.Instance)) {
				Type t = MemberType(m);
				if (t == null || dtSchema.Columns.Contains(m.Name)) continue;
				t = Nullable.GetUnderlyingType(t) ?? t;
				dtSchema.Columns.Add(m.Name, t.IsPrimitive || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) ? t : typeof(object));
			}
			MakeFields();
		}

		/// <summary>Maps the editors under parent to the schema's columns into vField.</summary>
		protected abstract void MakeFields(object o = null);

		protected virtual IRDataField GetDataField(TControl control) {
			return control as IRDataField;
		}

		protected virtual IRWDataField GetRWDataField(TControl control) {
			return control as IRWDataField;
		}

		/// <summary>The controls under <paramref name="parent"/> (all levels when recursive) that match.</summary>
		protected IEnumerable<TControl> FindControls(Control parent, Predicate<TControl> match, bool recursive) {
			foreach (Control c in parent.Controls) {
				TControl t = c as TControl;
				if (t != null && (match == null || match(t))) yield return t;
				if (recursive)
					foreach (TControl d in FindControls(c, match, true)) yield return d;
			}
		}

		/// <summary>The control itself when it is a TextBox, else the TextBox it hosts, else null.</summary>
		protected TextBox GetTextBox(TControl control) {
			if (control is TextBox) return (TextBox)(Control)control;
			foreach (Control c in control.Controls)
				if (c is TextBox) return (TextBox)c;
			return null;
		}

		/// <summary>The control that holds the edit text: the hosted TextBox, else the control.</summary>
		protected Control GetEditControl(TControl control) {
			return (Control)GetTextBox(control) ?? control;
		}

		/// <summary>Called when a control's enabling is worked out; enables or disables it.</summary>
		protected virtual void OnAutoEnable(TControl control, bool enable, IRDataField df) {
			control.Enabled = enable;
		}

		/// <summary>Enables the bound editors (those of read-only columns stay off) or disables them.</summary>
		public void SetEnabled(bool enable) {
			if (vField == null) return;
			foreach (FieldInfo fi in vField.Values)
				foreach (TControl c in fi.vEdits)
					OnAutoEnable(c, enable && !fi.Field.ReadOnly, GetDataField(c));
		}

		protected void SetFieldState(IRDataField df, FieldState state) {
			FieldInfo fi;
			if (df != null && vField != null && vField.TryGetValue(df.FieldName, out fi))
				fi.State = state;
		}

		/// <summary>
		/// Takes the control out of its parent when that is named <paramref name="containerName"/>,
		/// into the container's own parent, where it showed.
		/// </summary>
		protected void RemoveFromContainer(TControl control, string containerName) {
			Control box = control.Parent;
			if (box == null || box.Name != containerName || box.Parent == null) return;
			control.Location = new System.Drawing.Point(box.Left + control.Left, box.Top + control.Top);
			box.Parent.Controls.Add(control);
		}

		/// <summary>
		/// When <paramref name="o"/> is a control, its Click acknowledges the pending edits: every field
		/// goes back to Unchanged and its editors leave the data-changed container.
		/// </summary>
		protected void SetUpdateClick(object o) {
			if (updateControl != null) updateControl.Click -= UpdateClick;
			updateControl = o as Control;
			if (updateControl != null) updateControl.Click += UpdateClick;
		}

		void UpdateClick(object sender, EventArgs e) {
			if (vField == null) return;
			foreach (FieldInfo fi in vField.Values) {
				fi.State = FieldState.Unchanged;
				foreach (TControl c in fi.vEdits) RemoveFromContainer(c, DataChangedContainerName);
			}
		}

		/// <summary>Empties every bound editor.</summary>
		public void ClearFields() {
			if (vField == null) return;
			foreach (FieldInfo fi in vField.Values)
				foreach (TControl c in fi.vEdits) ClearField(c);
		}

		/// <summary>Empties the editor, with its change event held off.</summary>
		protected virtual void ClearField(TControl control) {
			IRWDataField rw = GetRWDataField(control);
			if (rw == null) return;
			ICanSuspendChangeEvent s = control as ICanSuspendChangeEvent;
			if (s != null) s.SuspendChangedEvent();
			try {
				rw.Clear();
			} finally {
				if (s != null) s.ResumeChangedEvent();
			}
		}

		/// <summary>
		/// Puts in each bound editor the member of <paramref name="o"/> named as its column, multiplied by
		/// the scale of the editor's unit in <paramref name="vScale"/>; columns that o lacks are left.
		/// </summary>
		public void SetFields(object o, Dictionary<object, double> vScale) {
			if (vField == null) return;
			foreach (FieldInfo fi in vField.Values) {
				MemberInfo m = FindMember(o.GetType(), fi.Field.ColumnName);
				if (m == null) continue;
				object v = GetMemberValue(o, m);
				foreach (TControl c in fi.vEdits) {
					IRWDataField rw = GetRWDataField(c);
					if (rw == null) continue;
					ICanSuspendChangeEvent s = c as ICanSuspendChangeEvent;
					if (s != null) s.SuspendChangedEvent();
					try {
						rw.DataValue = Scale(c, v, vScale, false);
					} finally {
						if (s != null) s.ResumeChangedEvent();
					}
				}
			}
		}

		/// <summary>The editor's value: its DataValue (null for a field that is not read back).</summary>
		protected virtual object GetValue(TControl control) {
			IRWDataField rw = GetRWDataField(control);
			return rw != null ? rw.DataValue : null;
		}

		/// <summary>
		/// A new record of the table; with <paramref name="fromControls"/> it holds the value of the first
		/// editor of each bound column, converted to the column's type and divided by its unit's scale.
		/// </summary>
		public Record GetRecord(Dictionary<object, double> vScale, bool fromControls) {
			Record r = new Record(this);
			if (fromControls && vField != null)
				foreach (FieldInfo fi in vField.Values)
					if (fi.vEdits.Count > 0)
						r.Set(fi.Field, Scale(fi.vEdits[0], ToColumn(fi.Field, GetValue(fi.vEdits[0])), vScale, true));
			return r;
		}

		/// <summary>Releases the schema and the update control's Click; the connection stays the caller's.</summary>
		public void Dispose() {
			SetUpdateClick(null);
			dtSchema.Dispose();
		}

		/// <summary>
		/// Multiplies (or with <paramref name="divide"/> divides) a number by the scale that
		/// <paramref name="vScale"/> gives the unit of a numeric editor; anything else passes as it is.
		/// </summary>
		static object Scale(TControl control, object v, Dictionary<object, double> vScale, bool divide) {
			INumericField nf = control as INumericField;
			double s;
			if (vScale == null || nf == null || string.IsNullOrEmpty(nf.unit) || !vScale.TryGetValue(nf.unit, out s)) return v;
			if (v == null || v is DBNull || v is string || !(v is IConvertible)) return v;
			double d = Convert.ToDouble(v, CultureInfo.InvariantCulture);
			return Convert.ChangeType(divide ? d / s : d * s, v.GetType(), CultureInfo.InvariantCulture);
		}

		/// <summary>A value in the column's type: null, DBNull and an empty text of a non-text column give DBNull.</summary>
		static object ToColumn(DataColumn col, object v) {
			if (v == null || v is DBNull || (v as string == string.Empty && col.DataType != typeof(string))) return DBNull.Value;
			if (col.DataType.IsInstanceOfType(v)) return v;
			return Convert.ChangeType(v, col.DataType, CultureInfo.CurrentCulture);
		}

		static MemberInfo FindMember(Type type, string name) {
			const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;
			return (MemberInfo)type.GetField(name, flags) ?? type.GetProperty(name, flags);
		}

		static Type MemberType(MemberInfo m) {
			if (m is System.Reflection.FieldInfo) return ((System.Reflection.FieldInfo)m).FieldType;
			PropertyInfo p = m as PropertyInfo;
			return p != null && p.CanRead && p.GetIndexParameters().Length == 0 ? p.PropertyType : null;
		}

		static object GetMemberValue(object o, MemberInfo m) {
			return m is PropertyInfo ? ((PropertyInfo)m).GetValue(o) : ((System.Reflection.FieldInfo)m).GetValue(o);
		}

		/// <summary>Sets a member from a column value: DBNull gives null, or the default of a value type.</summary>
		static void SetMemberValue(object o, MemberInfo m, object v) {
			Type t = MemberType(m);
			Type u = Nullable.GetUnderlyingType(t) ?? t;
			if (v == null || v is DBNull)
				v = t.IsValueType && u == t ? Activator.CreateInstance(t) : null;
			else if (!u.IsInstanceOfType(v))
				v = u.IsEnum ? Enum.ToObject(u, v) : Convert.ChangeType(v, u, CultureInfo.InvariantCulture);
			if (m is PropertyInfo) ((PropertyInfo)m).SetValue(o, v);
			else ((System.Reflection.FieldInfo)m).SetValue(o, v);
		}

		/*----------------------------------------------------------------------------------*/
		/* class Record																		*/
		/*----------------------------------------------------------------------------------*/
		/// <summary>One row of the table: the values set into it, written to objects or to the table.</summary>
		public class Record {
			readonly DataInterfaceBase<TControl> db;
			readonly DataRow                     row;
			readonly List<DataColumn>            set = new List<DataColumn>();

			internal Record(DataInterfaceBase<TControl> db) {
				this.db = db;
				row     = db.dtSchema.NewRow();
			}

			internal void Set(DataColumn col, object v) {
				row[col] = v;
				if (!set.Contains(col)) set.Add(col);
			}

			DataColumn IdColumn {
				get { return row.Table.Columns[IdFieldName]; }
			}

			/// <summary>
			/// Takes the value of each column from the member of <paramref name="o"/> of the same name
			/// (any case); columns that o lacks stay unset, and so does the id with <paramref name="skipId"/>.
			/// </summary>
			public void SetValues(object o, bool skipId) {
				foreach (DataColumn col in row.Table.Columns) {
					if (skipId && col == IdColumn) continue;
					MemberInfo m = FindMember(o.GetType(), col.ColumnName);
					if (m != null) Set(col, ToColumn(col, GetMemberValue(o, m)));
				}
			}

			/// <summary>
			/// Writes the set values into the members of <paramref name="o"/> of the same name, those of
			/// <paramref name="type"/> (null: o's own type); a non-empty <paramref name="fieldName"/>
			/// writes that column alone.
			/// </summary>
			public void Update(object o, Type type, string fieldName) {
				foreach (DataColumn col in set) {
					if (!string.IsNullOrEmpty(fieldName) && string.Compare(col.ColumnName, fieldName, StringComparison.OrdinalIgnoreCase) != 0) continue;
					MemberInfo m = FindMember(type ?? o.GetType(), col.ColumnName);
					if (m != null && (!(m is PropertyInfo) || ((PropertyInfo)m).CanWrite)) SetMemberValue(o, m, row[col]);
				}
			}

			/// <summary>
			/// Writes the set values to the table, as parameters: with <paramref name="update"/> and an
			/// <paramref name="id"/> other than -1 the row of that id is updated; when there is none (or
			/// without update) a new row is inserted, with that id or, for -1, one the table assigns.
			/// Returns the row's id. A closed connection is opened for the write and closed again.
			/// </summary>
			public int Write(int id, bool update) {
				DbConnection conn  = db.connection;
				DbCommandBuilder builder = DbProviderFactories.GetFactory(conn).CreateCommandBuilder();
				DataColumn idCol   = IdColumn;
				List<DataColumn> cols = set.FindAll(c => c != idCol);
				bool close = conn.State != ConnectionState.Open;
				if (close) conn.Open();
				try {
					using (DbCommand cmd = conn.CreateCommand()) {
						for (int i = 0; i < cols.Count; i++) AddParameter(cmd, "p" + i, row[cols[i]]);
						AddParameter(cmd, "id", id);
						string quotedId = builder.QuoteIdentifier(idCol.ColumnName);
						if (update && id != -1 && cols.Count > 0) {
							List<string> sets = new List<string>();
							for (int i = 0; i < cols.Count; i++) sets.Add(builder.QuoteIdentifier(cols[i].ColumnName) + " = @p" + i);
							cmd.CommandText = "UPDATE " + db.TableName + " SET " + string.Join(", ", sets) + " WHERE " + quotedId + " = @id";
							if (cmd.ExecuteNonQuery() > 0) return id;
						}
						List<string> names = new List<string>(), values = new List<string>();
						for (int i = 0; i < cols.Count; i++) {
							names.Add(builder.QuoteIdentifier(cols[i].ColumnName));
							values.Add("@p" + i);
						}
						if (id != -1) {
							names.Add(quotedId);
							values.Add("@id");
						}
						cmd.CommandText = "INSERT INTO " + db.TableName + " (" + string.Join(", ", names) + ") VALUES (" + string.Join(", ", values) + ") RETURNING " + quotedId;
						return Convert.ToInt32(cmd.ExecuteScalar());
					}
				} finally {
					if (close) conn.Close();
				}
			}

			static void AddParameter(DbCommand cmd, string name, object value) {
				DbParameter p   = cmd.CreateParameter();
				p.ParameterName = name;
				p.Value         = value;
				cmd.Parameters.Add(p);
			}
		}
	}
}
