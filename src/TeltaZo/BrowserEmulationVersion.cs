namespace TeltaZo
{
    /// <summary>
    /// Enumerativo delle versioni del motore di emulazione interna.
    /// </summary>
    public enum BrowserEmulationVersion
    {
        /// <summary>
        /// Motore di emulazione non attivo.
        /// </summary>
        Default = 0,
        /// <summary>
        /// Motore di emulazione visualizzazione IE 7.
        /// </summary>
        Version7 = 7000,
        /// <summary>
        /// Motore di emulazione visualizzazione IE 8.
        /// </summary>
        Version8 = 8000,
        /// <summary>
        /// Motore di emulazione visualizzazione IE 8 con standard.
        /// </summary>
        Version8Standards = 8888,
        /// <summary>
        /// Motore di emulazione visualizzazione IE 9.
        /// </summary>
        Version9 = 9000,
        /// <summary>
        /// Motore di emulazione visualizzazione IE 9 con standard.
        /// </summary>
        Version9Standards = 9999,
        /// <summary>
        /// Motore di emulazione visualizzazione IE 10.
        /// </summary>
        Version10 = 10000,
        /// <summary>
        /// Motore di emulazione visualizzazione IE 10 con standard.
        /// </summary>
        Version10Standards = 10001,
        /// <summary>
        /// Motore di emulazione visualizzazione IE 11.
        /// </summary>
        Version11 = 11000,
        /// <summary>
        /// Motore di emulazione visualizzazione IE 11 con standard.
        /// </summary>
        Version11Edge = 11001,
    }
}
