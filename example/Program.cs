using System;
using System.Drawing;
using System.Windows.Forms;
using TeltaZo;

namespace Example
{
	/// <summary>
	/// The sample record that the editors show and change.
	/// </summary>
	class Car
	{
		public string Plate { get; set; } = "AB123CD";
		public decimal Power { get; set; } = 85.5m;
		public DateTime Registered { get; set; } = new DateTime(2021, 5, 14);
		public bool Electric { get; set; }
		public string Notes { get; set; } = "Serviced in March.";
	}

	static class Program
	{
		const string Definitions = "<Fields><Car>"
			+ "<String name='plate' label='Plate' required='true' maxLength='8' tooltip='Number plate'/>"
			+ "<Numeric name='power' label='Power' min='1' max='500' decimals='1' unit='kW'/>"
			+ "</Car></Fields>";

		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			// The field definitions are loaded before any editor or label that names one of them
			// as "Car/..." is created.
			Fields.LoadXml(Definitions);
			Car car = new Car();

			Form form = new Form { Text = "BaseLibNet2020 example", ClientSize = new Size(360, 290) };
			form.Controls.Add(new BarCaption { Text = "Sample car", Dock = DockStyle.Top, Height = 24 });
			Control[] editors = {
				new TeltaZo.TextEdit { TableName = "Car", FieldName = "Plate", FieldDefinition = "Car/plate" },
				new TeltaZo.SpinEdit { TableName = "Car", FieldName = "Power", FieldDefinition = "Car/power" },
				new TeltaZo.DateEdit { TableName = "Car", FieldName = "Registered" },
				new TeltaZo.CheckEdit { TableName = "Car", FieldName = "Electric", Text = "Electric" },
				new TeltaZo.MemoEdit { TableName = "Car", FieldName = "Notes", Height = 60 },
			};
			int top = 36;
			foreach (Control editor in editors) {
				IRWDataField field = (IRWDataField)editor;
				form.Controls.Add(new TeltaZo.LabelControl { Text = field.FieldName, fieldDefinition = "Car/" + field.FieldName.ToLowerInvariant(), Location = new Point(12, top + 3), Size = new Size(80, 20) });
				editor.SetBounds(100, top, 240, editor.Height);
				form.Controls.Add(editor);
				// Rows stack downward: the next top is this one plus the editor's height and an
				// 8-pixel gap, so a 20-pixel editor at 36 puts the next row at 64.
				top += editor.Height + 8;

				// Show the record's value, and write each change back to the record.
				var property = typeof(Car).GetProperty(field.FieldName);
				// The value is shown before the change handler is attached, so this first
				// assignment cannot reach the handler and write back.
				field.DataValue = property.GetValue(car);
				((IFieldChangeEvent)editor).OnChange += (s, e) => {
					// A null or DBNull value leaves the record unchanged, so clearing an editor
					// keeps the last value it held.
					if (field.DataValue is DBNull || field.DataValue == null) return;
					// Convert.ChangeType throws when the editor's value cannot be turned into the
					// property's type.
					property.SetValue(car, Convert.ChangeType(field.DataValue, property.PropertyType));
				};
			}

			Button ask = new Button { Text = "New plate...", Location = new Point(100, top), Size = new Size(120, 25) };
			ask.Click += (s, e) => {
				// The answer goes into the plate editor, editors[0]; the record itself changes
				// only through that editor's change handler.
				string plate = XtraInputBox.Show("New number plate:", "Plate", car.Plate);
				((IRWDataField)editors[0]).DataValue = plate;
			};
			form.Controls.Add(ask);
			Application.Run(form);
		}
	}
}
