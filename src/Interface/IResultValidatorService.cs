using ObleNo.DTO.Common;
using System.Threading.Tasks;

namespace ObleNo.Interface
{
    /// <summary>
    /// Service that shows messages for finished operations and returns the user's acknowledgement
    /// as a bool.
    /// </summary>
    public interface IResultValidatorService
    {
        /// <summary>
        /// Verarbeitet ein Resultat, ausgelegt gegen das OperationResult
        /// und zeigt bei fehlerhafter Operation eine Errormeldung an.
        /// </summary>
        /// <param name="op">Operation-Result der abgeschlossen Funktion</param>
        /// <returns>Quittierung des Ergebnisses als bool</returns>
        bool ShowError(OperationResult op);

        /// <summary>
        /// Verarbeitet ein Resultat, ausgelegt gegen das OperationResult
        /// und zeigt bei fehlerhafter Operation eine Errormeldung an.
        /// </summary>
        /// <param name="result">Operation-Result der abgeschlossen Funktion</param>
        /// <returns>Quittierung des Ergebnisses als bool</returns>
        Task<bool> ShowErrorAsync(OperationResult result);

        /// <summary>
        /// Verarbeitet ein Resultat, ausgelegt gegen das OperationResult
        /// und zeigt bei passender Operation die uebergebene Meldung als Errormeldung an.
        /// </summary>
        /// <param name="op">Operation-Result der abgeschlosenen Funktion</param>
        /// <param name="errorMsg">Zu verwendende Errormeldung</param>
        /// <returns>Quittierung des Ergebnisses als bool</returns>
        bool ShowError(OperationResult op, string errorMsg);

        /// <summary>
        /// Verarbeitet ein Resultat, ausgelegt gegen das OperationResult
        /// und zeigt bei passender Operation die uebergebene Meldung als Errormeldung an.
        /// </summary>
        /// <param name="op">Operation-Result der abgeschlosenen Funktion</param>
        /// <param name="errorMsg">Zu verwendende Errormeldung</param>
        /// <returns>Quittierung des Ergebnisses als bool</returns>
        Task<bool> ShowErrorAsync(OperationResult result, string errorMsg);

        /// <summary>
        /// Verarbeitet ein Resultat, ausgelegt gegen das OperationResult
        /// und zeigt bei passender Operation die uebergebene Meldung als Errormeldung an.
        /// </summary>
        /// <param name="op">Operation-Result der abgeschlosenen Funktion</param>
        /// <param name="noPrecondition">Wenn false: Gibt false zurueck, ohne fehler anzuzeigen</param>
        /// <returns>Quittierung des Ergebnisses als bool</returns>
        bool ShowError(OperationResult op, string errorMsg, bool noPrecondition);

        /// <summary>
        /// Verarbeitet ein Resultat, ausgelegt gegen das OperationResult
        /// und zeigt bei passender Operation die uebergebene Meldung als Errormeldung an.
        /// </summary>
        /// <param name="op">Operation-Result der abgeschlosenen Funktion</param>
        /// <param name="noPrecondition">Wenn false: Gibt false zurueck, ohne fehler anzuzeigen</param>
        /// <returns>Quittierung des Ergebnisses als bool</returns>
        Task<bool> ShowErrorAsync(OperationResult result, string errorMsg, bool noPrecondition);

        /// <summary>
        /// Verarbeitet ein Resultat, ausgelegt gegen das OperationResult
        /// und zeigt bei passender Operation die uebergebene Meldung als Errormeldung an.
        /// </summary>
        /// <param name="op">Operation-Result der abgeschlosenen Funktion</param>
        /// <param name="noPrecondition">Wenn false: Gibt false zurueck, ohne fehler anzuzeigen</param>
        /// <returns>Quittierung des Ergebnisses als bool</returns>
        bool ShowError(OperationResult op, bool noPrecondition);

        /// <summary>
        /// Verarbeitet ein Resultat, ausgelegt gegen das OperationResult
        /// und zeigt bei passender Operation die uebergebene Meldung als Errormeldung an.
        /// </summary>
        /// <param name="op">Operation-Result der abgeschlosenen Funktion</param>
        /// <param name="noPrecondition">Wenn false: Gibt false zurueck, ohne fehler anzuzeigen</param>
        /// <returns>Quittierung des Ergebnisses als bool</returns>
        Task<bool> ShowErrorAsync(OperationResult result, bool noPrecondition);

        /// <summary>
        /// Verarbeitet ein Resultat, ausgelegt gegen das OperationResult
        /// und zeigt Errormeldung ODER Erfolgsmeldung an
        /// </summary>
        /// <param name="op">Operation-Result der abgeschlosenen Funktion</param>
        /// <returns>Quittierung des Ergebnisses als bool</returns>
        bool ShowAll(OperationResult op);

        /// <summary>
        /// Verarbeitet ein Resultat, ausgelegt gegen das OperationResult
        /// und zeigt Errormeldung ODER Erfolgsmeldung an
        /// </summary>
        /// <param name="op">Operation-Result der abgeschlosenen Funktion</param>
        /// <returns>Quittierung des Ergebnisses als bool</returns>
        Task<bool> ShowAllAsync(OperationResult op);

        /// <summary>
        /// Verarbeitet ein Resultat, ausgelegt gegen das OperationResult
        /// und zeigt Errormeldung ODER Erfolgsmeldung an
        /// </summary>
        /// <param name="op">Operation-Result der abgeschlosenen Funktion</param>
        /// <param name="noPrecondition">Wenn false: Gibt false zurueck, ohne fehler anzuzeigen</param>
        /// <returns>Quittierung des Ergebnisses als bool</returns>
        bool ShowAll(OperationResult op, bool noPrecondition);

        /// <summary>
        /// Verarbeitet ein Resultat, ausgelegt gegen das OperationResult
        /// und zeigt Errormeldung ODER Erfolgsmeldung an
        /// </summary>
        /// <param name="op">Operation-Result der abgeschlosenen Funktion</param>
        /// <returns>Quittierung des Ergebnisses als bool</returns>
        Task<bool> ShowAllAsync(OperationResult op, bool noPrecondition);

        /// <summary>
        /// Verarbeitet ein Resultat, ausgelegt gegen das OperationResult
        /// und zeigt Errormeldung oder die uebergebene Erfolgsmeldung an
        /// </summary>
        /// <param name="op">Operation-Result der abgeschlosenen Funktion</param>
        /// <param name="successMsg">Die uebergebene Erfolgsmeldung</param>
        /// <returns>Quittierung des Ergebnisses als bool</returns>
        bool ShowAll(OperationResult op, string successMsg);

        /// <summary>
        /// Verarbeitet ein Resultat, ausgelegt gegen das OperationResult
        /// und zeigt Errormeldung oder die uebergebene Erfolgsmeldung an
        /// </summary>
        /// <param name="op">Operation-Result der abgeschlosenen Funktion</param>
        /// <param name="successMsg">Die uebergebene Erfolgsmeldung</param>
        /// <returns>Quittierung des Ergebnisses als bool</returns>
        Task<bool> ShowAllAsync(OperationResult op, string successMsg);

        /// <summary>
        /// Verarbeitet ein Resultat, ausgelegt gegen das OperationResult
        /// und zeigt Error- oder Erfolgsmeldung an
        /// </summary>
        /// <param name="op">Operation-Result der abgeschlosenen Funktion</param>
        /// <param name="successMsg">Die uebergebene Erfolgsmeldung</param>
        /// <param name="errorMsg">Die uebergebene Errormeldung</param>
        /// <returns>Quittierung des Ergebnisses als bool</returns>
        bool ShowAll(OperationResult op, string successMsg, string errorMsg);

        /// <summary>
        /// Verarbeitet ein Resultat, ausgelegt gegen das OperationResult
        /// und zeigt Error- oder Erfolgsmeldung an
        /// </summary>
        /// <param name="op">Operation-Result der abgeschlosenen Funktion</param>
        /// <param name="successMsg">Die uebergebene Erfolgsmeldung</param>
        /// <param name="errorMsg">Die uebergebene Errormeldung</param>
        /// <returns>Quittierung des Ergebnisses als bool</returns>
        Task<bool> ShowAllAsync(OperationResult op, string successMsg, string errorMsg);

        /// <summary>
        /// Verarbeitet ein Resultat, ausgelegt gegen das OperationResult
        /// und zeigt Error- oder Erfolgsmeldung an
        /// </summary>
        /// <param name="op">Operation-Result der abgeschlosenen Funktion</param>
        /// <param name="successMsg">Die uebergebene Erfolgsmeldung</param>
        /// <param name="errorMsg">Die uebergebene Errormeldung</param>
        /// <param name="noPrecondition">Wenn false: Gibt false zurueck, ohne fehler/erfolg anzuzeigen</param>
        /// <returns>Quittierung des Ergebnisses als bool</returns>
        bool ShowAll(OperationResult op, string successMsg, string errorMsg, bool noPrecondition);

        /// <summary>
        /// Verarbeitet ein Resultat, ausgelegt gegen das OperationResult
        /// und zeigt Error- oder Erfolgsmeldung an
        /// </summary>
        /// <param name="op">Operation-Result der abgeschlosenen Funktion</param>
        /// <param name="successMsg">Die uebergebene Erfolgsmeldung</param>
        /// <param name="errorMsg">Die uebergebene Errormeldung</param>
        /// <param name="noPrecondition">Wenn false: Gibt false zurueck, ohne fehler/erfolg anzuzeigen</param>
        /// <returns>Quittierung des Ergebnisses als bool</returns>
        Task<bool> ShowAllAsync(OperationResult op, string successMsg, string errorMsg, bool noPrecondition);
    }
}
