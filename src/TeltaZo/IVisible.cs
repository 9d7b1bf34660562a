namespace TeltaZo
{
	/// <summary>
	/// Interfaccia di identificazione della visibilità di un elemento.
	/// </summary>
	public interface IVisible
	{
		#region Properties
		/// <summary>
		/// Visibilità:
		/// - True visibile;
		/// - False non visibile.
		/// </summary>
		System.Boolean Visible
		{
			// Read-only in the contract. Callers cannot change visibility through this interface.
			get;
		}
		#endregion
	}
}
