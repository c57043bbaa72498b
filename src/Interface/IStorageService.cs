using System;
using System.Threading.Tasks;

namespace ObleNo.Interface
{
    /// <summary>
    /// Keyed cache for reference-type values.
    /// </summary>
    public interface IStorageService
    {
        /// <summary>
        /// Wird der Wert für den übergebenen <paramref name="key"/> ohne Inhalt angefragt,
        /// so wird der <paramref name="onCacheMiss"/> aufgerufen um diesen Wert nachzufüllen.
        /// Dieser Callback muss gegeben sein um volle Funktionalität zu gewährleisten.
        /// </summary>
        /// <typeparam name="T">Zu speichernder Typ</typeparam>
        /// <param name="key">Key, gegen den gespeichert wird</param>
        /// <param name="onCacheMiss">Callback für den Fall dass zu dem angegebenen value nichts gespeichert wurde</param>
        /// <returns>Im Cache hinterlegtes Item des Typs T, aufgelöst als Task</returns>
        Task<T> GetItem<T>(string key, Func<Task<T>> onCacheMiss = null) where T : class;

        /// <summary>
        /// Entfern einen eingetragenen Cache-Eintrag auf Basis des Keys.
        /// </summary>
        /// <param name="key">Cache-Key des ggf zu entfernenden Eintrags</param>
        /// <param name="compareType">Art des Vergleichs mit dem Key</param>
        /// <returns>awaitbarer Task.</returns>
        Task RemoveItem(string key, StringCompareType compareType = StringCompareType.Exact);

        /// <summary>
        /// Setzt einen einzelnen Wert unter einem gegebenen Schlüssel.
        /// </summary>
        /// <typeparam name="T">Übergebener Typ</typeparam>
        /// <param name="key">Schüssel</param>
        /// <param name="value">Zu speichernder Wert</param>
        /// <returns>Awaitbarer Task.</returns>
        Task SetItem<T>(string key, T value) where T : class;
    }

    /// <summary>
    /// How RemoveItem compares a key. The default is Exact.
    /// </summary>
    public enum StringCompareType
    {
        Exact = 0,
        Contains = 10,
        StartsWith = 20,
    }
}
