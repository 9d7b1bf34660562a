namespace TeltaZo
{
	/// <summary>
	/// An edited object that is told when one of its fields has been written.
	/// </summary>
	public interface IFieldChanged
	{
		void FieldChanged();
	}
}
