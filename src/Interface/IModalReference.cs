using ObleNo.DTO.Modal;
using System.Threading.Tasks;

namespace ObleNo.Interface
{
    /// <summary>
    /// Ein Objekt zum Schließen und Abfragen der Ergebnisse eines Modals.
    /// </summary>
    public interface IModalReference
    {
        /// <summary>
        /// Schließt das Modal normal.
        /// </summary>
        void Close();

        /// <summary>
        /// Schließt das Modal mit einem Ergebnis.
        /// </summary>
        /// <param name="result">
        /// Das Endergebnis des Modals.
        /// </param>
        void Close(ModalResult result);

        /// <summary>
        /// Das Endergebnis des Modals.
        /// </summary>
        Task<ModalResult> Result { get; }
    }
}
