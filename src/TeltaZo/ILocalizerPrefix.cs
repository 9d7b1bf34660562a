namespace TeltaZo
{
	/// <summary>
	/// Tag di indicazione dell'esposizione del prefisso di localizzazione
	/// </summary>
	public interface ILocalizerPrefix
	{
		#region Protperties
		/// <summary>
		/// Prefisso di localizzazione
		/// </summary>
		System.String LocalizerPrefix
		{
			get;
			// Implementers must allow the prefix to be replaced after construction, since the
			// setter is part of the contract.
			set;
		}
		#endregion
	}
}
