namespace TeltaZo
{
	#region Delegates
	/// <summary>
	/// Definisce il gestore di eventi associato alla ricezione dello streaming di informazioni.
	/// </summary>
	/// <param name="sender">Tipo di provvedimento generante l'evento.</param>
	/// <param name="message">Informazioni trasmesse attraverso l'evento.</param>
	public
		delegate void NewInstanceMessageEventHandler(
			System.Object sender,
			System.Object message);
	#endregion
}
