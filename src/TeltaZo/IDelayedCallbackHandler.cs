namespace TeltaZo
{
    /// <summary>
    /// Gestore di delayed-callback per chiamate asincrone.
    /// </summary>
    public interface IDelayedCallbackHandler
    {
        /// <summary>
        /// Inizia la procedura di delayed-callback.
        /// </summary>
        void Start();
        /// <summary>
        /// Conclude la procedura di delayed-callback.
        /// </summary>
        void Finish();
    }
}
