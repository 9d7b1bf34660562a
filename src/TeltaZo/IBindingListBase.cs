using System;
using System.ComponentModel; // ListChanged

namespace TeltaZo
{
    /// <summary>
    /// Descrive un IBindingList con funzionalità di monitoraggio.
    /// </summary>
    public interface IBindingListBase
    {
        /// <summary>
        /// Definisce l'evento assegnato alla modifica dello stato della lista.
        /// </summary>
        event ListChangedEventHandler ListChanged;
        /// <summary>
        /// Definisce l'evento associato all'aggiunta di un elemento alla lista.
        /// </summary>
        event EventHandler OnAdd;
        /// <summary>
        /// Definisce l'evento associato alla rimozione di un elemento dalla lista.
        /// </summary>
        event EventHandler OnRemove;
        /// <summary>
        /// Definisce l'evento associato alla sostituzione di un elemento nella lista.
        /// </summary>
        event EventHandler OnReplace;
        /// <summary>
        /// Numero minimo di elementi presenti nella collezione.
        /// </summary>
        int minCount { get; set; }
        /// <summary>
        /// Numero massimo di elementi presenti nella collezione.
        /// </summary>
        int maxCount { get; set; }
        /// <summary>
        /// Dimensione della collezione.
        /// </summary>
        int count { get; }
    }
}
