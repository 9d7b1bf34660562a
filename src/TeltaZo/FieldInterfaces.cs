using System;

namespace TeltaZo
{
	/// <summary>
	/// A field shown by a control: its binding to a table (or object) and a field (or property),
	/// and the value written into the control.
	/// </summary>
	public interface IRField
	{
		string TableName { get; set; }
		string FieldName { get; set; }
		Type FieldType { get; }
		object DataValue { set; }
		void Clear();
		void SetError();
	}

	/// <summary>
	/// A field control known by its control name.
	/// </summary>
	public interface IRDataField : IRField
	{
		string ControlName { get; }
	}

	/// <summary>
	/// A field that the user edits: its value is read back, and it has a length limit, a
	/// required flag and an enabled and read-only state.
	/// </summary>
	public interface IRWField : IRField
	{
		new object DataValue { get; set; }
		int MaxLength { get; set; }
		bool Required { get; set; }
		bool Enabled { get; set; }
		bool ReadOnly { get; }
	}

	/// <summary>
	/// An editable field control known by its control name.
	/// </summary>
	public interface IRWDataField : IRDataField, IRWField
	{
	}

	/// <summary>
	/// A field whose change notification can be held back while its value is set in code.
	/// </summary>
	public interface ICanSuspendChangeEvent
	{
		void SuspendChangedEvent();
		void ResumeChangedEvent();
	}

	/// <summary>
	/// A field that shows a number in a unit with a number of decimals.
	/// </summary>
	public interface INumericField
	{
		string unit { get; }
		int decimalsCount { get; }
	}

	/// <summary>
	/// A field that tells when its value changes.
	/// </summary>
	public interface IFieldChangeEvent
	{
		event EventHandler OnChange;
	}

	/// <summary>
	/// An object told that one of its members was changed through an editor.
	/// </summary>
	public interface IFieldChanged
	{
		void FieldChanged();
	}

	/// <summary>
	/// The same notice for objects that take it as OnFieldChanged.
	/// </summary>
	public interface IOnFieldChanged
	{
		void OnFieldChanged();
	}
}
