#region Using Directives
using System;
using System.Linq; // Intellisense
using System.Text; // Encoding
using System.Windows.Forms;
#endregion

namespace TeltaZo.Forms
{
    /// <summary>
    /// Interfaccia comune a tutti i moduli.
    /// </summary>
    public interface IFormBase
    {
        #region Public Properties
        #region Read-Only
        /// <summary>
        /// Numero di versione del modulo.
        /// </summary>
        Int32 Version { get; }
        /// <summary>
        /// Restituisce True se il Form deve salvare e ripristinare la sua posizione.
        /// </summary>
        Boolean MustSavePosition { get; }
        #endregion
        #endregion
    }
}
