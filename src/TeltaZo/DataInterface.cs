namespace TeltaZo {

	/*======================================================================================*/
	/* class DataInterface																	*/
	/*======================================================================================*/
	/// <summary>
	/// Classe di connessione tra oggetti di tipo Control, DataSet e DataRow per il
	/// trasferimento da e verso database
	/// </summary>
	public class DataInterface : DataInterfaceBase<System.Windows.Forms.Control> {

		/*----------------------------------------------------------------------------------*/
		/* costruttori																		*/
		/*----------------------------------------------------------------------------------*/
		/// <summary>
		/// Costruttore
		/// </summary>
		/// <param name="tableName ">nome della tabella database di riferimento </param>
		/// <param name="connection">connessione al database </param>
		public DataInterface(string tableName, System.Data.Common.DbConnection connection) : base(tableName, null, null, connection) { }

		/// <summary>
		/// Costruttore
		/// </summary>
		/// <param name="tableName ">nome della tabella database di riferimento </param>
		/// <param name="sql       ">istruzione SQL diversa da "Select * from tableName" </param>
		/// <param name="connection">connessione al database </param>
		public DataInterface(string tableName, string sql, System.Data.Common.DbConnection connection) : base(tableName, sql, null, connection) { }

		/// <summary>
		/// Costruttore
		/// </summary>
		/// <param name="tableName ">nome della tabella database di riferimento</param>
		/// <param name="parent    ">
		/// Control padre dal quale partire a cercare i controlli coinvolti nel trasferimento 
		/// dei dati
		/// </param>
		/// <param name="connection">connessione al database </param>
		public DataInterface(string tableName, System.Windows.Forms.Control parent, System.Data.Common.DbConnection connection) : base(tableName, null, parent, connection) { }

		/// <summary>
		/// Costruttore
		/// </summary>
		/// <param name="tableName ">nome della tabella database di riferimento</param>
		/// <param name="sql       ">istruzione SQL diversa da "Select * from tableName" </param>
		/// <param name="parent    ">
		/// Control padre dal quale partire a cercare i controlli coinvolti nel trasferimento 
		/// dei dati
		/// </param>
		/// <param name="connection">connessione al database </param>
		public DataInterface(string tableName, string sql, System.Windows.Forms.Control parent, System.Data.Common.DbConnection connection) : base(tableName, sql, parent, connection) { }

		/// <summary>
		/// Costruttore
		/// </summary>
		/// <param name="tableName ">nome della tabella database di riferimento</param>
		/// <param name="parent    ">
		/// Control padre dal quale partire a cercare i controlli coinvolti nel trasferimento 
		/// dei dati
		/// </param>
		/// <param name="objectType"></param>
		public DataInterface(string tableName, System.Windows.Forms.Control parent, System.Type objectType) : base(tableName, parent, objectType) { }

		/*----------------------------------------------------------------------------------*/
		/* metodo OnAutoEnable																*/
		/*----------------------------------------------------------------------------------*/
		/// <summary>
		/// Viene chiamato dal metodo base ogni volta che viene calcolata l'abilitazione
		/// di un controllo in auto-modalità
		/// </summary>
		/// <param name="control">Control per cui è stato calcolata l'abilitazione</param>
		/// <param name="enable ">
		/// Vale true se il control è da abilitare oppure false se va disabilitato
		/// </param>
		/// <param name="df     ">Campo dataset associato al controllo</param>
		protected override void OnAutoEnable(System.Windows.Forms.Control control, bool enable, IRDataField df) {
			if (enable) {
				// On enable, only controls currently sitting in the data-changed container are
				// re-enabled. Other controls keep whatever state they already have.
				if (control?.Parent != null)
					if (control.Parent.Name == DataChangedContainerName)
						control.Enabled = true;
			} else {
				// On disable, the control leaves the data-changed container and its field is reset
				// to Unchanged, so a disabled control no longer counts as a pending edit.
				control.Enabled = false;
				RemoveFromContainer(control, DataChangedContainerName);
				SetFieldState(df, FieldState.Unchanged);
			}
		}

		/*----------------------------------------------------------------------------------*/
		/* metodo ClearField																*/
		/*----------------------------------------------------------------------------------*/
		/// <summary>
		/// Metodo che viene richiamato per azzerare il controllo ci ha passato
		/// </summary>
		/// <param name="control">Control da azzerare</param>
		protected override void ClearField(System.Windows.Forms.Control control) {
			// The base clearing runs first. A control backed by a TextBox then also has its edit
			// text emptied, which covers editors the base does not clear.
			base.ClearField(control);

			if (GetTextBox(control) != null)
				GetEditControl(control).Text = string.Empty;
		}

		/*----------------------------------------------------------------------------------*/
		/* metodo GetValue																	*/
		/*----------------------------------------------------------------------------------*/
		/// <summary>
		/// Metodo chiamato per recuperare il valore col quale riempire la ri-esima
		/// colonna del dataset
		/// </summary>
		/// <param name="control">
		/// Control associato alla colonna e dal quale recuperare il valore
		/// </param>
		/// <returns>Object contenente il relativo valore</returns>
		protected override object GetValue(System.Windows.Forms.Control control) {
			System.Windows.Forms.TextBox tb = GetTextBox(control);
			// For a control with an inner TextBox, the raw text string is returned as the value.
			// Conversion to the column type is left to the caller.
			return (tb != null) ? tb.Text : base.GetValue(control);
		}

		/*----------------------------------------------------------------------------------*/
		/* metodo MakeFields																*/
		/*----------------------------------------------------------------------------------*/
		/// <summary>
		/// Metodo richiamato per recuperare le colonne coinvolte dai controlli presenti sul 
		/// form. È unico per campo
		/// </summary>
		/// <param name="o"></param>
		protected override void MakeFields(object o = null) {
			// Fields are built only once per instance: a non-null vField is kept as is, so a later
			// call with a different object never rebuilds the map. With no parent control there is
			// nothing to scan and vField stays null.
			if (vField != null || parent == null) return;
			vField = BuildFields(parent, o);
		}

		/*----------------------------------------------------------------------------------*/
		/* metodo BuildFields (privato)														*/
		/*----------------------------------------------------------------------------------*/
		/// <summary>
		/// Metodo richiamato per recuperare le colonne coinvolte dai controlli presenti sul 
		/// form. È unico per campo
		/// </summary>
		/// <param name="container">Control dal quale partire a associare colonne</param>
		/// <param name="o"></param>
		/// <returns></returns>
		private System.Collections.Generic.Dictionary<string, FieldInfo> BuildFields(System.Windows.Forms.Control container, object o = null) {
			// SetUpdateClick runs before the null check on container, so it is called even
			// when the method returns an empty map.
			SetUpdateClick(o);

			System.Collections.Generic.Dictionary<string, FieldInfo> fields = new System.Collections.Generic.Dictionary<string, FieldInfo>();
			if (container == null) return fields;

			foreach (System.Windows.Forms.Control c in FindControls(container, null, true)) {
				IRDataField df = GetDataField(c);
				if (df == null) continue;

				// Controls whose binding lacks a table or field name are skipped silently and keep
				// their enabled state, unlike controls that name an unknown column.
				if (string.IsNullOrEmpty(df.TableName) || string.IsNullOrEmpty(df.FieldName)) continue;
				// Controls bound to other tables are ignored here and left enabled, so one parent
				// can host editors for several tables.
				if (!(df.TableName == TableName))                                            continue;

				bool found = false;
				// Only controls whose field name exists in the schema table are mapped. IndexOf
				// returns -1 for an unknown column, which leaves found false and disables the
				// control below.
				int i = dtSchema.Columns.IndexOf(df.FieldName);
				if (i >= 0) {
					System.Data.DataColumn col = dtSchema.Columns[i]; //colonna relativa nel dataset
					FieldInfo cf;
					// Several controls may be bound to the same column. They share one FieldInfo
					// keyed by field name, and each control is appended to its vEdits list, so a
					// duplicate binding adds an edit instead of replacing the entry.
					if (!fields.ContainsKey(df.FieldName)) {
						cf       = new FieldInfo();
						cf.Field = col;
						fields.Add(df.FieldName, cf);
					} else
						cf = fields[df.FieldName];

					cf.vEdits.Add(c);

					IRWDataField rw = GetRWDataField(c);
					if (rw != null) {
						// The column length is copied to the editor only for string columns with a
						// real bound. A MaxLength of zero or less, or of 65536 and above, leaves
						// the editor's own limit untouched. For example, a 50-character column
						// sets MaxLength to 50.
						if (col.DataType == typeof(string) && col.MaxLength > 0 && col.MaxLength < 65536)
							rw.MaxLength = col.MaxLength;
					}
					found = true;
				}
				// A control that names this table but a column missing from the schema is
				// disabled, so the user cannot edit a value that would never be written back.
				if (!found && c!=null)
					c.Enabled = false;
			}
			return fields;
		}


		/*----------------------------------------------------------------------------------*/
		/* metodi statici                                                                   */
		/*----------------------------------------------------------------------------------*/
		/// <summary>
		/// Popola i controlli del parent con i valori dell'object <paramref name="o"/>.
		/// Non preleva alcunchè dal database.
		/// </summary>
		/// <typeparam name="T">tipo dell'object <paramref name="o"/></typeparam>
		/// <param name="tableName ">Segnaposto del nome della tabella</param>
		/// <param name="c         ">Control padre dal quale partire a cercare</param>
		/// <param name="o         ">Dati da mostrare a video</param>
		/// <param name="vScale    ">
		/// Eventuale scala di conversione per visualizzare il valore del campo <paramref name="o"/>
		/// sotto una forma di più facile lettura al' utente
		/// </param>
		/// <param name="useEnable ">
		/// Se vale true abilita i control quando <paramref name="o"/> è valorizzato e li disabilita altrimenti
		/// </param>
		public static void Populate<T>(string tableName, System.Windows.Forms.Control c, T o, System.Collections.Generic.Dictionary<object, double> vScale = null, bool useEnable = false) {
			// Each static helper builds a throwaway instance for the type and parent, then
			// disposes it in finally, so the instance is released even when filling or saving
			// throws.
			DataInterface db = new DataInterface(tableName, c, typeof(T));
			try {
				// A null object clears every bound control instead of filling it. With useEnable,
				// the controls are also disabled, and they are enabled again when a value is
				// present.
				if (o == null) {
					db.ClearFields();
					if (useEnable)
						db.SetEnabled(false);
				} else {
					if (useEnable)
						db.SetEnabled(true);
					db.SetFields(o, vScale);
				}
			} finally {
				if (db != null) db.Dispose();
			}
		}

		/// <summary>
		/// Azzera tutti i campi di tutti i control del parent i cui dati sono associati
		/// in DataSet alla classe T
		/// </summary>
		/// <typeparam name="T">tipo dell'oggetto utilizzato come sorgente del DataSet</typeparam>
		/// <param name="tableName ">Segnaposto del nome della tabella</param>
		/// <param name="c         ">Control padre dal quale partire a cercare</param>
		public static void Clear<T>(string tableName, System.Windows.Forms.Control c) where T : class {
			DataInterface db = new DataInterface(tableName, c, typeof(T));
			try {
				db.ClearFields();
			} finally {
				if (db != null) db.Dispose();
			}
		}

		/// <summary>
		/// Metodo che scrive tutti i parametri del datafield all'interno del control
		/// definito al costruttore
		/// </summary>
		/// <param name="tableName ">Segnaposto del nome della tabella</param>
		/// <param name="c         ">Control padre dal quale partire a ricercare</param>
		/// <param name="o         ">oggetto da trascrivere nella dataview</param>
		/// <param name="vScale    ">
		/// Scala in casi specifici in cui il valore passato nel campo della tabella ha differente 
		/// visualizzazione 
		/// </param>
		public static void Save(string tableName, System.Windows.Forms.Control c, object o, System.Collections.Generic.Dictionary<object, double> vScale = null) {
			// A null object is a no-op: nothing is read or written, and no instance is created.
			if (o == null) return;
			DataInterface db = new DataInterface(tableName, c, o.GetType());
			try {
				DataInterfaceBase<System.Windows.Forms.Control>.Record record =
					db.GetRecord(vScale, true);
				// An empty field name writes the whole record. SaveField passes a single name to
				// update only that column.
				record.Update(o, null, string.Empty);
			} finally {
				if (db != null) db.Dispose();
			}
		}

		/// <summary>
		/// Aggiorna il campo <paramref name="fieldName"/> della tabella <paramref name="tableName"/>
		/// con il valore contenuto in <paramref name="o"/>.
		/// </summary>
		/// <param name="tableName ">Il nome della tabella.                     </param>
		/// <param name="fieldName ">Il nome del campo.                         </param>
		/// <param name="c         ">Il riferimento a un controllo.             </param>
		/// <param name="o         ">Il dato da scrivere.                       </param>
		/// <param name="vScale    ">Una collezione di fattori di scala opzionale.</param>
		public static void SaveField(string tableName, string fieldName, System.Windows.Forms.Control c, object o, System.Collections.Generic.Dictionary<object, double> vScale = null) {
			if (o == null) return;
			DataInterface db = new DataInterface(tableName, c, o.GetType());
			try {
				DataInterfaceBase<System.Windows.Forms.Control>.Record record =
					db.GetRecord(vScale, true);
				record.Update(o, null, fieldName);
			} finally {
				if (db != null)
					db.Dispose();
			}
		}

		/// <summary>
		/// Metodo per scrivere il record della classe o nella tabella tableName
		/// </summary>
		/// <typeparam name="T">tipo di o</typeparam>
		/// <param name="tableName ">Nome della tabella</param>
		/// <param name="o         ">object da scrivere</param>
		/// <param name="id        ">
		/// ID al quale associare il nuovo record. Se vale -1 ne viene assegnato uno nuovo
		/// </param>
		/// <param name="connection">Connessione al database</param>
		public static int Write<T>(string tableName, T o, int id, System.Data.Common.DbConnection connection) {
			DataInterface db = new DataInterface(tableName, connection);
			try {
				DataInterfaceBase<System.Windows.Forms.Control>.Record record =
					db.GetRecord(null, false);

				// Values come only from the object; no parent control is given, so no form is
				// read.
				record.SetValues(o, true);
				// The id passed in is used as given. Per the parameter doc, -1 asks for a new one,
				// and the id actually used is returned.
				return record.Write(id, true);     // ritorna ID
			} finally {
				if (db != null) db.Dispose();
			}
		}

		/// <summary>
		/// Metodo per scrivere il record della classe o nella tabella tableName
		/// </summary>
		/// <typeparam name="T">tipo di o</typeparam>
		/// <param name="tableName ">Nome della tabella</param>
		/// <param name="o         ">object da scrivere</param>
		/// <param name="connection">Connessione al database</param>
		public static int Write<T>(string tableName, T o, System.Data.Common.DbConnection connection) {
			// The id is read by reflection from the public instance member named by IdFieldName on
			// o, then passed on to the other overload.
			int id = ReflectUti.GetValue<int>(o, IdFieldName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);  // reflection di id
			return Write<T>(tableName, o, id, connection);
		}
	}
}
